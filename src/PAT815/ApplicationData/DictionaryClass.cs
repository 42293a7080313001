/*
 * Keeps per-language lookup lists (device descriptions, producers, object names, client names) in
 * one SQLite file and lets callers read, add, change and delete their entries. A caller creates
 * the object, may set customPathToSettingFile or the static FilePath, and then calls Open. Every
 * other method uses the connection that Open leaves behind. Each list lives in its own table named
 * DIC_<type>_<lang>, which is created on first load. Dispose commits any open transaction, runs
 * VACUUM and closes the connection, and failures are logged and returned as false or an empty
 * table instead of being thrown.
 */
namespace PAT815.ApplicationData {
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.IO;
    using Pomocnicze;
    using System.Windows.Forms;

    public class DictionaryClass : IDisposable
    {
        /// <summary>
        /// Static, so the format set by SetDataTimeFormat is shared by every instance.
        /// </summary>
        static string _dataTimeFormat = "yyyy/MM/dd H:mm:ss";
        internal static string dataTimeFormat
        {
            get { return DictionaryClass._dataTimeFormat; }
        }

        static string _dataFormat = "yyyy/MM/dd";
        internal static string dataFormat
        {
            get { return DictionaryClass._dataFormat; }
        }

        /// <summary>
        /// A null or empty argument resets that format to its default rather than storing an empty
        /// pattern, so the two getters never return an empty string.
        /// </summary>
        internal static void SetDataTimeFormat(string dataTimeFormat, string dataFormat){
            if(string.IsNullOrEmpty(dataTimeFormat)){
                _dataTimeFormat = "yyyy/MM/dd H:mm:ss";
            } else {
                _dataTimeFormat = dataTimeFormat;
            }

            if (string.IsNullOrEmpty(dataFormat))
            {
                _dataFormat = "yyyy/MM/dd";
            }
            else
            {
                _dataFormat = dataFormat;
            }
        }//SetDataTimeFormat

        /// <summary>
        /// The single connection opened by Open. transactionIsOn records whether BEGIN has been
        /// sent on it, so repeated begin or commit calls do nothing.
        /// </summary>
        SQLiteConnection connection;
        bool transactionIsOn;

        private const string filename = "dictionary.db";
        static string filePath = null;
        /// <summary>
        /// Takes a directory and stores the full file path: both "C:\app" and "C:\app\" become
        /// "C:\app\dictionary.db". The value must not be null, since EndsWith is called on it.
        /// </summary>
        internal static string FilePath
        {
            set
            {
                DictionaryClass.filePath = value;
                if (!DictionaryClass.filePath.EndsWith("\\"))
                {
                    DictionaryClass.filePath += "\\";
                }
                DictionaryClass.filePath += filename;
            }
        }

        /// <summary>
        /// When set, this is used as the complete database file path, not a directory, and it takes
        /// precedence over FilePath.
        /// </summary>
        internal string customPathToSettingFile;
        internal DictionaryClass() { }
        /// <summary>
        /// Resolves the static file path in priority order: the custom path, then a path already
        /// set, then DATA\dictionary.db under the application directory. The result is written back
        /// to the static field, which Open then reads for its directory check. The password flag
        /// appends a Password clause for an encrypted file.
        /// </summary>
        private string BuildConnectionString(bool password)
        {
            if (!string.IsNullOrEmpty(customPathToSettingFile))
            {
                DictionaryClass.filePath = customPathToSettingFile;
            }
            else if (DictionaryClass.filePath == null)
            {
                DictionaryClass.filePath = frameworkWinCE_Extends.GetApplicationPath() + "DATA\\" + filename;
            }

            string str = "Data Source=" + DictionaryClass.filePath + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA synchronous = ON;PRAGMA journal_mode = MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
            if (password)
            {
                str += "Password=DATABASE_PASSWORD_PLACEHOLDER;";
            }
            return str;
        }

