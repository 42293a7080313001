/*
 * Keeps test procedures in a SQLite file. Each procedure is a row in Procedures, the meter models
 * it is linked to are rows in MeterMerge, its ordered test settings are serialized rows in
 * TestSetting, and a Config table holds the file's version number. A caller builds the object with
 * a path and a meter model, then calls either CreateNew, which deletes any old file, builds the
 * schema and vacuums, or Open, which opens the file and upgrades it to the current version. All
 * methods share one connection and the transactionIsOn flag, so Begin, Commit and Rollback never
 * stack more than one transaction. Read queries are limited to procedures linked to the current
 * meter model unless that model is Universalne. Dispose and connectionClose vacuum the file before
 * closing, and Merge compares two in-memory procedures setting by setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Pomocnicze;
using System.Data.SQLite;
using System.Data;
using static xmlConfiguration;

namespace PAT815.ApplicationData
{
    /// <summary>
    /// Owns a single SQLiteConnection for a single file. No database work happens until CreateNew
    /// or Open has assigned and opened the connection.
    /// </summary>
    internal class PAT815_TestProcedures : IDisposable
    {
        /// <summary>
        /// Null until CreateNew or Open assigns it. Every other database method uses it as it
        /// stands and does not open it itself.
        /// </summary>
        private SQLiteConnection connection;
        /// <summary>
        /// Set by the constructor. CreateNew replaces it with its own argument, so later calls to
        /// Open and the connection helpers use the new path.
        /// </summary>
        private string currentFile;
        /// <summary>
        /// Chooses the shape of the read queries. With Universalne, procedures are read straight
        /// from Procedures. With any other value, they are joined through MeterMerge on this
        /// value's ToString().
        /// </summary>
        private PAT8XX meterModel;
        private bool _readWrite;

        /// <summary>
        /// Write-only access to meterModel. The read methods use the field directly, so a change
        /// here only affects queries run after it.
        /// </summary>
        private PAT8XX MeterModel
        {
            set { this.meterModel = value; }
        }

        /// <summary>
        /// Opens the file read-only by passing false for readWrite.
        /// </summary>
        internal PAT815_TestProcedures(string file, PAT8XX meter)
            : this(file, false, meter)
        {
        }

        /// <summary>
        /// Only stores its arguments. Nothing touches the disk until CreateNew or Open is called.
        /// </summary>
        internal PAT815_TestProcedures(string file, bool readWrite, PAT8XX meter)
        {
            this.currentFile = file;
            _readWrite = readWrite;
            meterModel = meter;
        }

        private string BuildConnectionString(bool readWrite, bool password)
        {
            string result = "Data Source=" + currentFile + ";Version=3;" +
                            "PRAGMA count_changes=OFF;" +
                            "PRAGMA temp_store=MEMORY;" +
                            "PRAGMA synchronous = OFF;PRAGMA journal_mode = MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";

            // Only Open's retry path asks for the password entry. CreateNew always builds without
            // it.
            if (password)
            {
                result += "Password=YOUR_DATABASE_PASSWORD;";
            }

            // This entry is added only for read-only use, so callers that create or change
            // procedures must construct with readWrite true.
            if (!readWrite)
                result += "PRAGMA query_only = true;";

            return result;
        }

        /// <summary>
        /// Builds a fresh file at fileName in this order: replace the path, delete the old file,
        /// build the connection, make the folder, open, create the tables, then vacuum. It returns
        /// false if any step throws (the error is logged) or if CreateStructure fails. On false,
        /// the connection may still be left assigned.
        /// </summary>
        internal bool CreateNew(string fileName)
        {
            try
            {
                this.currentFile = fileName;
                // The old file must be removed first. Otherwise CREATE TABLE IF NOT EXISTS would
                // keep its tables and rows.
                if (File.Exists(currentFile))
                    File.Delete(currentFile);

                connection = new SQLiteConnection(BuildConnectionString(_readWrite, false));

                // The folder has to exist before connection.Open, because SQLite creates the file
                // but not the folders above it.
                if (!Directory.Exists(Path.GetDirectoryName(currentFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(currentFile));

                connection.Open();
                if (!CreateStructure())
                    return false;
                // The file is vacuumed right after the schema is built. That also commits any open
                // transaction, though CreateStructure starts none.
                Defragmentacja();
                return true;
            }
            catch (Exception er)
            {
                Logger.WriteError(er.Message);
            }
            return false;
        }

        /// <summary>
        /// Opens an existing file and brings it up to currentVersion. It returns false when the
        /// file does not exist, when opening throws on both attempts, or when the upgrade does not
        /// reach currentVersion.
        /// </summary>
        internal bool Open()
        {
            try
            {
                // This check comes first, because opening a missing path with SQLite would create
                // a new empty file.
                if (!File.Exists(currentFile))
                    return false;

                connection = new SQLiteConnection(BuildConnectionString(_readWrite, false));

                // The first attempt connects without a password. If it throws, the failed
                // connection is disposed and a second attempt is made with the password entry.
                try
                {
                    connection.Open();
                }
                catch (Exception)
                {
                    connection.Dispose();
                    connection = new SQLiteConnection(BuildConnectionString(_readWrite, true));
                    connection.Open();
                    // ChangePassword with an empty string removes the file's encryption. After
                    // that, the next Open succeeds on its first, password-free attempt.
                    connection.ChangePassword(string.Empty);
                }

                // Open's result is the result of the version upgrade, so a file that opens but
                // cannot be migrated still reports false.
                return UpdateAutoprocedure();
            }
            catch(Exception er)
            {
                Logger.WriteError(er.Message);
            }
            return false;
        }

        /// <summary>
        /// Reads the FileVersion value from Config and parses it with tryParse.toInt, passing 0 as
        /// the fallback. It returns -1 when no row matches, because ExecuteScalar then yields null,
        /// and also when the query throws, for example if the file has no Config table.
        /// </summary>
        private int getFileVersion()
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = this.connection;
                cmd.CommandText = "SELECT `CON_Value` FROM `Config` WHERE (`CON_Key`='FileVersion')";
                object val = cmd.ExecuteScalar();
                if (val != null)
                {
                    return Pomocnicze.tryParse.toInt(val.ToString(), 0);
                }
            }
            catch (Exception er)
            {
                Logger.WriteError(er.Message);
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                    cmd = null;
                }
            }
            return -1;
        }

        private bool ColumnExists(string table, string column)
        {
            SQLiteCommand cmd = null;
            SQLiteDataReader dr2 = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = this.connection;
                cmd.CommandText = "PRAGMA table_info('" + table + "')";
                dr2 = cmd.ExecuteReader();
                while (dr2.Read())
                {
                    if (dr2["name"].ToString() == column)
                        return true;

                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (dr2 != null)
                {
                    dr2.Close();
                    dr2.Dispose();
                    dr2 = null;
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                    cmd = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs a delete and then an insert on the caller's command, overwriting its CommandText.
        /// When both succeed, exactly one Config row holds the key, however many held it before.
        /// The key and value are placed into the SQL text directly, not bound as parameters.
        /// </summary>
        private void UpdateConfig(SQLiteCommand cmd, string key, string value)
        {
            cmd.CommandText = "DELETE FROM `Config` WHERE (`CON_Key`='" + key + "')";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('" + key + "','" + value + "')";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes currentVersion as FileVersion on the current connection, and so inside any
        /// transaction already open. Exceptions are swallowed here, so a caller that needs to know
        /// whether the write worked must read the version back.
        /// </summary>
        private void setCurrentFileVersion()
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = this.connection;
                UpdateConfig(cmd, "FileVersion", currentVersion.ToString());                
            }
            catch (Exception)
            {
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                    cmd = null;
                }
            }
        }
        /// <summary>
        /// Migrates an opened file to currentVersion. For example, a file whose Config lacks
        /// FileVersion gives -1: the PRO_MultiBoxMode column is added if missing, version 2 is
        /// written and committed, the version is read back as 2, and the method returns true. A
        /// file whose version reads as 3 skips the upgrade block, fails the final comparison, and
        /// returns false.
        /// </summary>
        private bool UpdateAutoprocedure()
        {
            try
            {
                int ver = getFileVersion();
                if (ver == currentVersion)
                {
                    return true;
                }

                SQLiteCommand cmd = null;

                // ver <= 1 covers the -1 from a missing or unreadable key, as well as versions 0
                // and 1.
                if (ver <= 1)
                {
                    // Update to Version 2
                    BeginTransaction();
                    try
                    {
                        cmd = new SQLiteCommand();
                        cmd.Connection = connection;
                        // The existence check lets this step run on a file that already has the
                        // column, for example one whose version row was lost.
                        if (!ColumnExists(tableProcedureListName, "PRO_MultiBoxMode"))
                        {
                            cmd.CommandText = "ALTER TABLE `Procedures` ADD COLUMN `PRO_MultiBoxMode` INTEGER;";
                            cmd.ExecuteNonQuery();
                        }

                        // The version write runs on the same connection, so it is committed or
                        // rolled back together with the ALTER TABLE.
                        setCurrentFileVersion();
                        CommitTransaction();
                    }
                    catch (Exception)
                    {
                        // Rolling back undoes the added column, so a failed upgrade leaves the
                        // file as it was. Open then returns false.
                        RollBackTransaction();
                        return false;
                    }
                    finally
                    {
                        if (cmd != null)
                        {
                            cmd.Dispose();
                            cmd = null;
                        }
                    }

                    // The version is read again because setCurrentFileVersion swallows its own
                    // errors. Only a stored value equal to currentVersion counts as success.
                    ver = getFileVersion();
                }

                if (ver == currentVersion)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Creates the four tables. Config comes first, and FileVersion is written as
        /// currentVersion so a new file never goes through UpdateAutoprocedure's upgrade. Readers
        /// rely on column positions: Procedures columns 0–3 are ID, ShortName, Name and
        /// Description, and TestSetting columns 1–3 are PRO_ID, TES_Name and TES_Setting.
        /// Reordering the columns here would break those reads.
        /// </summary>
        private bool CreateStructure()
        {
            try
            {
                // Config
                string query = "CREATE TABLE IF NOT EXISTS `Config` (" +
                                "CONk_1_ID INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,CON_Key TEXT,CON_Value TEXT);";
                SQLiteCommand dbCommand = new SQLiteCommand(connection);
                dbCommand.CommandText = query;
                dbCommand.ExecuteNonQuery();

                // This runs right after Config is created and before the other tables, reusing the
                // same command.
                UpdateConfig(dbCommand, "FileVersion", currentVersion.ToString());
                dbCommand.Dispose();


                // PRO_MultiBoxMode is last, matching where ALTER TABLE ADD COLUMN places it when
                // older files are upgraded. That lets every file be read with the same column
                // positions.
                query = "CREATE TABLE IF NOT EXISTS `Procedures` (" +
                        "PROk_1_ID INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                        "PRO_ShortName TEXT,PRO_Name TEXT," +
                        "PRO_Description TEXT," +
                        "PRO_LastUse DateTime," +
                        "PRO_MultiBoxMode INTEGER);";
                dbCommand = new SQLiteCommand(connection);
                dbCommand.CommandText = query;
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();

                // Link table with one row per pair of meter model name and procedure ID. It has no
                // foreign key, so UpdateProcedure and DeleteProcedure remove these rows
                // explicitly.
                query = "CREATE TABLE IF NOT EXISTS `MeterMerge`(" +
                        "METk_1_ID INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,MET_Name VARCHAR(50) NOT NULL,PRO_ID INTEGER NOT NULL)";
                dbCommand = new SQLiteCommand(connection);
                dbCommand.CommandText = query;
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();

                // Holds one row per test in a procedure. TES_Name is the measurement type's name
                // and TES_Setting is the serialized settings text.
                query = "CREATE TABLE IF NOT EXISTS `TestSetting` (" +
                        "TESk_1_ID INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,PRO_ID INTEGER,TES_Name TEXT," +
                        "TES_Setting TEXT);";
                dbCommand = new SQLiteCommand(connection);
                dbCommand.CommandText = query;
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
                return true;
            }
            catch (Exception er)
            {
                // Errors are logged and false is returned. The tables created before the failure
                // stay in place.
                Logger.WriteError("PAT815_Settings.CreateStructure:" + er.Message);
            }
            return false;
        }

        /// <summary>
        /// The flag makes this a no-op while a transaction is already open. A method that calls
        /// Begin inside another's transaction therefore joins it, and its own Commit or Rollback
        /// ends the whole outer transaction.
        /// </summary>
        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION", connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = true;
            }
        }

        /// <summary>
        /// Does nothing when no transaction is open, so callers may commit after a rollback without
        /// error.
        /// </summary>
        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("COMMIT TRANSACTION", connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Clears the flag after issuing ROLLBACK, so a following CommitTransaction does nothing.
        /// </summary>
        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("ROLLBACK TRANSACTION", connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Commits any open transaction and then runs VACUUM, which SQLite cannot run inside a
        /// transaction. It does nothing when no connection exists. Errors are logged and not
        /// rethrown.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                if (connection != null)
                {
                    // This commit must come first. A pending transaction is committed here, not
                    // rolled back, before the vacuum.
                    CommitTransaction();
                    SQLiteCommand command = new SQLiteCommand();
                    command.CommandText = "VACUUM;";
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    command.Dispose();
                }
            }
            catch (Exception err)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + err.Message);
            }
        }

        internal Procedure[] Procedure_GetList(string filter)
        {
            SQLiteCommand command = new SQLiteCommand();
            SQLiteDataReader dataReader = null;
            List<Procedure> result = new List<Procedure>();

            try
            {
                command.Connection = connection;
                StringBuilder query = new StringBuilder();
                // Universalne reads the table directly. Other models join through MeterMerge, and
                // DISTINCT collapses duplicate link rows for the same procedure.
                if (meterModel == PAT8XX.Universalne)
                {
                    query.Append("SELECT * FROM [Procedures]");
                }
                else
                {
                    query.Append("SELECT DISTINCT [Procedures].* FROM [MeterMerge]JOIN [Procedures] ON [Procedures].PROk_1_ID = [MeterMerge].PRO_ID");
                    query.Append(" WHERE [MeterMerge].MET_Name = '" + meterModel.ToString() + "'");
                }

                if (!string.IsNullOrEmpty(filter))
                {
                    // The non-universal query already has a WHERE for the model name, so the
                    // filter has to be joined with AND.
                    if (meterModel == PAT8XX.Universalne)
                        query.Append(" WHERE ");
                    else
                        query.Append(" AND ");
                    query.Append("(([Procedures].`PRO_ShortName` LIKE @PRO_ShortName) OR ([Procedures].`PRO_Name` LIKE @PRO_Name))");

                    // The filter is bound as a parameter and wrapped in % wildcards, so it matches
                    // anywhere in the short name or the name.
                    command.Parameters.Add("@PRO_ShortName", DbType.String);
                    command.Parameters["@PRO_ShortName"].Value = "%" + filter + "%";

                    command.Parameters.Add("@PRO_Name", DbType.String);
                    command.Parameters["@PRO_Name"].Value = "%" + filter + "%";
                }
                query.Append(" ORDER BY ([Procedures].`PRO_ShortName`)");
                command.CommandText = query.ToString();
                dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    // Each row is read inside its own try. A row that fails, for example because
                    // GetString meets a NULL Description, is logged and skipped, and the remaining
                    // rows are still read.
                    try
                    {
                        Procedure newres = new Procedure();
                        // The fixed positions 0–3 follow CreateStructure's column order.
                        // MultiBoxMode is read by name, and on a row that holds NULL there,
                        // ToString gives an empty string.
                        newres.ID = dataReader.GetInt64(0);
                        newres.ShortName = dataReader.GetString(1);
                        newres.Name = dataReader.GetString(2);
                        newres.Description = dataReader.GetString(3);
                        newres.MultiBoxMode = Pomocnicze.tryParse.toBool(dataReader["PRO_MultiBoxMode"].ToString(), false);
                        result.Add(newres);
                    }
                    catch (Exception er)
                    {
                        Logger.WriteError("Procedure_GetList:" + er.Message);
                    }
                }
            }
            catch (Exception er)
            {
                Logger.WriteError("Procedure_GetList:" + er.Message);
            }
            finally
            {
                command.Dispose();
                command = null;
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                    dataReader = null;
                }

            }
            return result.ToArray();
        }

        /// <summary>
        /// Loads a procedure in two steps: its Procedures row, then all its TestSetting rows. It
        /// returns null when no row matches, when the procedure is not linked to the current model
        /// (other than Universalne), or when either step throws. The second step runs only after
        /// the first found a procedure.
        /// </summary>
        internal Procedure Procedure_GetDetail(long ID)
        {
            SQLiteDataReader dr = null;

            Procedure rtn = null;
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = connection;
                if (meterModel == PAT8XX.Universalne)
                {
                    cmd.CommandText = "SELECT * FROM `Procedures` WHERE `PROk_1_ID` =" + ID.ToString();
                }
                else
                {
                    cmd.CommandText = "SELECT DISTINCT [Procedures].* FROM [MeterMerge] JOIN [Procedures] " +
                                      "ON [Procedures].PROk_1_ID = [MeterMerge].PRO_ID " +
                                      "WHERE [MeterMerge].MET_Name = '" + meterModel.ToString() + "' AND [MeterMerge].PRO_ID = " + ID.ToString();
                }
                dr = cmd.ExecuteReader();
                // Only the first row is used; with DISTINCT and a primary-key match, at most one
                // is expected.
                if (dr.Read())
                {
                    rtn = new Procedure();
                    rtn.ID = dr.GetInt64(0);
                    rtn.ShortName = dr.GetString(1);
                    rtn.Name = dr.GetString(2);
                    rtn.Description = dr.GetString(3);
                    rtn.MultiBoxMode = Pomocnicze.tryParse.toBool(dr["PRO_MultiBoxMode"].ToString(), false);
                }
                cmd.Dispose();
                cmd = null;
            }
            catch (Exception er)
            {
                Logger.WriteError("Procedure_GetList:" + er.Message);
                rtn = null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                    dr = null;
                }
            }

            if (rtn != null)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = connection;
                    // No ORDER BY is given, so the configuration list follows the order in which
                    // SQLite returns the rows.
                    cmd.CommandText = "SELECT * FROM `TestSetting` WHERE `PRO_ID` =" + rtn.ID.ToString();

                    dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        TestParameter newSetting = new TestParameter();
                        // TES_Name is turned back into a MeasurementType, ignoring case. A name
                        // that is not a defined type throws, and the whole procedure comes back as
                        // null.
                        newSetting.typ = (PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType)Enum.Parse(typeof(PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType), dr.GetString(2), true);
                        // CreateSpecyficSetting supplies an instance of the settings subtype that
                        // matches the measurement type. It is passed with the stored text to
                        // DeserializeDefaultSetting, so the setting's concrete class follows typ,
                        // which Merge relies on when it casts.
                        newSetting.setting = ApplicationSettingClass.DeserializeDefaultSetting(dr.GetString(3), ApplicationSettingClass.CreateSpecyficSetting(newSetting.typ));
                        rtn.configuration.Add(newSetting);
                    }

                    cmd.Dispose();
                    cmd = null;
                }
                catch (Exception er)
                {
                    Logger.WriteError("Procedure_GetList:" + er.Message);
                    rtn = null;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                        dr = null;
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Works like Procedure_GetDetail but looks the procedure up by ShortName through a bound
        /// parameter. If several procedures share the code, only the first row read is used. The
        /// reader and command are released after each step's try block instead of in a finally.
        /// </summary>
        internal Procedure Procedure_GetDetailWithCode(string code)
        {
            SQLiteDataReader dr = null;

            Procedure rtn = null;
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                cmd.Connection = connection;
                // Both branches bind the code as @PRO_ShortName. Only the model filter differs
                // between them.
                if (meterModel == PAT8XX.Universalne)
                {
                    cmd.CommandText = "SELECT * FROM `Procedures` WHERE `PRO_ShortName` =@PRO_ShortName;";
                    cmd.Parameters.Add("@PRO_ShortName", DbType.String).Value = code;
                }
                else
                {
                    cmd.CommandText = "SELECT DISTINCT [Procedures].* FROM [MeterMerge] JOIN [Procedures] " +
                                      "ON [Procedures].PROk_1_ID = [MeterMerge].PRO_ID " +
                                      "WHERE [MeterMerge].MET_Name = '" + meterModel.ToString() + "' AND [Procedures].PRO_ShortName=@PRO_ShortName";
                    cmd.Parameters.Add("@PRO_ShortName", DbType.String).Value = code;
                }
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    rtn = new Procedure();
                    rtn.ID = dr.GetInt64(0);
                    rtn.ShortName = dr.GetString(1);
                    rtn.Name = dr.GetString(2);
                    rtn.Description = dr.GetString(3);
                    rtn.MultiBoxMode = Pomocnicze.tryParse.toBool(dr["PRO_MultiBoxMode"].ToString(), false);
                }
            }
            catch (Exception er)
            {
                Logger.WriteError("Procedure_GetList:" + er.Message);
                rtn = null;
            }

            if (dr != null)
            {
                dr.Close();
                dr.Dispose();
                dr = null;
            }
            cmd.Dispose();

            // Test settings are loaded only when the header row was found. A failure while loading
            // them turns the result into null.
            if (rtn != null)
            {
                cmd = new SQLiteCommand();
                try
                {
                    cmd.Connection = connection;
                    cmd.CommandText = "SELECT * FROM `TestSetting` WHERE `PRO_ID` =" + rtn.ID.ToString();

                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        TestParameter newSetting = new TestParameter();
                        newSetting.typ = (PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType)Enum.Parse(typeof(PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType), dr.GetString(2), true);

                        long procID = dr.GetInt64(1);
                        string set = dr.GetString(3);

                        newSetting.setting = ApplicationSettingClass.DeserializeDefaultSetting(set, ApplicationSettingClass.CreateSpecyficSetting(newSetting.typ));

                        rtn.configuration.Add(newSetting);
                    }
                }
                catch (Exception er)
                {
                    Logger.WriteError("Procedure_GetList:" + er.Message);
                    rtn = null;
                }
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                    dr = null;
                }
                cmd.Dispose();
            }
            return rtn;
        }

        /// <summary>
        /// Lists the meter models linked to procedure ID, whatever the current meterModel is. Names
        /// that are not defined in PAT8XX are skipped, and any exception empties the list, so the
        /// caller receives an empty array both for "no links" and for an error.
        /// </summary>
        internal PAT8XX[] Procedure_GetMeterMerged(long ID)
        {
            SQLiteDataReader dr = null;
            List<PAT8XX> rtn = new List<PAT8XX>();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = connection;
                cmd.CommandText = "SELECT * FROM [MeterMerge] WHERE `PRO_ID`=" + ID.ToString();

                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Enum.IsDefined compares names case-sensitively, and Parse is called with
                    // ignoreCase false, so the two agree on which names are accepted.
                    if (Enum.IsDefined(typeof(PAT8XX), dr.GetString(1)))
                    {
                        rtn.Add((PAT8XX)Enum.Parse(typeof(PAT8XX), dr.GetString(1), false));
                    }
                }
                cmd.Dispose();
            }
            catch (Exception er)
            {
                Logger.WriteError("Procedure_GetDetailWithCode:" + er.Message);
                rtn.Clear();
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                    dr = null;
                }
            }
            return rtn.ToArray();
        }

        /// <summary>
        /// Inserts a procedure, its meter links and its test settings in one transaction and
        /// returns the new row ID. As a side effect, the ID is also stored in newProcedure.ID.
        /// Negative results mean a rollback: -99 if the procedure insert affected no row, -97 if a
        /// link insert did, -98 if a setting insert did, and -100 on any exception. meterMerge must
        /// not be null. An empty array adds no links, so the procedure is then returned only by
        /// Universalne queries.
        /// </summary>
        internal long AddNewProcedure(Procedure newProcedure, PAT8XX[] meterMerge)
        {
            // BeginTransaction is called outside the try block, so an exception here reaches the
            // caller instead of becoming -100.
            BeginTransaction();

            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                cmd.Connection = connection;
                cmd.CommandText = "INSERT INTO `Procedures`(`PRO_ShortName`,`PRO_Name`,`PRO_Description`,`PRO_LastUse`,`PRO_MultiBoxMode`) " +
                                  "VALUES (@PRO_ShortName,@PRO_Name,@PRO_Description,@PRO_LastUse,@PRO_MultiBoxMode);";
                cmd.Parameters.Add("@PRO_ShortName", DbType.String).Value = newProcedure.ShortName;
                cmd.Parameters.Add("@PRO_Name", DbType.String).Value = newProcedure.Name;
                cmd.Parameters.Add("@PRO_Description", DbType.String).Value = newProcedure.Description;
                // PRO_LastUse is only ever written here, with the local time of creation.
                // UpdateProcedure leaves it unchanged.
                cmd.Parameters.Add("@PRO_LastUse", DbType.DateTime).Value = DateTime.Now;
                cmd.Parameters.Add("@PRO_MultiBoxMode", DbType.Boolean).Value = newProcedure.MultiBoxMode;
                int lineEffected = cmd.ExecuteNonQuery();
                if (lineEffected == 0)
                {
                    RollBackTransaction();
                    return -99;
                }

                // The parameters must be cleared before the command is reused, or the next
                // statement would carry the old bindings.
                cmd.Parameters.Clear();

                // last_insert_rowid is tracked per connection. Because it is read on the same
                // connection right after the insert, it gives the new procedure's ID.
                cmd.CommandText = "SELECT last_insert_rowid();";
                object newID = cmd.ExecuteScalar();
                if (newID is long)
                {
                    newProcedure.ID = (long)newID;
                    for (int i = 0; i < meterMerge.Length; i++)
                    {
                        cmd.CommandText = "INSERT INTO `MeterMerge`(`MET_Name`,`PRO_ID`) VALUES (@MET_Name, @PRO_ID);";
                        cmd.Parameters.Add("@MET_Name", DbType.String).Value = meterMerge[i].ToString();
                        cmd.Parameters.Add("@PRO_ID", DbType.Int64).Value = newProcedure.ID;
                        lineEffected = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        if (lineEffected == 0)
                        {
                            RollBackTransaction();
                            return -97;
                        }
                    }
                    // INSERT TEST DEFINITIONS
                    for (int i = 0; i < newProcedure.configuration.Count; i++)
                    {
                        cmd.CommandText = "INSERT INTO `TestSetting`(`PRO_ID`,`TES_Name`, `TES_Setting`) " +
                                          "VALUES (@PRO_ID,@TES_Name,@TES_Setting);";
                        cmd.Parameters.Add("@PRO_ID", DbType.Int64).Value = newProcedure.ID;
                        // Readers parse this column with Enum.Parse on MeasurementType, so the
                        // stored text must be the enum name.
                        cmd.Parameters.Add("@TES_Name", DbType.String).Value = newProcedure.configuration[i].typ;
                        // SerializeDefaulSettng turns the settings object into text, and
                        // DeserializeDefaultSetting reads it back in the detail methods.
                        string sett = ApplicationSettingClass.SerializeDefaulSettng(newProcedure.configuration[i].setting);
                        cmd.Parameters.Add("@TES_Setting", DbType.String).Value = sett;
                        lineEffected = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        if (lineEffected == 0)
                        {
                            RollBackTransaction();
                            return -98;
                        }
                    }
                }
            }
            catch
            {
                RollBackTransaction();
                return -100;
            }
            finally
            {
                cmd.Dispose();
            }

            // The commit is reached only on the success path. Every failure path has already
            // rolled back and returned.
            CommitTransaction();
            return newProcedure.ID;
        }

        /// <summary>
        /// Overwrites a procedure's columns by ID, then replaces its link rows and setting rows by
        /// deleting them all and inserting them again, all in one transaction. It returns false
        /// after rolling back if any insert affects no row or anything throws, and true once
        /// committed. After an update, the stored settings follow the order of
        /// newVersion.configuration.
        /// </summary>
        internal bool UpdateProcedure(Procedure newVersion, PAT8XX[] meterMerge)
        {
            BeginTransaction();

            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                cmd.Connection = connection;
                cmd.CommandText = "UPDATE `Procedures` SET `PRO_ShortName`=@PRO_ShortName,`PRO_Name`=@PRO_Name,`PRO_Description`=@PRO_Description,`PRO_MultiBoxMode`=@PRO_MultiBoxMode " +
                                  "WHERE `PROk_1_ID`=" + newVersion.ID.ToString() + ";";
                cmd.Parameters.Add("@PRO_ShortName", DbType.String).Value = newVersion.ShortName;
                cmd.Parameters.Add("@PRO_Name", DbType.String).Value = newVersion.Name;
                cmd.Parameters.Add("@PRO_Description", DbType.String).Value = newVersion.Description;
                cmd.Parameters.Add("@PRO_MultiBoxMode", DbType.Boolean).Value = newVersion.MultiBoxMode;

                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                // The delete-then-insert order means links left out of meterMerge are dropped. An
                // empty array leaves the procedure with no links.
                cmd.CommandText = "DELETE FROM `MeterMerge` WHERE `PRO_ID`=" + newVersion.ID.ToString();
                cmd.ExecuteNonQuery();
                for (int i = 0; i < meterMerge.Length; i++)
                {
                    cmd.CommandText = "INSERT INTO `MeterMerge`(`MET_Name`,`PRO_ID`) VALUES (@MET_Name, @PRO_ID);";
                    cmd.Parameters.Add("@MET_Name", DbType.String).Value = meterMerge[i].ToString();
                    cmd.Parameters.Add("@PRO_ID", DbType.Int64).Value = newVersion.ID;
                    int lineEffected = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    if (lineEffected == 0)
                    {
                        RollBackTransaction();
                        return false;
                    }
                }
                cmd.Parameters.Clear();
                // All old settings are removed before inserting, so nothing from the previous
                // configuration remains.
                cmd.CommandText = "DELETE FROM `TestSetting` WHERE `PRO_ID`=" + newVersion.ID.ToString();
                cmd.ExecuteNonQuery();

                for (int i = 0; i < newVersion.configuration.Count; i++)
                {
                    cmd.CommandText = "INSERT INTO `TestSetting`(`PRO_ID`,`TES_Name`,`TES_Setting`) " +
                                      "VALUES (@PRO_ID,@TES_Name,@TES_Setting);";
                    cmd.Parameters.Add("@PRO_ID", DbType.Int64).Value = newVersion.ID;
                    cmd.Parameters.Add("@TES_Name", DbType.String).Value = newVersion.configuration[i].typ;
                    cmd.Parameters.Add("@TES_Setting", DbType.String).Value = ApplicationSettingClass.SerializeDefaulSettng(newVersion.configuration[i].setting);
                    // The parameters are cleared only after a successful insert. The failure
                    // branch returns straight away, so the leftover bindings are never reused.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        RollBackTransaction();
                        return false;
                    }
                    cmd.Parameters.Clear();
                }
            }
            catch
            {
                RollBackTransaction();
                return false;
            }
            finally
            {
                cmd.Dispose();
            }

            CommitTransaction();
            return true;
        }

        /// <summary>
        /// Writes test.setting into every TestSetting row named 'VisualInspection', across all
        /// procedures, not just one. It returns false after a rollback when no row matched or when
        /// anything throws, and true after committing.
        /// </summary>
        internal bool UpdateAllVisualTest(TestParameter test)
        {
            BeginTransaction();
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                cmd.Connection = connection;
                // The name is matched exactly as stored, with no case folding, unlike the
                // case-insensitive Enum.Parse used when reading.
                cmd.CommandText = "UPDATE `TestSetting` SET `TES_Setting` =@TES_Setting " +
                                  "WHERE `TES_Name`='VisualInspection';";
                cmd.Parameters.Add("@TES_Setting", DbType.String).Value = ApplicationSettingClass.SerializeDefaulSettng(test.setting);

                if (cmd.ExecuteNonQuery() == 0)
                {
                    RollBackTransaction();
                    return false;
                }
                cmd.Parameters.Clear();

                CommitTransaction();
                return true;
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
            finally
            {
                cmd.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Removes the procedure's settings and links first, then its Procedures row, inside one
        /// transaction. An ID with no rows changes nothing. Errors are logged and rolled back, and
        /// the void return gives the caller no sign of failure.
        /// </summary>
        internal void DeleteProcedure(Procedure procedure)
        {
            BeginTransaction();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = connection;

                cmd.CommandText = "DELETE FROM `TestSetting` WHERE `PRO_ID`=" + procedure.ID.ToString();
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();


                cmd.CommandText = "DELETE FROM `MeterMerge` WHERE `PRO_ID`=" + procedure.ID.ToString();
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM `Procedures` WHERE `PROk_1_ID`=" + procedure.ID.ToString();
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception er)
            {
                Logger.WriteError("DeleteProcedure:" + er.Message);
                RollBackTransaction();
            }
            // After a rollback the flag is already cleared, so this commit does nothing. On
            // success it commits the three deletes.
            CommitTransaction();
        }

        /// <summary>
        /// Vacuums the file, which also commits any open transaction, then closes the connection
        /// and drops it. A second call does nothing, because connection is then null and
        /// Defragmentacja checks for that.
        /// </summary>
        public void Dispose()
        {
            Defragmentacja();
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }

        /// <summary>
        /// Closes the connection but keeps the object, so connectionReOpen can open it again with
        /// the same connection string. It runs only when the connection is open, vacuuming first.
        /// </summary>
        public void connectionClose()
        {
            if (connection != null && connection.State == ConnectionState.Open)
            {
                Defragmentacja();
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Closes the connection (with a vacuum) and opens it again. It does nothing when no
        /// connection has been created. Unlike Open, it neither retries with a password nor checks
        /// the file version.
        /// </summary>
        public void connectionReOpen()
        {
            connectionClose();
            if (connection != null && connection.State == ConnectionState.Closed)
                connection.Open();
        }
        /// <summary>
        /// In-memory form of one stored procedure. ID is set from the database by the read methods
        /// and by AddNewProcedure. configuration holds the tests in stored order.
        /// </summary>
        internal class Procedure : ICloneable, IDisposable
        {
            private string shortName = "";

            public string ShortName
            {
                get { return shortName; }
                set { shortName = value; }
            }
            private string name = "";

            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            internal string Description = "";
            internal long ID = 0;

            internal bool MultiBoxMode = false;

            /// <summary>
            /// Order matters: Merge compares entries position by position, and UpdateProcedure
            /// stores them in this order.
            /// </summary>
            internal List<TestParameter> configuration = new List<TestParameter>();

            /// <summary>
            /// Copies the scalar fields and makes a new list. The list holds the same TestParameter
            /// objects, so changing a setting through the clone also changes it in the original.
            /// </summary>
            public object Clone()
            {
                Procedure newVersion = new Procedure();
                newVersion.Description = this.Description;
                newVersion.ID = this.ID;
                newVersion.name = this.name;
                newVersion.shortName = this.shortName;
                newVersion.MultiBoxMode = this.MultiBoxMode;
                if (this.configuration != null)
                    newVersion.configuration = new List<TestParameter>(this.configuration.ToArray());
                return newVersion;
            }

            /// <summary>
            /// Clears the strings and the list and sets configuration to null. Any later use of
            /// configuration, for example by Clone's callers or by Merge, will fail on the null.
            /// </summary>
            public void Dispose()
            {
                this.ShortName = null;
                this.Name = null;
                this.Description = null;
                if (this.configuration != null)
                {
                    this.configuration.Clear();
                    this.configuration = null;
                }
            }
        }

        /// <summary>
        /// Pairs a measurement type with its settings object. The concrete class of setting must
        /// match typ, because Merge casts it according to typ.
        /// </summary>
        internal class TestParameter : IDisposable
        {
            internal PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType typ = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.none;
            /// <summary>
            /// Starts as a base settings instance. The read methods replace it with the subtype
            /// built for the stored type.
            /// </summary>
            internal ApplicationSettingClass.defaultSettinTestParameter setting = new ApplicationSettingClass.defaultSettinTestParameter();

            public void Dispose()
            {
                setting = null;
            }
        }

        /// <summary>
        /// Used by the upgrade's ColumnExists check. The SQL strings elsewhere spell the table
        /// names out directly, so renaming a table means changing those strings as well.
        /// </summary>
        internal const string tableProcedureListName = "Procedures";
        internal const string tableTestSetting = "TestSetting";
        internal const string tableMeterMerge = "MeterMerge";
        /// <summary>
        /// Shared by Begin, Commit and Rollback. It is true only between a BEGIN that this object
        /// issued and the COMMIT or ROLLBACK that ends it.
        /// </summary>
        private bool transactionIsOn = false;
        /// <summary>
        /// CreateStructure writes this value into new files and UpdateAutoprocedure upgrades older
        /// files to it. Open fails for any file whose version reads above 1 and is not this value.
        /// </summary>
        const int currentVersion = 2;
        /// <summary>
        /// Reports whether two procedures are equivalent. Name, ShortName and Description must
        /// match exactly. Then the counts are compared, allowing one VisualInspection entry more in
        /// either list. For example, proc1 = [Rpe, VisualInspection] and proc2 = [Rpe] give deltaC
        /// = -1 and 2 - 1 = 1, so the counts pass. Only index 0 is then compared, and the result is
        /// true if the two Rpe settings match.
        /// </summary>
        public bool Merge(Procedure proc1, Procedure proc2)
        {
            if (proc1.Name != proc2.Name) return false;
            if (proc1.ShortName != proc2.ShortName) return false;
            if (proc1.Description != proc2.Description) return false;

            int deltaC = 0;
            // Each loop adjusts deltaC by at most one, stopping at its first VisualInspection.
            // When both lists contain one, the adjustments cancel and the counts must be equal.
            for (int tt = 0; tt < proc1.configuration.Count; tt++)
            {
                if (proc1.configuration[tt].typ == PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.VisualInspection)
                {
                    deltaC--;
                    break;
                }
            }
            for (int tt = 0; tt < proc2.configuration.Count; tt++)
            {
                if (proc2.configuration[tt].typ == PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.VisualInspection)
                {
                    deltaC++;
                    break;
                }
            }

            if (proc1.configuration.Count + deltaC != proc2.configuration.Count) return false;

            // The loop stops at the shorter list, so an extra trailing entry in the longer list is
            // never compared. Entries at the same index must have the same type.
            for (int i = 0; i < proc1.configuration.Count && i < proc2.configuration.Count; i++)
            {
                if (proc1.configuration[i].typ != proc2.configuration[i].typ) return false;
                // Each case compares only the fields listed for that type. VisualInspection and
                // AllVisualInspection settings are not compared at all, and a type with no case
                // here matches on its type alone.
                switch (proc1.configuration[i].typ)
                {
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.VisualInspection:
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.AllVisualInspection:                        
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Hipot:
                        // These casts assume the settings subtype matches typ. A mismatch throws
                        // InvalidCastException, which Merge does not catch.
                        ApplicationSettingClass.defaultSettinTestParameterHV hv = (ApplicationSettingClass.defaultSettinTestParameterHV)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterHV hv2 = (ApplicationSettingClass.defaultSettinTestParameterHV)proc2.configuration[i].setting;
                        if (hv.time != hv2.time) return false;
                        if (hv.limitI != hv2.limitI) return false;
                        if (hv.U != hv2.U) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Idelta:
                        ApplicationSettingClass.defaultSettinTestParameterIdelta Idelta = (ApplicationSettingClass.defaultSettinTestParameterIdelta)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterIdelta Idelta2 = (ApplicationSettingClass.defaultSettinTestParameterIdelta)proc2.configuration[i].setting;
                        if (Idelta.time != Idelta2.time) return false;
                        if (Idelta.limitI != Idelta2.limitI) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.IPE:
                        ApplicationSettingClass.defaultSettinTestParameterIPE Ipe = (ApplicationSettingClass.defaultSettinTestParameterIPE)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterIPE Ipe2 = (ApplicationSettingClass.defaultSettinTestParameterIPE)proc2.configuration[i].setting;
                        if (Ipe.time != Ipe2.time) return false;
                        if (Ipe.Limit != Ipe2.Limit) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Isub:
                        ApplicationSettingClass.defaultSettinTestParameterIsub Isub = (ApplicationSettingClass.defaultSettinTestParameterIsub)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterIsub Isub2 = (ApplicationSettingClass.defaultSettinTestParameterIsub)proc2.configuration[i].setting;
                        if (Isub.time != Isub2.time) return false;
                        if (Isub.Limit != Isub2.Limit) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.It:
                        ApplicationSettingClass.defaultSettinTestParameterIt It = (ApplicationSettingClass.defaultSettinTestParameterIt)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterIt It2 = (ApplicationSettingClass.defaultSettinTestParameterIt)proc2.configuration[i].setting;
                        if (It.time != It2.time) return false;
                        if (It.Limit != It2.Limit) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.RCDmeasurement:
                        // RCDmeasurement and RCDtest share one settings class and compare the same
                        // eight fields.
                        ApplicationSettingClass.defaultSettinTestParameterRCD RCD = (ApplicationSettingClass.defaultSettinTestParameterRCD)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterRCD RCD2 = (ApplicationSettingClass.defaultSettinTestParameterRCD)proc2.configuration[i].setting;

                        if (RCD.fuseTyp != RCD2.fuseTyp) return false;
                        if (RCD.Ia != RCD2.Ia) return false;
                        if (RCD.Idn != RCD2.Idn) return false;
                        if (RCD.phase != RCD2.phase) return false;
                        if (RCD.tax05 != RCD2.tax05) return false;
                        if (RCD.tax1 != RCD2.tax1) return false;
                        if (RCD.tax2 != RCD2.tax2) return false;
                        if (RCD.tax5 != RCD2.tax5) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.RCDtest:
                        ApplicationSettingClass.defaultSettinTestParameterRCD RCDmeasur = (ApplicationSettingClass.defaultSettinTestParameterRCD)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterRCD RCDmeasur2 = (ApplicationSettingClass.defaultSettinTestParameterRCD)proc2.configuration[i].setting;

                        if (RCDmeasur.fuseTyp != RCDmeasur2.fuseTyp) return false;
                        if (RCDmeasur.Ia != RCDmeasur2.Ia) return false;
                        if (RCDmeasur.Idn != RCDmeasur2.Idn) return false;
                        if (RCDmeasur.phase != RCDmeasur2.phase) return false;
                        if (RCDmeasur.tax05 != RCDmeasur2.tax05) return false;
                        if (RCDmeasur.tax1 != RCDmeasur2.tax1) return false;
                        if (RCDmeasur.tax2 != RCDmeasur2.tax2) return false;
                        if (RCDmeasur.tax5 != RCDmeasur2.tax5) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Riso:
                        ApplicationSettingClass.defaultSettinTestParameterRISO Riso = (ApplicationSettingClass.defaultSettinTestParameterRISO)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterRISO Riso2 = (ApplicationSettingClass.defaultSettinTestParameterRISO)proc2.configuration[i].setting;
                        if (Riso.time != Riso2.time) return false;
                        if (Riso.limit != Riso2.limit) return false;
                        if (Riso.Uiso != Riso2.Uiso) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Rpe:
                        ApplicationSettingClass.defaultSettinTestParameterRPE Rpe = (ApplicationSettingClass.defaultSettinTestParameterRPE)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterRPE Rpe2 = (ApplicationSettingClass.defaultSettinTestParameterRPE)proc2.configuration[i].setting;
                        if (Rpe.I != Rpe2.I) return false;
                        if (Rpe.limitR != Rpe2.limitR) return false;
                        if (Rpe.time != Rpe2.time) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.IClamp:
                        ApplicationSettingClass.defaultSettinTestParameterIClamp IClamp = (ApplicationSettingClass.defaultSettinTestParameterIClamp)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterIClamp IClamp2 = (ApplicationSettingClass.defaultSettinTestParameterIClamp)proc2.configuration[i].setting;
                        if (IClamp.limit != IClamp2.limit) return false;
                        if (IClamp.range != IClamp2.range) return false;
                        if (IClamp.time != IClamp2.time) return false;
                        break;
                    case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Info_Power:
                        ApplicationSettingClass.defaultSettinTestParameterPower P = (ApplicationSettingClass.defaultSettinTestParameterPower)proc1.configuration[i].setting;
                        ApplicationSettingClass.defaultSettinTestParameterPower P2 = (ApplicationSettingClass.defaultSettinTestParameterPower)proc2.configuration[i].setting;
                        if (P.time != P2.time) return false;
                        break;
                }
            }
            return true;
        }
    }
}
