/*
 * xUnit tests that drive the SQLite-backed data classes through real files in a temporary
 * directory. They cover the procedures file (create, add, list, detail, update, delete, opening a
 * version-1 file, reading for one meter), merging procedures, application settings, per-meter
 * settings, a per-language dictionary and parsing stored test settings. Raw SQL from a separate
 * connection sets up refusing or damaged files. Counting descriptors under /proc/self/fd checks
 * that each class lets go of its file, which ties those checks to Linux.
 */
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using PAT815.ApplicationData;
using PATDataLink.CommunicationHandlers;
using Xunit;
using static PAT815.ApplicationData.ApplicationSettingClass;
using static xmlConfiguration;

namespace PATConfigurator.Tests
{
    public class DataFilesTests
    {
        /// <summary>
        /// Pairs a measurement type with its settings object, the shape every procedure's
        /// configuration list holds.
        /// </summary>
        static PAT815_TestProcedures.TestParameter Test(CommunicationHandler.MeasurementType typ, defaultSettinTestParameter setting)
        {
            return new PAT815_TestProcedures.TestParameter { typ = typ, setting = setting };
        }

        [Fact]
        public void ProcedureFile_AddListDetailUpdateVisualDelete()
        {
            using (var dir = new TempDir())
            {
                var file = dir.File("userProcedure.proc");
                var db = new PAT815_TestProcedures(file, true, PAT8XX.NaN);
                Assert.True(db.CreateNew(file));

                var proc = new PAT815_TestProcedures.Procedure { ShortName = "P1", Name = "First", Description = "desc" };
                proc.configuration.Add(Test(CommunicationHandler.MeasurementType.VisualInspection, new defaultSettinTestParameterVisualityTest { items = new[] { "Cable", "Plug" } }));
                proc.configuration.Add(Test(CommunicationHandler.MeasurementType.RPE, new defaultSettinTestParameterRPE { I = 2, limitR = 0.3f, time = 7 }));
                // Stores the procedure with two meters; the returned row id must be positive.
                long id = db.AddNewProcedure(proc, new[] { PAT8XX.PAT810, PAT8XX.PAT820 });
                Assert.True(id > 0);

                // A null filter lists every procedure, while a text matches by short name, so
                // "nothing" gives an empty list.
                Assert.Equal(new[] { "P1" }, db.Procedure_GetList(null).Select(p => p.ShortName).ToArray());
                Assert.Single(db.Procedure_GetList("P1"));
                Assert.Empty(db.Procedure_GetList("nothing"));

                var detail = db.Procedure_GetDetail(id);
                Assert.Equal("First", detail.Name);
                // Tests come back in the order they were added, with their settings objects typed
                // by measurement, e.g. the integer time 7 reads back as 7f.
                Assert.Equal(new[] { CommunicationHandler.MeasurementType.VisualInspection, CommunicationHandler.MeasurementType.RPE }, detail.configuration.Select(t => t.typ).ToArray());
                var rpe = Assert.IsType<defaultSettinTestParameterRPE>(detail.configuration[1].setting);
                Assert.Equal(2, rpe.I);
                Assert.Equal(0.3f, rpe.limitR);
                Assert.Equal(7f, rpe.time);
                Assert.Equal(new[] { PAT8XX.PAT810, PAT8XX.PAT820 }, db.Procedure_GetMeterMerged(id));

                detail.Name = "Renamed";
                detail.MultiBoxMode = true;
                // Updating replaces the meter list, so PAT810 and PAT820 give way to PAT815 alone,
                // as checked below.
                Assert.True(db.UpdateProcedure(detail, new[] { PAT8XX.PAT815 }));
                // Rewrites the visual inspection stored in existing procedures: P1's first test
                // then holds the single item "Case".
                Assert.True(db.UpdateAllVisualTest(Test(CommunicationHandler.MeasurementType.VisualInspection, new defaultSettinTestParameterVisualityTest { items = new[] { "Case" } })));
                detail = db.Procedure_GetDetail(id);
                Assert.Equal("Renamed", detail.Name);
                Assert.True(detail.MultiBoxMode);
                Assert.Equal(new[] { PAT8XX.PAT815 }, db.Procedure_GetMeterMerged(id));
                Assert.Equal("Case", ((defaultSettinTestParameterVisualityTest)detail.configuration[0].setting).items[0]);

                // A second instance bound to PAT815 finds the procedure by short name and sees the
                // saved MultiBoxMode.
                var forMeter = new PAT815_TestProcedures(file, true, PAT8XX.PAT815);
                Assert.True(forMeter.Open());
                Assert.True(forMeter.Procedure_GetDetailWithCode("P1").MultiBoxMode);
                // Disposed before the raw insert so only Execute's connection touches the file.
                forMeter.Dispose();
                // Adds a test row whose name matches no measurement type.
                Execute(file, "INSERT INTO TestSetting (PRO_ID, TES_Name, TES_Setting) VALUES (" + id + ", 'NoSuchTest', '')");
                forMeter = new PAT815_TestProcedures(file, true, PAT8XX.PAT815);
                Assert.True(forMeter.Open());
                // One unknown test row makes the whole procedure come back as null rather than
                // being skipped.
                Assert.Null(forMeter.Procedure_GetDetailWithCode("P1"));
                forMeter.Dispose();

                db.DeleteProcedure(detail);
                Assert.Empty(db.Procedure_GetList(null));
                db.Dispose();
                // After Dispose, no descriptor of this process may still point at the file.
                Assert.Equal(0, OpenHandles(file));
            }
        }