        /// <summary>
        /// Doubles backticks so a name can sit inside backtick quotes in SQL; for example a`b
        /// becomes `a``b`. A null name stays null.
        /// </summary>
        private static string EscapeName(string name)
        {
            return name == null ? null : name.Replace("`", "``");
        }

        /// <summary>
        /// First opens the file without a password. If that fails, it reopens with the password and
        /// clears it with ChangePassword(string.Empty), so later opens succeed on the first
        /// attempt. Returns false and logs the message if the directory creation or either open
        /// attempt throws.
        /// </summary>
        internal bool Open()
        {
            try
            {
                //połączenie bez hasła:
                connection = new SQLiteConnection(BuildConnectionString(false));
                // BuildConnectionString has just set filePath, so its directory is known here.
                // Creating the directory lets SQLite create the database file on the first run.
                if (!Directory.Exists(Path.GetDirectoryName(DictionaryClass.filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(DictionaryClass.filePath));
                }
                try
                {
                    connection.Open();
                }
                catch (Exception)
                {
                    //próba otwarcia na połączenie hasłem:
                    connection.Dispose();
                    connection = new SQLiteConnection(BuildConnectionString(true));
                    connection.Open();
                    connection.ChangePassword(string.Empty);
                }
                this.UpdateIfNeed();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex.Message);
            }
            return false;
        }//Open

        /// <summary>
        /// Returns true without touching the database; Open ignores the result.
        /// </summary>
        private bool UpdateIfNeed()
        {
            return true;
        }//UpdateIfNeed

        #region transaction

