/*
 * Exercises pat8xxConfigurator against real files in a TempDir. Each test seeds a settings,
 * dictionary, meter configuration or procedure store through its own class, disposes it, and
 * passes the paths to the configurator. It then edits the hosted UI and calls GetConfiguration,
 * whose FilesStructure entries are checked for Overwrite, Delete, path and type. Once the host is
 * disposed, the files are reopened with the same store classes to confirm what was written.
 * Dialogs, file pickers and message boxes are answered by handlers registered through Ui before
 * the click that opens them, and serviceMode is switched on to reach the developer and auto
 * procedure parts.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using DaslFetcher.Structures;
using PAT815.ApplicationData;
using PATConfigurator.Procedures;
using PATDataLink.CommunicationHandlers;
using Xunit;
using static PAT815.ApplicationData.ApplicationSettingClass;
using static xmlConfiguration;

namespace PATConfigurator.Tests
{
    public class Pat8xxConfiguratorTests
    {
        /// <summary>
        /// Picks the one entry for a path, skipping null entries in the returned array. Single
        /// throws if the path is absent or appears twice, so the test fails there too.
        /// </summary>
        static FilesStructure For(FilesStructure[] result, string file)
        {
            return result.Single(r => r != null && r.FileInformation.Path == file);
        }

        [Fact]
        public void SettingsAndDictionary_ChangesAreWrittenToTheReturnedFiles()
        {
            using (var dir = new TempDir())
            {
                // Each store is created, given its data and disposed before the configurator opens
                // the same path.
                string settings = dir.File("settings.db"), dictionary = dir.File("dictionary.db");
                var s = new ApplicationSettingClass { customPathToSettingFile = settings };
                s.Open();
                s.Set(settingKey.main_userLogin, "admin");
                s.Dispose();
                var d = new DictionaryClass { customPathToSettingFile = dictionary };
                d.Open();
                d.Dispose();

                var configurator = new pat8xxConfigurator(new[] { settings, dictionary }, "EN");
                using (var form = Ui.Host(configurator))
                {
                    var grid = Ui.Find<DataGridView>(configurator, "dataGridViewSettings");
                    // Column 0 of the settings grid holds the settingKey and column 1 its value;
                    // the row is found by key rather than by position.
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (settingKey)r.Cells[0].Value == settingKey.main_userLogin);
                    Assert.Equal("admin", row.Cells[1].Value);
                    row.Cells[1].Value = "bob";
                    var meter = Ui.Of<MeterSetting.meterSetingControl>(configurator);
                    // The dictionary entry is typed on the Dictionaries tab of the nested meter
                    // setting control, which has its own navigator with the same name as other
                    // navigators.
                    Ui.Tab(Ui.Find<KryptonNavigator>(meter, "kryptonNavigator1"), "Dictionaries").PerformClick();
                    Ui.Find<TextBox>(meter, "textBoxEntry").Text = "Acme";
                    Ui.Click(meter, "buttonAdd");

                    // Both files were changed, so both must be marked for overwrite.
                    FilesStructure[] result = configurator.GetConfiguration();
                    Assert.True(For(result, settings).Overwrite);
                    Assert.True(For(result, dictionary).Overwrite);
                }
                // Reopened after the host is gone, to check the grid edit and the added dictionary
                // row were written to disk.
                s = new ApplicationSettingClass { customPathToSettingFile = settings };
                s.Open();
                Assert.Equal("bob", s.Get(settingKey.main_userLogin, ""));
                s.Dispose();
                d = new DictionaryClass { customPathToSettingFile = dictionary };
                d.Open();
                Assert.Equal("Acme", d.LoadDictionary(DictionaryClass.DictionaryType.DeviceDescritpion, "EN").Rows[0]["DIC_Value"]);
                d.Dispose();
            }
        }

        [Fact]
        public void DeveloperSettings_ServiceModeSavesNameAndDeletesAnEmptyFile()
        {
            using (var dir = new TempDir())
            {
                string file = dir.File("meterConfiguration.sqlite");
                // A meter configuration file holding a single value, so removing that value leaves
                // the file empty.
                var m = new MeterSettingClass(file);
                m.Open();
                m.Set(MeterSettingClass.settingKey.editDeviceControl_descriptionName, "Room");
                m.SaveBuffer();

                var configurator = new pat8xxConfigurator(new[] { file }, "EN");
                using (var form = Ui.Host(configurator))
                {
                    // serviceMode is set after hosting, and the developer setting fields must
                    // respond to it.
                    configurator.serviceMode = true;
                    Ui.Find<TextBox>(configurator, "editDeviceControl_descriptionName_Value").Text = "Building";
                    Assert.True(For(configurator.GetConfiguration(), file).Overwrite);
                }
                m = new MeterSettingClass(file);
                m.Open();
                Assert.Equal("Building", m.Get(MeterSettingClass.settingKey.editDeviceControl_descriptionName, ""));

                configurator = new pat8xxConfigurator(new[] { file }, "EN");
                using (var form = Ui.Host(configurator))
                {
                    configurator.serviceMode = true;
                    // Unchecking the only setting leaves nothing to store. The file then drops out
                    // of the returned configuration, and by the time the host is disposed it no
                    // longer exists on disk.
                    Ui.Find<CheckBox>(configurator, "editDeviceControl_descriptionName").Checked = false;
                    Assert.DoesNotContain(configurator.GetConfiguration(), r => r != null && r.FileInformation.Path == file);
                }
                Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void NoProcedureFile_NewUserProcedureOpens_ServiceModeShowsAutoProcedures()
        {
            // With no paths the configurator still shows the procedure page, and GetConfiguration
            // returns exactly one entry for a newly created userProcedure.proc that already exists
            // on disk.
            var configurator = new pat8xxConfigurator(new string[0], "EN");
            using (var form = Ui.Host(configurator))
            {
                var pages = ((KryptonNavigator)configurator.Controls["kryptonNavigator1"]).Pages;
                Assert.True(pages.Single(p => p.Name == "pageAutoProcedure").Visible);
                // The auto procedure radio button and the developer settings page stay hidden
                // until serviceMode is switched on.
                Assert.False(Ui.Find<RadioButton>(configurator, "radioAutoProcedure").Visible);
                configurator.serviceMode = true;
                Assert.True(Ui.Find<RadioButton>(configurator, "radioAutoProcedure").Visible);
                Assert.True(pages.Single(p => p.Name == "pageDevelopSetting").Visible);

                FilesStructure procedures = configurator.GetConfiguration().Single();
                Assert.Equal("userProcedure.proc", Path.GetFileName(procedures.FileInformation.Path));
                Assert.True(File.Exists(procedures.FileInformation.Path));
            }
        }

        /// <summary>
        /// Fills the procedure dialog and confirms it. With tests set, it ticks PAT810 and PAT820,
        /// visual inspection, and the enable boxes of the RPE and HV controls; the saved procedure
        /// is later expected to list VisualInspection, RPE and HV in that order.
        /// </summary>
        static void EditProcedure(frmEditProcedureName dialog, string shortName, string name, bool tests)
        {
            Ui.Find<TextBox>(dialog, "textBoxShortName").Text = shortName;
            Ui.Find<TextBox>(dialog, "textBoxName").Text = name;
            if (tests)
            {
                var meters = Ui.Find<CheckedListBox>(dialog, "checkedListMeters");
                meters.SetItemChecked(meters.Items.IndexOf(PAT8XX.PAT810), true);
                meters.SetItemChecked(meters.Items.IndexOf(PAT8XX.PAT820), true);
                Ui.Find<CheckBox>(dialog, "checkBoxVisualInspection").Checked = true;
                Ui.Find<CheckBox>(Ui.Find<Control>(dialog, "controlRPE"), "checkBoxEnable").Checked = true;
                Ui.Find<CheckBox>(Ui.Find<Control>(dialog, "controlHV"), "checkBoxEnable").Checked = true;
            }
            Ui.Click(dialog, "buttonOK");
        }

        [Fact]
        public void ProcedureFile_AddEditDeleteAndUpdateVisualInspections()
        {
            using (var dir = new TempDir())
            {
                string file = dir.File("userProcedure.proc");
                var db = new PAT815_TestProcedures(file, true, PAT8XX.NaN);
                db.CreateNew(file);
                db.Dispose();

                var configurator = new pat8xxConfigurator(new[] { file }, "EN");
                using (var form = Ui.Host(configurator))
                {
                    var builder = Ui.Of<controlProcedureBuilder>(configurator);
                    var grid = Ui.Find<DataGridView>(builder, "dataGridViewProcedureList");
                    // Each dialog handler is registered just before the click that opens the
                    // dialog: P1 gets meters and tests, P2 gets neither.
                    Ui.Answer<frmEditProcedureName>(dialog => EditProcedure(dialog, "P1", "First", true));
                    Ui.Click(builder, "buttonAddNew");
                    Ui.Answer<frmEditProcedureName>(dialog => EditProcedure(dialog, "P2", "Second", false));
                    Ui.Click(builder, "buttonAddNew");
                    Assert.Equal(2, grid.Rows.Count);

                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Ui.Answer<frmEditProcedureName>(dialog =>
                    {
                        Assert.Equal("First", Ui.Find<TextBox>(dialog, "textBoxName").Text);
                        EditProcedure(dialog, "P1", "Renamed", false);
                    });
                    Ui.Click(builder, "buttonEditName");

                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    // The delete asks for confirmation; answering Yes must remove P2 and leave one
                    // row.
                    var confirmed = Ui.AnswerMessage("Yes");
                    Ui.Click(builder, "buttonDelete");
                    Assert.True(confirmed());
                    Assert.Equal(1, grid.Rows.Count);
                    // With no current cell, the Add New button must stay visible.
                    grid.CurrentCell = null;
                    Assert.True(Ui.Find<Button>(builder, "buttonAddNew").Visible);

                    Ui.Answer<frmGlobalVisualInspection>(dialog =>
                    {
                        // Items are entered one per line; the saved list may contain blank
                        // entries, so the check below filters out empty strings before comparing.
                        Ui.Find<TextBox>(dialog, "textBoxItems").Text = "Cable\r\nPlug";
                        Ui.Click(dialog, "buttonOK");
                    });
                    Ui.Click(builder, "buttonUpdateAllVisualInspection");

                    Assert.Equal(file, configurator.GetConfiguration().Single().FileInformation.Path);
                }

                db = new PAT815_TestProcedures(file, true, PAT8XX.NaN);
                Assert.True(db.Open());
                var procedure = db.Procedure_GetList(null).Single();
                Assert.Equal("Renamed", procedure.Name);
                var detail = db.Procedure_GetDetail(procedure.ID);
                Assert.Equal(new[] { CommunicationHandler.MeasurementType.VisualInspection, CommunicationHandler.MeasurementType.RPE, CommunicationHandler.MeasurementType.HV }, detail.configuration.Select(t => t.typ).ToArray());
                // The first configuration entry is the visual inspection, whose setting is cast to
                // read back the items written by the update-all dialog.
                Assert.Equal(new[] { "Cable", "Plug" }, ((defaultSettinTestParameterVisualityTest)detail.configuration[0].setting).items.Where(i => i != "").ToArray());
                Assert.Equal(new[] { PAT8XX.PAT810, PAT8XX.PAT820 }, db.Procedure_GetMeterMerged(procedure.ID));
                db.Dispose();

                // An upper-case copy must still be recognised as DevelopUserProcedure, so the type
                // check does not depend on letter case.
                string upper = dir.File("USERPROCEDURE.PROC");
                File.Copy(file, upper);
                // This SQLite trigger aborts any UPDATE on Procedures, so the rename below has to
                // fail in the database.
                DataFilesTests.Execute(upper, "CREATE TRIGGER refuse BEFORE UPDATE ON Procedures BEGIN SELECT RAISE(ABORT, 'refused'); END;");
                configurator = new pat8xxConfigurator(new[] { upper }, "EN");
                using (var form = Ui.Host(configurator))
                {
                    var builder = Ui.Of<controlProcedureBuilder>(configurator);
                    var grid = Ui.Find<DataGridView>(builder, "dataGridViewProcedureList");
                    // Clearing the current cell and setting it again forces a current-cell change
                    // even if row 0 was already current.
                    grid.CurrentCell = null;
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Ui.Answer<frmEditProcedureName>(dialog => EditProcedure(dialog, "P1", "Lost", false));
                    // The failed rename must be reported through a message box, answered here with
                    // OK.
                    var told = Ui.AnswerMessage("OK");
                    Ui.Click(builder, "buttonEditName");
                    Assert.True(told());
                    Assert.Equal(FileParameters.FileType.DevelopUserProcedure, configurator.GetConfiguration().Single().FileInformation.Type);
                }
            }
        }

        /// <summary>
        /// Registers a handler that selects lang in the language dialog and confirms it, for the
        /// next click that opens that dialog.
        /// </summary>
        static void ChooseLanguage(string lang)
        {
            Ui.Answer<frmCreateNewAutoprocedureLang>(dialog =>
            {
                Ui.Find<ComboBox>(dialog, "comboBoxLang").SelectedItem = lang;
                Ui.Click(dialog, "buttonOK");
            });
        }

        [Fact]
        public void AutoProcedures_NewInLanguage_LoadSaveAndDeleteFiles()
        {
            using (var dir = new TempDir())
            {
                string source = dir.File("fromDisk.proc"), copy = dir.File("saved.proc");
                var db = new PAT815_TestProcedures(source, true, PAT8XX.NaN);
                db.CreateNew(source);
                // The source file gets one procedure, D1, for PAT815, so the page loaded from it
                // can be checked by its first grid cell.
                db.AddNewProcedure(new PAT815_TestProcedures.Procedure { ShortName = "D1", Name = "From disk" }, new[] { PAT8XX.PAT815 });
                db.Dispose();

                var configurator = new pat8xxConfigurator(new string[0], "EN");
                using (var form = Ui.Host(configurator))
                {
                    configurator.serviceMode = true;
                    var viewer = Ui.Of<controlAutoProceduresListViewer>(configurator);
                    var navigator = Ui.Find<KryptonNavigator>(viewer, "kryptonNavigator1");
                    Ui.Find<RadioButton>(viewer, "radioAutoProcedure").Checked = true;

                    // The language answer and the file answer are both queued before the click.
                    // The result is a page titled NL that shows D1 from the source file.
                    ChooseLanguage("NL");
                    Ui.AnswerFile(source);
                    Ui.Click(navigator, "button_15E28F18F95E4478A6A9548F6A316CA1");
                    KryptonPage loaded = navigator.Pages.Single(p => p.Text == "NL");
                    Assert.Equal("D1", Ui.Find<DataGridView>(loaded, "dataGridViewProcedureList").Rows[0].Cells[0].Value);

                    // Choosing PL and clicking this button adds a visible PL page without asking
                    // for a file.
                    ChooseLanguage("PL");
                    Ui.Click(navigator, "button_F71B3AA872D74D0D29903C2175277BB9");
                    Assert.Contains(navigator.Pages, p => p.Text == "PL" && p.Visible);

                    // Selecting the NL tab first makes the next click act on that page, saving it
                    // to the path given by the file answer.
                    Ui.Tab(navigator, "NL").PerformClick();
                    Ui.AnswerFile(copy);
                    Ui.Click(navigator, "button_09FF9B3B05E44F98768023D90FA639C3");
                    Assert.True(File.Exists(copy));

                    // The path is read before deletion, because the page and its builder are
                    // disposed by the delete.
                    string loadedFile = Ui.Of<controlProcedureBuilder>(loaded).CurrentElement.FileInformation.Path;
                    Ui.AnswerMessage("Yes");
                    // After the Yes answer, the NL page must be removed and disposed, its backing
                    // file removed from disk, and its path reported with Delete set.
                    Ui.Click(navigator, "button_D9D75BF095F14E940D9F55FCF99387AE");
                    Assert.DoesNotContain(navigator.Pages, p => p.Text == "NL");
                    Assert.True(loaded.IsDisposed);
                    Assert.False(File.Exists(loadedFile));
                    Assert.True(configurator.GetConfiguration().Single(r => r.FileInformation.Path == loadedFile).Delete);
                }
                // The copy saved before the delete must still hold D1.
                db = new PAT815_TestProcedures(copy, true, PAT8XX.NaN);
                Assert.True(db.Open());
                Assert.Equal("D1", db.Procedure_GetList(null).Single().ShortName);
                db.Dispose();
            }
        }
    }
}