        [Fact]
        public void ProcedureMerge_IgnoresAVisualInspectionThatOnlyOneHas()
        {
            var withVisual = new PAT815_TestProcedures.Procedure { ShortName = "P1", Name = "First" };
            withVisual.configuration.Add(Test(CommunicationHandler.MeasurementType.RPE, new defaultSettinTestParameterRPE { limitR = 0.3f }));
            withVisual.configuration.Add(Test(CommunicationHandler.MeasurementType.VisualInspection, new defaultSettinTestParameterVisualityTest()));
            var without = new PAT815_TestProcedures.Procedure { ShortName = "P1", Name = "First" };
            without.configuration.Add(Test(CommunicationHandler.MeasurementType.RPE, new defaultSettinTestParameterRPE { limitR = 0.3f }));
            // Never opened: Merge compares the two procedures in memory without any file.
            var db = new PAT815_TestProcedures("unused.proc", PAT8XX.NaN);
            // Equal apart from a VisualInspection test that only one side has, so they count as
            // the same.
            Assert.True(db.Merge(withVisual, without));
            ((defaultSettinTestParameterRPE)without.configuration[0].setting).limitR = 0.5f;
            // Changing the RPE limit from 0.3 to 0.5 makes the procedures differ.
            Assert.False(db.Merge(withVisual, without));
        }

