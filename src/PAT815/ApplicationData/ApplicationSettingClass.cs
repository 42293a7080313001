/*
 * Keeps application settings in a SQLite file and holds default parameters for each measurement
 * type. Open resolves the file path, opens the file (retrying once with a password), creates the
 * table for a new file and loads every row into an in-memory dictionary keyed by settingKey. Open
 * must run before any Get or Set, since the dictionary stays null until then. The typed Get/Set
 * overloads touch only that dictionary and store values as strings. SaveBuffer writes the whole
 * dictionary back in one transaction, and Dispose saves, vacuums and closes. Nested classes turn
 * test defaults into a key/value text form and back, and static helpers map numbers to device enum
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using System.Globalization;

namespace PAT815.ApplicationData
{

    /// <summary>
    /// Klasa obsługująca ustawienia aplikacji
    /// </summary>
    public class ApplicationSettingClass : IDisposable
    {
        /// <summary>
        /// Range of the clamp measurement. The integer value is what
        /// defaultSettinTestParameterIClamp writes under its "range" key, so these numbers must
        /// stay stable for stored settings to read back as the same range.
        /// </summary>
        public enum IClampRange
        {
            Low= 0,
            High =1
        }

        /// <summary>
        /// Created in Open and used by every command in the class. It is also the lock object in
        /// columnExists. Dispose closes it and sets it to null.
        /// </summary>
        private SQLiteConnection connection;
        /// <summary>
        /// File name appended both by the FilePath setter and by the fallback path in
        /// BuildConnectionString.
        /// </summary>
        private const string filename = "settings.db";
        /// <summary>
        /// Static, so one resolved path is shared by all instances. Once set, BuildConnectionString
        /// keeps using it, and Open checks the file's existence against it.
        /// </summary>
        private static string filePath = null;
        /// <summary>
        /// When non-empty, BuildConnectionString copies this into the static filePath as a complete
        /// file path; no file name is appended. The copy also changes the path seen by other
        /// instances.
        /// </summary>
        internal String customPathToSettingFile;

        /// <summary>
        /// Setting values indexed by key. Rows read from the database keep the reader's object,
        /// while every Set overload stores a string, so Get always goes through ToString. The field
        /// is null until BufforAll runs.
        /// </summary>
        private Dictionary<settingKey, object> bufferList;

        /// <summary>
        /// Format strings for dates with and without time. They start at these values, only
        /// SetDataTimeFormat changes them, and the DateTime Get overload does not read them.
        /// </summary>
        static string _dataTimeFormat = "yyyy/MM/dd H:mm:ss";
        internal static string dataTimeFormat { get { return _dataTimeFormat; } }
        static string _dataFormat = "yyyy/MM/dd";
        internal static string dataFormat { get { return _dataFormat; } }

        /// <summary>
        /// Each argument is handled on its own: a null or empty value restores that format's
        /// default, and any other text is taken as it is, with no check that it is a valid format.
        /// </summary>
        internal static void SetDataTimeFormat(string dataTimeFormat, string dataFormat)
        {
            if (String.IsNullOrEmpty(dataTimeFormat))
            {
                _dataTimeFormat = "yyyy/MM/dd H:mm:ss";
            }
            else
            {
                _dataTimeFormat = dataTimeFormat;
            }

            if (String.IsNullOrEmpty(dataFormat))
            {
                _dataFormat = "yyyy/MM/dd";
            }
            else
            {
                _dataFormat = dataFormat;
            }
        }

        /// <summary>
        /// Takes a directory and turns it into the full path of the settings file. For example
        /// "\Storage" becomes "\Storage\" and then "\Storage\settings.db", while a value already
        /// ending in a backslash gets only the file name.
        /// </summary>
        internal static String FilePath { set { 
            filePath = value;
            if(!filePath.EndsWith("\\"))
                filePath += '\\';
            filePath += filename;
        } }

        /// <summary>
        /// Pairs a setting key with its value; mustSave starts as the constructor's isNew argument.
        /// </summary>
        class setingItem
        {
            public settingKey key;
            public object value;
            public bool mustSave;

            public setingItem(settingKey _key, object _value, bool isNew)
            {
                key = _key;
                value = _value;
                mustSave = isNew;
            }
        }
        // wartości domyślne
        bool keyboardScreenOn = true;
        /// <summary>
        /// The four properties below return these fields. Each property setter also writes through
        /// Set, so a change reaches the buffer and is saved by the next SaveBuffer. BufforAll
        /// overwrites these fields from the buffer, falling back to true.
        /// </summary>
        bool soundMessage = true;
        bool autoIncrementON = true;
        bool suspendMode = true;

        /// <summary>
        /// Właściwość odpowiada za wysunięcie informacji na ekran
        /// </summary>
        internal bool KeyboardScreenOn { get { return keyboardScreenOn; } set { keyboardScreenOn = value; Set(settingKey.main_KeyboardOn, value); ; } }
        /// <summary>
        /// Właściwość odpowiada za stan komunikatów dźwiękowych
        /// </summary>
        internal bool SounMessage { get { return soundMessage; } set { soundMessage = value; Set(settingKey.main_SoundMessage, value); } }
        /// <summary>
        /// Właściwość odpowiada za stan autoinkrementacji
        /// </summary>
        internal bool AutoIncrementON { get { return autoIncrementON; } set { autoIncrementON = value; Set(settingKey.main_AutoincrementationON, value); } }
        /// <summary>
        /// Właściwość odpowiada za tryb spania urzadzenia
        /// </summary>
        internal bool SuspendMode { get { return suspendMode; } set { suspendMode = value; Set(settingKey.main_SuspendMode, value); } }




        /// <summary>
        /// Does no work. Open must be called before Get, Set or the properties' setters, because
        /// they use the buffer that Open fills.
        /// </summary>
        internal ApplicationSettingClass() { }

        /// <summary>
        /// Resolves filePath in order of priority: first a non-empty customPathToSettingFile, then
        /// a path already set, and otherwise the application folder plus "DATA\" plus the file
        /// name. It then builds the connection string. The password flag is true only on Open's
        /// retry path.
        /// </summary>
        String BuildConnectionString(bool password)
        {
            if (!String.IsNullOrEmpty(customPathToSettingFile))
            {
                filePath = customPathToSettingFile;
            }
            if (filePath == null)
            {
                filePath = Pomocnicze.frameworkWinCE_Extends.GetApplicationPath() + "DATA\\" + filename;
            }

            string s = "Data Source=" + filePath + ";Version=3;" +
 "PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA synchronous = ON;PRAGMA journal_mode = MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
            if (password)
                s += "Password=YOUR_DB_PASSWORD;";
            return s;
        }

        /// <summary>
        /// Returns true once the file is open, its structure is in place and the buffer is loaded.
        /// Any exception, including one from the password retry, is logged and gives false.
        /// </summary>
        internal bool Open()
        {
            try
            {
                bool created = false;
                connection = new SQLiteConnection(BuildConnectionString(false));
                // The existence check has to come before connection.Open, because opening a
                // missing SQLite file creates it. The flag then chooses between CreateStructure
                // for a new file and UpdateIfNeed for an existing one.
                if (!System.IO.File.Exists(filePath)) created = true;
                // Creates the containing folder first, since SQLite creates the file but not
                // missing directories on the way to it.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filePath)))
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filePath));
                try
                {
                    // If opening without a password throws, the connection is disposed and rebuilt
                    // with the password, then ChangePassword is called on it. An exception at this
                    // second attempt falls to the outer catch.
                    connection.Open();
                }
                catch (Exception)
                {
                    connection.Dispose();
                    connection = new SQLiteConnection(BuildConnectionString(true));
                    connection.Open();
                    connection.ChangePassword(String.Empty);
                }
                // Neither result is checked here; BufforAll runs either way, so a failed
                // CreateStructure still leaves Open returning true with whatever the table holds.
                if (created) CreateStructure();
                else UpdateIfNeed();
                // BufforAll creates the dictionary that every Get and Set relies on, so it must
                // run before Open reports success.
                BufforAll();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Metoda buffori wszystkie wartości pobrane z bazy
        /// </summary>
        void BufforAll()
        {
            // A new dictionary is made on each call, so any unsaved Set values are dropped. It is
            // created before the try, so even if the query fails the buffer exists, and Get
            // returns defaults rather than failing.
            bufferList = new Dictionary<settingKey, object>();
            SQLiteDataReader reader = null;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = connection;
                // The column indexes used below depend on the column order from CreateStructure:
                // ID at 0, SET_Key at 1 and SET_Value at 2.
                cmd.CommandText = "SELECT * FROM `"+tableSettings+"`;";
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    try
                    {
                        // Enum.Parse is case-sensitive here, so a stored name must match a
                        // settingKey member exactly. Rows that do not match, such as FileVersion
                        // and ApplicationVersion from CreateStructure, and duplicate keys throw
                        // and are skipped by the empty catch. Enum.Parse also accepts a numeric
                        // text, so a stored key "5" would load as main_KeyboardOn.
                        bufferList.Add((settingKey)Enum.Parse(typeof(settingKey), reader.GetString(1), false), reader[2]);
                    }
                    catch { };
                }

                // A missing sound setting gets bool.TrueString. The bool Get reads it as true
                // because it is not "0", and SaveBuffer writes it out with the rest of the buffer.
                if (!bufferList.ContainsKey(settingKey.main_SoundMessage))
                    bufferList.Add(settingKey.main_SoundMessage, bool.TrueString);


                // Each cached field takes its stored value through the bool Get, where only the
                // exact text "0" is false. A missing key keeps the default true.
                keyboardScreenOn = Get(settingKey.main_KeyboardOn, true);
                soundMessage = Get(settingKey.main_SoundMessage, true);
                suspendMode = Get(settingKey.main_SuspendMode, true);
                autoIncrementON = Get(settingKey.main_AutoincrementationON, true);

            }
            catch (Exception ex)
            {
                // Errors from the query or the cached-field reads are logged here. Rows added
                // before the failure stay in the buffer.
                Logger.WriteError("ApplicationSettingClass.Bufffer:" + ex.Message);
            }

            // Cleanup runs after the try/catch instead of in a finally; every exception inside is
            // caught, so this point is always reached.
            if (reader != null)
            {
                reader.Close();
                reader.Dispose();
                reader = null;
            }
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }


        }


        /// <summary>
        /// Metoda zapisuje bufor do bazy danych
        /// </summary>
        /// <returns>False gdy zapis się nie powiódł i zmiany wycofano</returns>
        public bool SaveBuffer()
        {
            // Before Open has run there is nothing to write, which counts as success. This also
            // lets Dispose be called on an instance that was never opened.
            if (bufferList == null)
                return true;
            // The whole buffer is written inside one transaction, so the table ends up either
            // fully updated or unchanged.
            BeginTransaction();
            try
            {
                // Each entry is deleted by key and then inserted again. A plain INSERT would break
                // the UNIQUE constraint on SET_Key for a key that already exists. Rows whose keys
                // are not in the buffer, such as FileVersion, are left alone. Example:
                // main_KeyboardOn holding "1" leaves exactly one row ('main_KeyboardOn','1').
                foreach (var item in bufferList)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = connection;
                    cmd.CommandText = "DELETE FROM `"+tableSettings+"` WHERE `SET_Key`=@SET_Key";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    cmd.Parameters["@SET_Key"].Value = item.Key.ToString();
                    cmd.ExecuteNonQuery();

                    // The same command is reused: the @SET_Key value set for the DELETE is still
                    // bound, and only @SET_Value is added for the INSERT.
                    cmd.CommandText = "INSERT INTO `"+tableSettings+"` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Value", System.Data.DbType.String);
                    // Values are written through ToString. Strings from Set go in unchanged, and
                    // values loaded from the database go back as their text form.
                    cmd.Parameters["@SET_Value"].Value = item.Value.ToString();
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ApplicationSettingClass.SaveBuffer:" + ex.Message);
                // Any failure undoes every DELETE and INSERT made so far in this call, and false
                // tells the caller the table kept its previous state.
                RollBackTransaction();
                return false;

            }
            // Reached only when every entry was written; BeginTransaction above set the flag, so
            // this commit does run.
            CommitTransaction();
            return true;
        }

        /// <summary>
        /// Creates the settings table with an integer row ID, a unique text key and a text value.
        /// It then inserts two bookkeeping rows, FileVersion and ApplicationVersion, whose names
        /// are not settingKey members, so BufforAll skips them. Errors are logged and give false.
        /// </summary>
        bool CreateStructure()
        {
            try
            {
                // IF NOT EXISTS lets the CREATE pass on an existing table. The inserts that follow
                // would then hit the unique key and throw into the catch.
                string settingsTableStruct = "CREATE TABLE IF NOT EXISTS `"+tableSettings+"` (SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT Unique,SET_Value TEXT);";
                System.Data.Common.DbCommand cmd = new SQLiteCommand(connection);
                cmd.CommandText = settingsTableStruct;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO `" + tableSettings + "` (`SET_Key`,`SET_Value`) VALUES ('FileVersion','" + thisFileVersion + "')";
                cmd.ExecuteNonQuery();
                // The application version comes from the running assembly's version number,
                // converted to text.
                cmd.CommandText = "INSERT INTO `"+tableSettings+"` (`SET_Key`,`SET_Value`) VALUES ('ApplicationVersion','" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "')";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ApplicationSettingClass.CreateStructure:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Written into the FileVersion row only when CreateStructure builds a new file.
        /// </summary>
        const int thisFileVersion = 1;

        /// <summary>
        /// Open calls this for a file that already existed. It returns true and runs no command.
        /// </summary>
        bool UpdateIfNeed()
        {
            return true;
        }
        /// <summary>
        /// Metoda sprawdza czy istnieje kolumna w tablicy
        /// </summary>
        /// <param name="table">Nazwa tablicy</param>
        /// <param name="column">Nazwa kolumny</param>
        /// <returns>zwraca wartość true w przypadku gdy kolumna istnieje</returns>
        public bool columnExists(string table, string column)
        {
            // Holds the connection's lock while the query runs, so another caller locking the same
            // connection waits. Open must have created the connection first.
            lock (connection)
            {
            
                // Reads the CREATE statement stored for the table. The result is true when the
                // column name appears anywhere in that SQL text, as a case-sensitive substring.
                // For example, "Value" matches because "SET_Value" contains it. A table that does
                // not exist returns false.
                SQLiteCommand cmd = new SQLiteCommand("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @Table");
                // The parameter size is set to the table name's length, so the whole name is
                // bound.
                cmd.Parameters.Add("@Table", System.Data.DbType.String, table.Length).Value = table;
                cmd.Connection = connection;
                using (cmd)
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        bool colExists = (r.GetString(0).IndexOf(column) > -1);
                        r.Close();
                        return colExists;
                    }
                    r.Close();
                    return false;
                }
            }
        }


        /// <summary>
        /// Tracks whether this class has an open transaction. Begin does nothing while the flag is
        /// set, and Commit and RollBack do nothing while it is clear, so calls that do not pair up
        /// never issue nested or orphan SQL.
        /// </summary>
        bool transactionIsOn = false;
        /// <summary>
        /// Table name joined into every SQL statement in this class between backticks.
        /// </summary>
        internal const string tableSettings = "Settings";
        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                var cmd = new SQLiteCommand("BEGIN TRANSACTION", connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                transactionIsOn = true;
            }
        }
        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                var cmd = new SQLiteCommand("COMMIT TRANSACTION", connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                transactionIsOn = false;
            }
        }

        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                var cmd = new SQLiteCommand("ROLLBACK TRANSACTION", connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Any open transaction is committed first, because SQLite refuses VACUUM inside a
        /// transaction. A missing connection skips the work, and errors are only logged.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                if (connection != null)
                {
                    CommitTransaction();
                    var cmd = new SQLiteCommand();
                    cmd.CommandText = "VACUUM;";
                    cmd.Connection = connection;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message);
            }
        }

        #region get/set methods

        /// <summary>
        /// Metoda udostepnia wartość buforowanego elementu
        /// </summary>
        /// <param name="key">Nazwa parametru</param>
        /// <returns>Zwraca wartość std.string zachowaną w buforze</returns>
        internal String Get(settingKey key)
        {
            
            // Passes null as the default, so a missing key returns null, which the typed overloads
            // test to choose their own default.
            return Get(key,null);
        }
        /// <summary>
        /// Metoda udostepnia zbuforowane wartości 
        /// </summary>
        /// <param name="key">Klucz za,ierzonego parametru</param>
        /// <param name="value">Wartosc std.string do ewentualnego zaleziwenia</param>
        /// <returns>Zwraca zbuforowaną wartosc tekstową</returns>
        internal String Get(settingKey key, String defaultValue)
        {
            // Needs the buffer made by Open; stored values come back through ToString, whether
            // they were set as strings or loaded as database objects.
            if (bufferList.ContainsKey(key))
                return bufferList[key].ToString();
            return defaultValue;
        }
        internal float Get(settingKey key, float defaultValue)
        {
            // float.Parse with the invariant culture reads the form written by the float Set, for
            // example "0.5". A missing key gives null, which makes Parse throw, and the catch
            // returns the default.
            string v = Get(key);
            try
            {
                return float.Parse(v, CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// A missing key or text that int.Parse rejects, for example "1.5" or one beyond the int
        /// range, returns the default.
        /// </summary>
        internal int Get(settingKey key, int defaultValue)
        {
            string v = Get(key);
            try
            {
                if (v == null)
                    return defaultValue;
                return int.Parse(v);
            }
            catch
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// Only the exact text "0" is false; "1", bool.TrueString and any other stored text are
        /// true. The default is used only when the key is missing.
        /// </summary>
        internal bool Get(settingKey key, bool defaultValue)
        {
            string v = Get(key);
            try
            {
                if (v == null)
                    return defaultValue;
                return v != "0";
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// A missing key or text that Convert.ToDateTime cannot read with the invariant culture
        /// returns the default. The format strings of this class are not used here.
        /// </summary>
        internal DateTime Get(settingKey key, DateTime defaultValue)
        {
            String s = Get(key);
            try
            {
                if (s == null)
                    return defaultValue;
                return Convert.ToDateTime(s, CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Replaces the value for an existing key or adds a new one; nothing reaches the database
        /// until SaveBuffer.
        /// </summary>
        internal void Set(settingKey key, String value)
        {
            if (bufferList.ContainsKey(key))
                bufferList[key] = value.ToString();
            else
                bufferList.Add(key, value.ToString());
        }
        /// <summary>
        /// Writes with the invariant culture so the float Get can read the value back; for example
        /// 0.5f is stored as "0.5".
        /// </summary>
        internal void Set(settingKey key, float value)
        {
            if (bufferList.ContainsKey(key))
                bufferList[key] = value.ToString(CultureInfo.InvariantCulture);
            else
                bufferList.Add(key, value.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Stored as the int's ToString text, which the int Get reads back with int.Parse.
        /// </summary>
        internal void Set(settingKey key, int value)
        {
            if (bufferList.ContainsKey(key))
                bufferList[key] = value.ToString();
            else
                bufferList.Add(key, value.ToString());
        }
        /// <summary>
        /// Booleans are stored as "1" or "0", which the bool Get reads back as true and false.
        /// </summary>
        internal void Set(settingKey key, bool value)
        {
            if (bufferList.ContainsKey(key))
            {
                if (value)
                    bufferList[key] = "1";
                else
                    bufferList[key] = "0";
            }
            else if (value)
                bufferList.Add(key, "1");
            else
                bufferList.Add(key, "0");
        }


        


        #region Ustawienia testów

        /// <summary>
        /// Tworzy opje dla testu
        /// </summary>
        /// <param name="typ">Typ testu</param>
        /// <returns>Obiekt ustawień testu</returns>
        public static defaultSettinTestParameter CreateSpecyficSetting(PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType typ)
        {
            // Returns a new object with built-in defaults for the measurement type. RCD and
            // RCD_AutoKA share the RCD class, IEC gets the class with no fields, and
            // defaultSettinTestParameterIEC_Complete has no case here. Any type without a case
            // returns null, so callers must check before use.
            defaultSettinTestParameter r = null;

            switch (typ)
            {
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.VisualInspection:
                    r = new defaultSettinTestParameterVisualityTest();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Idelta:
                    r = new defaultSettinTestParameterIdelta();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.IEC:
                    r = new defaultSettinTestParameterIEC();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.IPE:
                    r = new defaultSettinTestParameterIPE();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Isub:
                    r = new defaultSettinTestParameterIsub();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.It:
                    r = new defaultSettinTestParameterIt();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.RCD:
                    r = new defaultSettinTestParameterRCD();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.RCD_AutoKA:
                    r = new defaultSettinTestParameterRCD();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.RISO:
                    r = new defaultSettinTestParameterRISO();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.RPE:
                    r = new defaultSettinTestParameterRPE();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.P:
                    r = new defaultSettinTestParameterPower();
                    break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.IClamp:
                    r = new defaultSettinTestParameterIClamp();
                        break;
                case PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.HV:
                    r = new defaultSettinTestParameterHV();
                    break;
            }

            return r;
        }
        /// <summary>
        /// Zwraca zapisane wartości dla danych ustawień domyślnych dla konkretnego ustawienia testu
        /// </summary>
        /// <param name="setting">Ustawienia testu </param>
        /// <returns>ciąg zakodowanego ustawienia</returns>
        public static string SerializeDefaulSettng(defaultSettinTestParameter setting)
        {
            try
            {
                // The call binds to the virtual ToString declared with new on the base class, so
                // it dispatches to the subclass override. A null setting throws, the catch
                // swallows it, and null is returned.
                return setting.ToString();
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Funkcja deserializuje ustawienia testu
        /// </summary>
        /// <param name="settingInXML">Wejsciowy ciąg do analizy</param>
        /// <param name="defaultSetting">obiekt i struktura danych z ustawieniami domyślnymi</param>
        /// <returns>Zwraca sparsowaną inforamcję o domyślnym ustawieniu</returns>
        public static defaultSettinTestParameter DeserializeDefaultSetting(String settingInXML, defaultSettinTestParameter defaultSetting)
        {
            try
            {
                // Parse fills the passed object in place, and that same object is returned. If
                // Parse throws partway, fields read before the failure keep their new values and
                // the rest keep their defaults.
                defaultSetting.Parse(settingInXML);
            }
            catch
            {
            }

            return defaultSetting;
        }


        /// <summary>
        /// Bazowa klasa ustawień domyślnych testu
        /// </summary>
        public class defaultSettinTestParameter
        {
            /// <summary>
            /// Separator sekcji zapisanych ustawień
            /// </summary>
            protected char separatorSekcji = '\u0001';
            /// <summary>
            /// Separator klucza i wartości
            /// </summary>
            protected char separatorKey = '\u0002';

            /// <summary>
            /// Declared with new, so this hides object.ToString instead of overriding it. Only
            /// calls made through a defaultSettinTestParameter-typed reference reach the subclass
            /// text; through an object reference the type name comes back. The base returns an
            /// empty string, and Parse changes nothing.
            /// </summary>
            internal virtual new string ToString()
            {
                return "";
            }
            internal virtual void Parse(string text)
            {
            }
        }


         /// <summary>
        /// Klasa obsługi ustawień domyślnych RPE
        /// </summary>
        public class defaultSettinTestParameterRPE : defaultSettinTestParameter
        {
            /// <summary>
            /// Prąd pomiaru rezystancji
            /// </summary>
            public int I = 1;
            /// <summary>
            /// Dopuszczalna wartość rezystancji
            /// </summary>
            public float limitR = 1.0f;
            /// <summary>
            /// Czas pomiaru
            /// </summary>
            public float time = 5.0f;
            /// <summary>
            /// 1- 2 punktowa pomiarowa rezystancji
            /// 2- 4 punktowa pomiarowa rezystancji
            /// </summary>
            public int metodTest = 1;


            /// <summary>
            /// Writes each field as key, key separator, value and section separator, so the text
            /// always ends with a section separator. Example: the defaults give I, 1, limitR, 1,
            /// time, 5 and metodTest, 1 in that order. time is rounded by the "0" format, so 2.6 is
            /// written as 3.
            /// </summary>
            internal override string ToString()
            {


                StringBuilder r = new StringBuilder();

                r.Append("I" + separatorKey + I + separatorSekcji);
                r.Append("limitR" + separatorKey + limitR.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                r.Append("metodTest" + separatorKey + metodTest + separatorSekcji);


                return r.ToString();
            }
            /// <summary>
            /// Fragments are matched by key, so their order does not matter, unknown keys are
            /// ignored and a key missing from the text leaves its field unchanged. The trailing
            /// empty fragment matches no key, so its missing value is never read. Each value goes
            /// through Pomocnicze.tryParse with the field's initial value as the second argument.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "I")
                        I = Pomocnicze.tryParse.toInt(keyAndValue[1], 1);
                    if (keyAndValue[0] == "limitR")
                        limitR = Pomocnicze.tryParse.toFloat(keyAndValue[1], 1.0f);
                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5.0f);
                    if (keyAndValue[0] == "metodTest")
                        metodTest = Pomocnicze.tryParse.toInt(keyAndValue[1], 1);

                }
            }
        }


        /// <summary>
        /// Domyślne ustawienia testu Idelta
        /// </summary>
        public class defaultSettinTestParameterIdelta : defaultSettinTestParameter
        {

            /// <summary>
            /// Prąd graniczny
            /// </summary>
            public decimal limitI = 0.001m;
            /// <summary>
            /// Czas testu
            /// </summary>
            public float time = 5.0f;
            /// <summary>
            /// Flaga wykorzystania klamry 
            /// </summary>
            public Boolean clamp = false;
            /// <summary>
            /// Flaga zmiany polaryzacji testu
            /// </summary>
            public Boolean changePolarity = true;



            /// <summary>
            /// limitI uses the invariant culture, and booleans are written as bool.ToString text.
            /// The key "ChangePolarity" starts with a capital letter and must keep the same
            /// spelling as Parse uses.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("limitI" + separatorKey + limitI.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                r.Append("clamp" + separatorKey + clamp.ToString() + separatorSekcji);
                r.Append("ChangePolarity" + separatorKey + changePolarity.ToString() + separatorSekcji);

                return r.ToString();
            }
            /// <summary>
            /// Reads the same four keys ToString writes; limitI goes through the decimal helper so
            /// the invariant text such as "0.001" is read back.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "limitI")
                        limitI = Pomocnicze.tryParse.toDecimal(keyAndValue[1], new decimal(0.001f));
                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5.0f);
                    if (keyAndValue[0] == "clamp")
                        clamp = Pomocnicze.tryParse.toBool(keyAndValue[1], false);
                    if (keyAndValue[0] == "ChangePolarity")
                        changePolarity = Pomocnicze.tryParse.toBool(keyAndValue[1], true);
                }
            }
        }


        /// <summary>
        /// Domyślne ustawienia testu RPE+RISO
        /// </summary>
        public class defaultSettinTestParameterIEC : defaultSettinTestParameter
        {            
        }

        /// <summary>
        /// Uiso and mode are constants and are not serialized. Only the five RPE and RISO fields
        /// are written and read back.
        /// </summary>
        public class defaultSettinTestParameterIEC_Complete : defaultSettinTestParameter
        {
            /// <summary>
            /// Napięcie isolacji 
            /// </summary>
            public const int Uiso = 3; // 500 V
            /// <summary>
            /// Tryb pomiaru rezystacji
            /// </summary>
            public const int mode = 1; // Current

            /// <summary>
            /// Prąd pomiaru RPE
            /// </summary>
            public int RPE_In = 1;
            /// <summary>
            /// Czas pomiaru RPE
            /// </summary>
            public float RPE_time = 5.0f;
            /// <summary>
            /// Dopuszczalna wartość rezystancji RPE
            /// </summary>
            public float RPE_Limit = 1.0f;
            /// <summary>
            /// Czas pomiaru RISO
            /// </summary>
            public float RISO_time = 5.0f;
            /// <summary>
            /// Dopuszczalna wartość rezystancji RISO
            /// </summary>
            public float RISO_Limit = 1000000.0f;



            /// <summary>
            /// Times are rounded to whole numbers by the "0" format. Limits use the invariant
            /// culture, so 1000000 is written as "1000000".
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();

                r.Append("RPE_In" + separatorKey + RPE_In.ToString() + separatorSekcji);
                r.Append("RPE_time" + separatorKey + RPE_time.ToString("0") + separatorSekcji);
                r.Append("RPE_Limit" + separatorKey + RPE_Limit.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);

                r.Append("RISO_time" + separatorKey + RISO_time.ToString("0") + separatorSekcji);
                r.Append("RISO_Limit" + separatorKey + RISO_Limit.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);

                return r.ToString();
            }
            /// <summary>
            /// Each prefixed key updates its own field. Keys missing from the text keep their
            /// initial values.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);

                    if (keyAndValue[0] == "RPE_In")
                        RPE_In = Pomocnicze.tryParse.toInt(keyAndValue[1], 1);
                    if (keyAndValue[0] == "RPE_time")
                        RPE_time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5.0f);
                    if (keyAndValue[0] == "RPE_Limit")
                        RPE_Limit = Pomocnicze.tryParse.toFloat(keyAndValue[1], 1.0f);
                    if (keyAndValue[0] == "RISO_time")
                        RISO_time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5.0f);
                    if (keyAndValue[0] == "RISO_Limit")
                        RISO_Limit = Pomocnicze.tryParse.toFloat(keyAndValue[1], 1000000.0f);

                }
            }
        }

        /// <summary>
        /// Domyślne ustawienia testu IPE
        /// </summary>
        public class defaultSettinTestParameterIPE : defaultSettinTestParameter
        {
            /// <summary>
            /// Czas pomairu
            /// </summary>
            public int time = 5;
            /// <summary>
            /// Prąd graniczny
            /// </summary>
            public decimal Limit = 0.001m;
            /// <summary>
            /// Flaga informująca o wykorzystaniu klipsa
            /// </summary>
            public Boolean clamp = false;
            /// <summary>
            /// Flaga zmiany polaryzacji testu
            /// </summary>
            public Boolean changePolarity = true;

            /// <summary>
            /// time is an int here, so the "0" format writes its plain digits. Limit is a decimal
            /// in the invariant culture.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("Limit" + separatorKey + Limit.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                r.Append("clamp" + separatorKey + clamp.ToString() + separatorSekcji);
                r.Append("ChangePolarity" + separatorKey + changePolarity.ToString() + separatorSekcji);


                return r.ToString();
            }
            /// <summary>
            /// time is read back with the int helper, so a fractional value in the text goes to
            /// that helper rather than to a float.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "Limit")
                        Limit = Pomocnicze.tryParse.toDecimal(keyAndValue[1], new decimal(0.001f));
                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toInt(keyAndValue[1], 5);
                    if (keyAndValue[0] == "clamp")
                        clamp = Pomocnicze.tryParse.toBool(keyAndValue[1], false);
                    if (keyAndValue[0] == "ChangePolarity")
                        changePolarity = Pomocnicze.tryParse.toBool(keyAndValue[1], true);
                }
            }
        }

        /// <summary>
        /// Ustawienia domyślne testu Isub
        /// </summary>
        public class defaultSettinTestParameterIsub : defaultSettinTestParameter
        {
            /// <summary>
            /// Czas pomiaru
            /// </summary>
            public float time = 5;
            /// <summary>
            /// Prąd graniczny
            /// </summary>
            public float Limit = 0.001f;

            /// <summary>
            /// Writes time first and Limit second. Parse matches by key, so the order is free.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                r.Append("Limit" + separatorKey + Limit.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);


                return r.ToString();
            }
            /// <summary>
            /// Only Limit and time are recognised; any other fragment is ignored.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "Limit")
                        Limit = Pomocnicze.tryParse.toFloat(keyAndValue[1], 0.001f);
                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5);
                }
            }
        }

        /// <summary>
        /// Domyślna struktura ustawień testu It
        /// </summary>
        public class defaultSettinTestParameterIt : defaultSettinTestParameter
        {
            /// <summary>
            /// Czas pomiaru
            /// </summary>
            public float time = 5;
            /// <summary>
            /// Prąd graniczny
            /// </summary>
            public float Limit = 0.001f;
            /// <summary>
            /// Flaga zmiany polaryzacji w przypadku testu
            /// </summary>
            public Boolean changePolarity = true;

            /// <summary>
            /// Same layout as Isub plus the ChangePolarity flag as bool.ToString text.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                r.Append("Limit" + separatorKey + Limit.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);
                r.Append("ChangePolarity" + separatorKey + changePolarity.ToString() + separatorSekcji);


                return r.ToString();
            }
            /// <summary>
            /// Reads Limit, time and ChangePolarity, keeping the initial values for any key the
            /// text lacks.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "Limit")
                        Limit = Pomocnicze.tryParse.toFloat(keyAndValue[1], 0.001f);
                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5);
                    if (keyAndValue[0] == "ChangePolarity")
                        changePolarity = Pomocnicze.tryParse.toBool(keyAndValue[1], true);
                }
            }
        }

        /// <summary>
        /// Domyślne ustawienia testu P
        /// </summary>
        public class defaultSettinTestParameterPower : defaultSettinTestParameter
        {
            /// <summary>
            /// Czas pomiaru
            /// </summary>
            public float time = 5.0f;
            /// <summary>
            /// Flaga wykrztania  klamry
            /// </summary>
            public Boolean clamp = false;

            /// <summary>
            /// Only time and the clamp flag are written.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                r.Append("clamp" + separatorKey + clamp.ToString() + separatorSekcji);


                return r.ToString();
            }
            /// <summary>
            /// Recognises clamp and time; anything else in the text is skipped.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "clamp")
                        clamp = Pomocnicze.tryParse.toBool(keyAndValue[1], false);
                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5.0f);
                }
            }
        }

        /// <summary>
        /// Domyślne ustawienia testu RCD
        /// </summary>
        public class defaultSettinTestParameterRCD : defaultSettinTestParameter
        {
            /// <summary>
            /// Wartość prądu różnicowego RCD
            /// </summary>
            public int Idn;
            /// <summary>
            /// Ilość faz testu
            /// </summary>
            public int phase;
            /// <summary>
            /// Typ pomiaru RCD
            /// </summary>
            public int fuseTyp;

            /// <summary>
            /// Flaga wykorzystania klamry dla pomiaru czasu rozłączenia 
            /// </summary>
            public Boolean Ia = true;
            /// <summary>
            /// Flaga wykorzystania testu czasu rozłączenia dla prądu różnicowego RCD 0.5
            /// </summary>
            public Boolean tax05 = true;
            /// <summary>
            /// Flaga wykorzystania testu czasu rozłączenia dla prądu różnicowego RCD 1
            /// </summary>
            public Boolean tax1 = true;
            /// <summary>
            /// Flaga wykorzystania testu czasu rozłączenia dla prądu różnicowego RCD 2
            /// </summary>
            public Boolean tax2 = true;
            /// <summary>
            /// Flaga wykorzystania testu czasu rozłączenia dla prądu różnicowego RCD 5
            /// </summary>
            public Boolean tax5 = true;


            /// <summary>
            /// Idn, phase and fuseTyp have no initializers, so they are written as 0 until set. The
            /// five flags are written as bool.ToString text.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("Idn" + separatorKey + Idn.ToString() + separatorSekcji);
                r.Append("phase" + separatorKey + phase.ToString() + separatorSekcji);
                r.Append("fuseTyp" + separatorKey + fuseTyp.ToString() + separatorSekcji);
                r.Append("Ia" + separatorKey + Ia.ToString() + separatorSekcji);
                r.Append("tax05" + separatorKey + tax05.ToString() + separatorSekcji);
                r.Append("tax1" + separatorKey + tax1.ToString() + separatorSekcji);
                r.Append("tax2" + separatorKey + tax2.ToString() + separatorSekcji);
                r.Append("tax5" + separatorKey + tax5.ToString() + separatorSekcji);
                return r.ToString();
            }
            /// <summary>
            /// The int fields use 0 and the flags use true as the second argument to the helper,
            /// which matches their initial values.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "Idn")
                        Idn = Pomocnicze.tryParse.toInt(keyAndValue[1],0);
                    if (keyAndValue[0] == "phase")
                        phase = Pomocnicze.tryParse.toInt(keyAndValue[1], 0);
                    if (keyAndValue[0] == "fuseTyp")
                        fuseTyp = Pomocnicze.tryParse.toInt(keyAndValue[1], 0);

                    if (keyAndValue[0] == "Ia")
                        Ia = Pomocnicze.tryParse.toBool(keyAndValue[1], true);
                    if (keyAndValue[0] == "tax05")
                        tax05 = Pomocnicze.tryParse.toBool(keyAndValue[1], true);
                    if (keyAndValue[0] == "tax1")
                        tax1 = Pomocnicze.tryParse.toBool(keyAndValue[1], true);
                    if (keyAndValue[0] == "tax2")
                        tax2 = Pomocnicze.tryParse.toBool(keyAndValue[1], true);
                    if (keyAndValue[0] == "tax5")
                        tax5 = Pomocnicze.tryParse.toBool(keyAndValue[1], true);


                }
            }
        }
        
        /// <summary>
        /// Domyślne ustawienie testu RISO
        /// </summary>
        public class defaultSettinTestParameterRISO : defaultSettinTestParameter
        {
            /// <summary>
            /// Napięcie isolacji 
            /// </summary>
            public int Uiso = 1;// 500 V
            /// <summary>
            /// Tryb pomiaru rezystacji
            /// </summary>
            public int mode = 4; // Auto

            /// <summary>
            /// Czas pomiaru
            /// </summary>
            public float time = 5.0f;
            /// <summary>
            /// Dopuszczalna wartość rezystancji RISO
            /// </summary>
            public float limit = 1000000.0f;


            /// <summary>
            /// Uiso and mode are written as integer codes, time is rounded by the "0" format, and
            /// limit uses the invariant culture.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("Uiso" + separatorKey + Uiso.ToString() + separatorSekcji);
                r.Append("mode" + separatorKey + mode.ToString() + separatorSekcji);
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                r.Append("limit" + separatorKey + limit.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);
                return r.ToString();
            }
            /// <summary>
            /// Reads the four keys written by ToString; unknown fragments are ignored.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "Uiso")
                        Uiso = Pomocnicze.tryParse.toInt(keyAndValue[1], 1);
                    if (keyAndValue[0] == "mode")
                        mode = Pomocnicze.tryParse.toInt(keyAndValue[1], 4);
                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5.0f);
                    if (keyAndValue[0] == "limit")
                        limit = Pomocnicze.tryParse.toFloat(keyAndValue[1], 1000000.0f);


                }
            }
        }

        /// <summary>
        /// domyślna struktura testu HV
        /// </summary>
        public class defaultSettinTestParameterHV : defaultSettinTestParameter
        {
            /// <summary>
            /// Napięcie testu
            /// </summary>
            public int U =1 ; 
            /// <summary>
            /// Prąd graniczny testu
            /// </summary>
            public decimal limitI = 0.001m;
            /// <summary>
            /// Czas pomiaru
            /// </summary>
            public float time = 5.0f;
            /// <summary>
            /// U is written as an integer, limitI as invariant decimal text and time rounded to
            /// whole units.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("U" + separatorKey + U.ToString() + separatorSekcji);
                r.Append("limitI" + separatorKey + limitI.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                return r.ToString();
            }
            /// <summary>
            /// U, limitI and time are matched by key, and limitI goes through the decimal helper.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);
                    if (keyAndValue[0] == "U")
                        U = Pomocnicze.tryParse.toInt(keyAndValue[1], 1);
                    if (keyAndValue[0] == "limitI")
                        limitI = Pomocnicze.tryParse.toDecimal(keyAndValue[1], new decimal(0.001f));
                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5.0f);
                }
            }
        }

         /// <summary>
         /// Definicja obsługi testu Ipe Clamp
         /// </summary>
        public class defaultSettinTestParameterIClamp : defaultSettinTestParameter
        {
            /// <summary>
            /// Czas trwani atestu
            /// </summary>
            public float time = 5.0f;

            /// <summary>
            /// Zakres pomiarowy IClamp
            /// </summary>
            public IClampRange range = IClampRange.Low;
            /// <summary>
            /// Dopuszczalna wartość prądu
            /// </summary>
            public float limit = 1e-3f;

            /// <summary>
            /// The range is written as its integer value, so Low is stored as "0" and High as "1".
            /// </summary>
            internal override string ToString()
            {
                StringBuilder r = new StringBuilder();
                r.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                r.Append("limit" + separatorKey + limit.ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);
                r.Append("range" + separatorKey + ((int)range).ToString(System.Globalization.CultureInfo.InvariantCulture) + separatorSekcji);
                return r.ToString();
            }
            /// <summary>
            /// The range integer is cast to IClampRange without a range check, so a stored "7"
            /// gives an enum value with no named member, which ConvertFromIClampRangeToString turns
            /// into an empty string.
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                foreach (String fragment in text.Split(separatorSekcji))
                {
                    String[] keyAndValue = fragment.Split(separatorKey);

                    if (keyAndValue[0] == "time")
                        time = Pomocnicze.tryParse.toFloat(keyAndValue[1], 5);
                    if (keyAndValue[0] == "range")
                        range = (IClampRange)Pomocnicze.tryParse.toInt(keyAndValue[1], 0);
                    if (keyAndValue[0] == "limit")
                        limit = Pomocnicze.tryParse.toFloat(keyAndValue[1], 0.001f);


                }
            }
        }


        /// <summary>
        /// Uses exact float equality: only 0.2f, 10 and 25 map to fixed currents, and every other
        /// value, for example the RPE default of 1, gives Auto.
        /// </summary>
        public static PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent ConvertToRPECurrent(float RPEIn)
        {
            if (RPEIn == 0.2f) return PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.Current200mA;
            if (RPEIn == 10.0f) return PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.Current10A;
            if (RPEIn == 25.0f) return PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.Current25A;
            return PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.Auto;
        }
        /// <summary>
        /// Only 100, 250 and 500 match exactly. Any other number, 1000 included, gives _1000V.
        /// </summary>
        public static PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage ConvertToRISOVoltage(float Uiso)
        {
            if (Uiso == 100.0f) return PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage._100V;
            if (Uiso == 250.0f) return PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage._250V;
            if (Uiso == 500.0f) return PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage._500V;
            return PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage._1000V;
        }
        /// <summary>
        /// Auto and any other value give NaN. Since every comparison with NaN is false, passing
        /// that NaN back to ConvertToRPECurrent returns Auto, so the pair round-trips.
        /// </summary>
        public static float ConvertFromRPECurrent(PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent RPEIn)
        {
            if (RPEIn == PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.Current200mA) return 0.2f;
            if (RPEIn == PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.Current10A) return 10;
            if (RPEIn == PATDataLink.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.Current25A) return 25;
            return float.NaN;
        }
        /// <summary>
        /// _1000V and any unmatched value give NaN. ConvertToRISOVoltage turns NaN back into
        /// _1000V, so that value also round-trips.
        /// </summary>
        public static float ConvertFromRISOMode(PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage Uiso)
        {
            if (Uiso == PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage._100V) return 100.0f;
            if (Uiso == PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage._250V) return 250;
            if (Uiso == PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage._500V) return 500;
            return float.NaN;
        }
        /// <summary>
        /// _500 and any unmatched value give NaN, which ConvertToHVMode maps back to _500.
        /// </summary>
        public static float ConvertFromHVMode(PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode HVUn)
        {
            if (HVUn == PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode._1500) return 1500.0f;
            if (HVUn == PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode._3000) return 3000;
            return float.NaN;
        }
        /// <summary>
        /// Exact matches on 1500 and 3000 only; every other number, NaN included, gives _500.
        /// </summary>
        public static PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode ConvertToHVMode(float HVUn)
        {
            if (HVUn == 1500) return PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode._1500;
            if (HVUn == 3000) return PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode._3000;
            return PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode._500;
        }
        /// <summary>
        /// Gives the display text for each named range and an empty string for any other value.
        /// </summary>
        public static String ConvertFromIClampRangeToString(IClampRange range)
        {
            switch (range)
            {
                case IClampRange.Low: return "0mA ÷ 100mA";
                case IClampRange.High: return "0.1A ÷ 24.9A";
            }
            return "";
        }
        
        /// <summary>
        /// Obiekt skłądujący informacje o domyślnych ustawieniach Dotyczący testu 1:1
        /// </summary>
        public class defaultSettinTestParameterVisualityTest: defaultSettinTestParameter
        {
            /// <summary>
            /// Lista zaznaczonych opcji testu
            /// </summary>
            public String[] items;
            /// <summary>
            /// Each non-empty item is followed by the key separator, and no section separator is
            /// used. Example: items "A", "" and "B" give A, separator, B, separator. Empty entries
            /// are dropped, and the text ends with a separator.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                if (items != null)
                for (int i = 0; i < items.Length; i++)
                    if (!String.IsNullOrEmpty(items[i]))
                        sb.Append(items[i]+separatorKey);
                return sb.ToString();
            }
            /// <summary>
            /// Empty text leaves items as they are. Otherwise the old array is cleared in place,
            /// which also blanks it for any code still holding that reference, and is then
            /// replaced. Because of the trailing separator the new array ends with an empty string,
            /// so "A", "B" comes back as "A", "B", "".
            /// </summary>
            internal override void  Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                    return;
                if (items != null)
                    Array.Clear(items, 0, items.Length);
                items = text.Split(separatorKey);
                

            }

        }


        /// <summary>
        /// Klucze wartości przechowywanych w bazie danych
        /// </summary>
        public enum settingKey
        {
            /// <summary>
            /// SaveBuffer stores keys by member name and BufforAll parses names, so renaming a
            /// member leaves its stored row unread. The numbers are not written to the table.
            /// </summary>
            MAIN_Lang =1,
            main_UnNetwork =2,
            main_ShowVoltageWorning =3,
            main_ShowTestedDeviceOffWorning =4,
            main_KeyboardOn =5,
            main_use106Un =6,
            main_ContinueAutoTest =7,
            main_userLogin =8,
            main_PIN =9,
            main_MeterSN =10,
            main_InterfaceVersionSetting =11,

            //printer
            main_Printer_Use =12,
            main_Printer_AutoPrint =13,
            main_Printer_Logo =14,
            main_Printer_CustomLogo =15,
            main_Printer_LabelType =16,
            main_Printer_AutoDeviceLabel =17,
            main_Printer_AutoBigRCD =18,
            main_Printer_AutoIEC =19,
            main_Printer_LeftLine =20,
            main_Printer_RightLine =21,
            main_Printer_LeftRightLine =22,
            main_Printer_CloseWindowAfterPrinting =23,

            main_WorningNoSaveTestResults =24,
            main_AcceptLNSwapOnIEC =25,
            main_LoggerOn =26,

            main_SoundMessage = 27,
            main_SuspendMode = 28,
            main_WiFi_ON = 29,
            main_AutoincrementationON=30,

            main_SaveLead=31,
            main_FlashAir_ON=32,
            main_FlashAir_SSID = 33,
            main_FlashAir_Password = 34,
            main_FlashAir_Directory = 35,

            //szczegóły dotyczące wykorzystywanych testów
            test_VisualInspection_Detail = 36,// lista zaznaczonych elementów w teście visualtest

            testDefaultSetting_RPE = 37,
            testDefaultSetting_Idelta = 38,
            testDefaultSetting_IEC = 39,
            testDefaultSetting_IEC_Complete = 40,
            testDefaultSetting_IPE = 41,
            testDefaultSetting_Isub = 42,
            testDefaultSetting_It = 43,
            testDefaultSetting_Power = 44,
            testDefaultSetting_IClamp = 45,
            testDefaultSetting_RCD = 46,
            testDefaultSetting_RCDIEC = 47,
            testDefaultSetting_RISO = 48,
            testDefaultSetting_HV = 49,
            testDefaultSetting_VisualTest = 50,
            deviceEdit_defaultRetest = 51,
            adminSetting_NormTag = 52,

            //aktualnizacja 2.2.6
            WebSerwis_Enable = 53,
            WebSerwis_Adres = 54,
            WebSerwis_LastURL = 55,

        }

        #endregion

        #endregion

        /// <summary>
        /// Saves the buffer, then vacuums, which first commits any open transaction, and only then
        /// closes the connection. On an instance that was never opened, both the save and the
        /// vacuum do nothing.
        /// </summary>
        public void Dispose()
        {
            SaveBuffer();
            Defragmentacja();
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            // Forces a full garbage collection once the connection has been released.
            GC.Collect();
        }
    }
}