        /// <summary>
        /// The flag check keeps a second call before commit from sending a nested BEGIN, which
        /// SQLite rejects.
        /// </summary>
        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand combegin = new SQLiteCommand("BEGIN TRANSACTION", connection);
                combegin.ExecuteNonQuery();
                combegin.Dispose();
                transactionIsOn = true;
            }
        }//beginTransaction

        /// <summary>
        /// Does nothing when no transaction is open, which lets Defragmentacja call it
        /// unconditionally.
        /// </summary>
        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand comcommit = new SQLiteCommand("COMMIT TRANSACTION", connection);
                comcommit.ExecuteNonQuery();
                comcommit.Dispose();
                transactionIsOn = false;
            }
        }//CommitTransaction

        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand comRollback = new SQLiteCommand("ROLLBACK TRANSACTION", connection);
                comRollback.ExecuteNonQuery();
                comRollback.Dispose();
                transactionIsOn = false;
            }
        }//RollBackTransaction
        #endregion

        /// <summary>
        /// VACUUM cannot run inside a transaction, so any open one is committed first. Errors are
        /// logged rather than thrown, so Dispose still goes on to close the connection.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                if (connection != null)
                {
                    this.CommitTransaction();
                    SQLiteCommand comb = new SQLiteCommand();
                    comb.CommandText = "VACUUM;";
                    comb.Connection = connection;
                    comb.ExecuteNonQuery();
                    comb.Dispose();
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + e.Message);
            }
        }//Defragmentacja

        /// <summary>
        /// Looks in sqlite_master for a table with exactly this name. A null or DBNull scalar means
        /// no row was found, so the result is false. Errors, for example when no connection has
        /// been opened, also give false.
        /// </summary>
        public bool CheckTableExists(string tableName)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' AND name = @name;";
                command.Parameters.Add("@name", DbType.String).Value = tableName;
                command.Connection = connection;
                Object result = command.ExecuteScalar();
                command.Dispose();
                return result != null && !(result is DBNull);
            }
            catch (Exception e)
            {
                Logger.WriteError("DictionaryClass.CheckTableExists: " + e.Message);
            }
            return false;  
        }

        public enum DictionaryType
        {
            DeviceDescritpion,
            DeciveProducer,
            ObiectName,
            ClientName,
        }

        /// <summary>
        /// Each dictionary table has an integer primary key DICk_1_ID, a DIC_Range integer and a
        /// text DIC_Value. IF NOT EXISTS makes repeated calls harmless, and the outcome is
        /// confirmed with CheckTableExists.
        /// </summary>
        public bool CreateDictionary(string tableName)
        {
            try
            {
                
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "CREATE TABLE IF NOT EXISTS `" + EscapeName(tableName) + "` (`DICk_1_ID` INTEGER UNIQUE PRIMARY KEY,`DIC_Range` INTEGER,`DIC_Value` VARCHAR(255))";
                command.Connection = connection;
                command.ExecuteNonQuery();
                command.Dispose();
                return CheckTableExists(tableName);
            }
            catch (Exception e)
            {
                Logger.WriteError("DictionaryClass.CheckTableExists: " + e.Message);
            }
            return false;
        }


        /// <summary>
        /// The table name joins the enum name and the language; for example ClientName and "pl"
        /// give DIC_ClientName_pl. A missing table is created first, so the caller gets an empty
        /// table rather than an error. On any failure the returned DataTable is empty but never
        /// null.
        /// </summary>
        public DataTable LoadDictionary(DictionaryClass.DictionaryType typ, string lang)
        {

            DataTable dataTable = new DataTable();
            try
            {
                string tableName = "DIC_" + typ.ToString() + "_" + lang;
                if (!CheckTableExists(tableName))
                {
                    CreateDictionary(tableName);
                }
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(new SQLiteCommand() { CommandText = "SELECT * FROM `" + EscapeName(tableName) + "`", Connection = connection });
                adapter.Fill(dataTable);
                adapter.SelectCommand.Dispose();
                adapter.Dispose();
            }
            catch (Exception e)
            {
                Logger.WriteError("DictionaryClass.LoadDictionary: " + e.Message);
            }

            return dataTable;
        }

        /// <summary>
        /// Inserts with DIC_Range set to 0 and lets SQLite assign the key. The table must already
        /// exist, for example after LoadDictionary has run. A missing table, or a null value
        /// (value.Length throws), ends in the catch block and returns false.
        /// </summary>
        public bool AddToDictionary(DictionaryType typ, string lang, string value)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "INSERT INTO `DIC_" + typ.ToString() + "_" + EscapeName(lang) + "` (`DIC_Range`,`DIC_Value`) VALUES (@DIC_Range,@DIC_Value)";
                command.Parameters.Add("@DIC_Range", DbType.Int32).Value = 0;
                command.Parameters.Add("@DIC_Value", DbType.String, value.Length).Value = value;
                command.ExecuteNonQuery();
                command.Dispose();
                return true;
            }
            catch (Exception e)
            {
                global::Logger.LogError("DictionaryClass.AddToDictionary: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Changes only DIC_Value in the row with this key. True is returned even when no row
        /// matches, because the affected-row count is not checked.
        /// </summary>
        public bool UpdateDictionary(DictionaryType typ, string lang, long ID, string value)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "UPDATE `DIC_" + typ.ToString() + "_" + EscapeName(lang) + "`  SET `DIC_Value` = @DIC_Value WHERE `DICk_1_ID`=" + ID.ToString();
                command.Parameters.Add("@DIC_Value", DbType.String, value.Length).Value = value;
                command.ExecuteNonQuery();
                command.Dispose();
                return true;
            }
            catch (Exception e)
            {
                global::Logger.LogError("DictionaryClass.AddToDictionary: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// As with the update, deleting a key that does not exist still returns true.
        /// </summary>
        public bool DeleteDictionary(DictionaryType typ, string lang, long ID)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "DELETE FROM `DIC_" + typ.ToString() + "_" + EscapeName(lang) + "` WHERE `DICk_1_ID`=" + ID.ToString();
                command.ExecuteNonQuery();
                command.Dispose();
                return true;
            }
            catch (Exception e)
            {
                global::Logger.LogError("DictionaryClass.AddToDictionary: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Commits and vacuums before closing, then sets the field to null so a second Dispose
        /// skips the close. Defragmentacja does nothing on its own when connection is null.
        /// </summary>
        public void Dispose()
        {
            Defragmentacja();
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            GC.Collect();
        }
    }
}//namespace