        /// <summary>
        /// On a /proc/self/fd entry, readlink yields the path that descriptor refers to.
        /// </summary>
        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>How many handles this process holds open on the file.</summary>
        static int OpenHandles(string file)
        {
            var buffer = new byte[4096];
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                // readlink writes no terminating zero, so only the returned length is decoded; a
                // negative result, e.g. for a descriptor closed meanwhile, counts as no match.
                int length = readlink(fd, buffer, buffer.Length);
                return length > 0 && Encoding.UTF8.GetString(buffer, 0, length) == file;
            });
        }

        /// <summary>Runs SQL on the file from a connection of its own, closed again before the code under test opens it.</summary>
        internal static void Execute(string file, string sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + file))
            using (var command = new SQLiteCommand(sql, c))
            {
                c.Open();
                command.ExecuteNonQuery();
            }
            // Drops any pooled connection so no handle to the file outlives this call.
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// Makes every insert into Settings abort, so a save fails while the existing rows stay.
        /// </summary>
        const string RefuseInserts = "CREATE TRIGGER refuse BEFORE INSERT ON Settings BEGIN SELECT RAISE(ABORT, 'refused'); END;";

        [Fact]
        public void ProcedureFile_OpenUpgradesVersion1AndRefusesMissingFile()
        {
            using (var dir = new TempDir())
            {
                // Opening a path with no file returns false instead of creating one.
                Assert.False(new PAT815_TestProcedures(dir.File("none.proc"), true, PAT8XX.NaN).Open());

                var file = dir.File("old.proc");
                using (var c = new SQLiteConnection("Data Source=" + file))
                {
                    c.Open();
                    // Builds by hand the tables of a file whose Config records FileVersion 1,
                    // holding one procedure "OLD".
                    new SQLiteCommand("CREATE TABLE Config (CONk_1_ID INTEGER PRIMARY KEY AUTOINCREMENT, CON_Key TEXT, CON_Value TEXT);" +
                        "INSERT INTO Config (CON_Key, CON_Value) VALUES ('FileVersion','1');" +
                        "CREATE TABLE Procedures (PROk_1_ID INTEGER PRIMARY KEY AUTOINCREMENT, PRO_ShortName TEXT, PRO_Name TEXT, PRO_Description TEXT, PRO_LastUse DateTime);" +
                        "CREATE TABLE MeterMerge (METk_1_ID INTEGER PRIMARY KEY AUTOINCREMENT, MET_Name VARCHAR(50) NOT NULL, PRO_ID INTEGER NOT NULL);" +
                        "CREATE TABLE TestSetting (TESk_1_ID INTEGER PRIMARY KEY AUTOINCREMENT, PRO_ID INTEGER, TES_Name TEXT, TES_Setting TEXT);" +
                        "INSERT INTO Procedures (PRO_ShortName, PRO_Name, PRO_Description) VALUES ('OLD','Old one','');", c).ExecuteNonQuery();
                }
                SQLiteConnection.ClearAllPools();
                var db = new PAT815_TestProcedures(file, true, PAT8XX.NaN);
                // Open must accept the old file and keep its procedure listable.
                Assert.True(db.Open());
                Assert.Equal("OLD", db.Procedure_GetList(null).Single().ShortName);
                db.Dispose();
            }
        }

        [Fact]
        public void Settings_ValuesOfEachKindAreReadBackByANewInstance()
        {
            using (var dir = new TempDir())
            {
                var file = dir.File("settings.db");
                var settings = new ApplicationSettingClass { customPathToSettingFile = file };
                Assert.True(settings.Open());
                // One key of each kind (bool, int, float, string), each read back below with a
                // default of the same type.
                settings.Set(settingKey.main_LoggerOn, true);
                settings.Set(settingKey.main_UnNetwork, 230);
                settings.Set(settingKey.main_MeterSN, 1.5f);
                settings.Set(settingKey.main_userLogin, "admin");
                // No explicit SaveBuffer: the values reach the file by the time Dispose returns.
                settings.Dispose();

                var again = new ApplicationSettingClass { customPathToSettingFile = file };
                Assert.True(again.Open());
                Assert.True(again.Get(settingKey.main_LoggerOn, false));
                Assert.Equal(230, again.Get(settingKey.main_UnNetwork, 0));
                Assert.Equal(1.5f, again.Get(settingKey.main_MeterSN, 0f));
                Assert.Equal("admin", again.Get(settingKey.main_userLogin, ""));
                // A key never set yields the default passed in.
                Assert.Equal("fallback", again.Get(settingKey.WebSerwis_Adres, "fallback"));
                again.Dispose();

                Execute(file, RefuseInserts);
                var refused = new ApplicationSettingClass { customPathToSettingFile = file };
                Assert.True(refused.Open());
                refused.Set(settingKey.main_userLogin, "guest");
                // With inserts refused, SaveBuffer reports false and the file keeps "admin".
                Assert.False(refused.SaveBuffer());
                refused.Dispose();
                var kept = new ApplicationSettingClass { customPathToSettingFile = file };
                Assert.True(kept.Open());
                Assert.Equal("admin", kept.Get(settingKey.main_userLogin, ""));
                kept.Dispose();
            }
        }

        [Fact]
        public void StoredTestSetting_UnreadableLimitFallsBackToTheFieldDefault()
        {
            // Gives limitI the text abc, which is not a number, so the field keeps the value a
            // fresh settings object has; the IClamp case checks the same for limit.
            var hv = (defaultSettinTestParameterHV)DeserializeDefaultSetting("limitI\u0002abc\u0001", CreateSpecyficSetting(CommunicationHandler.MeasurementType.HV));
            Assert.Equal(new defaultSettinTestParameterHV().limitI, hv.limitI);
            var clamp = (defaultSettinTestParameterIClamp)DeserializeDefaultSetting("limit\u0002abc\u0001", CreateSpecyficSetting(CommunicationHandler.MeasurementType.IClamp));
            Assert.Equal(new defaultSettinTestParameterIClamp().limit, clamp.limit);
        }

        [Fact]
        public void MeterSettings_SavedValuesReadBack_EmptyBufferDeletesFile()
        {
            using (var dir = new TempDir())
            {
                var file = dir.File("meterConfiguration.sqlite");
                var meter = new MeterSettingClass(file);
                Assert.True(meter.Open());
                // Open reads the file and releases it before returning.
                Assert.Equal(0, OpenHandles(file));
                meter.Set(MeterSettingClass.settingKey.editDeviceControl_descriptionName, "Room");
                meter.Set(MeterSettingClass.settingKey.editDeviceControl_description1Hide, true);
                meter.SaveBuffer();

                var again = new MeterSettingClass(file);
                Assert.True(again.Open());
                Assert.Equal("Room", again.Get(MeterSettingClass.settingKey.editDeviceControl_descriptionName, ""));
                Assert.True(again.Get(MeterSettingClass.settingKey.editDeviceControl_description1Hide, false));

                Execute(file, RefuseInserts);
                again.Set(MeterSettingClass.settingKey.editDeviceControl_descriptionName, "Hall");
                // The refused save returns false yet still closes the file, and a new instance
                // still reads "Room".
                Assert.False(again.SaveBuffer());
                Assert.Equal(0, OpenHandles(file));
                var kept = new MeterSettingClass(file);
                Assert.True(kept.Open());
                Assert.Equal("Room", kept.Get(MeterSettingClass.settingKey.editDeviceControl_descriptionName, ""));
                again.ClearBuffer();
                // Saving an empty buffer deletes the settings file.
                again.SaveBuffer();
                Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void Dictionary_EntriesAddedChangedDeletedPerLanguage()
        {
            using (var dir = new TempDir())
            {
                var dict = new DictionaryClass { customPathToSettingFile = dir.File("dictionary.db") };
                Assert.True(dict.Open());
                var type = DictionaryClass.DictionaryType.DeciveProducer;
                Assert.Empty(dict.LoadDictionary(type, "EN").Rows);
                // Loading PL first lets PL entries be added; DE is never loaded, so adding to it
                // fails below.
                dict.LoadDictionary(type, "PL");
                Assert.True(dict.AddToDictionary(type, "EN", "Acme"));
                Assert.True(dict.AddToDictionary(type, "EN", "Bolt"));
                Assert.True(dict.AddToDictionary(type, "PL", "Polska"));

                DataTable en = dict.LoadDictionary(type, "EN");
                // Entries return in insertion order, each with its value in DIC_Value and its row
                // id in DICk_1_ID.
                Assert.Equal(new[] { "Acme", "Bolt" }, en.Rows.Cast<DataRow>().Select(r => r["DIC_Value"].ToString()).ToArray());
                long first = (long)en.Rows[0]["DICk_1_ID"];
                // Update and delete act by row id within one language, and the PL entry stays
                // untouched.
                Assert.True(dict.UpdateDictionary(type, "EN", first, "Acme Ltd"));
                Assert.True(dict.DeleteDictionary(type, "EN", (long)en.Rows[1]["DICk_1_ID"]));

                Assert.Equal(new[] { "Acme Ltd" }, dict.LoadDictionary(type, "EN").Rows.Cast<DataRow>().Select(r => r["DIC_Value"].ToString()).ToArray());
                Assert.Equal(new[] { "Polska" }, dict.LoadDictionary(type, "PL").Rows.Cast<DataRow>().Select(r => r["DIC_Value"].ToString()).ToArray());
                Assert.False(dict.AddToDictionary(type, "DE", "no table"));
                dict.Dispose();
                Assert.Equal(0, OpenHandles(dir.File("dictionary.db")));
            }
        }
    }
}
