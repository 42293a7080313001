using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;


namespace PAT815.ApplicationData
{
    /// <summary>
    /// Klasa służąca do przechowywana informacji o konfiguracji systemu 
    /// </summary>
    public class MeterSettingClass : System.IDisposable
    {
        /// <summary>
        /// Lista kluczy służących do identyfikacji przechowywanych danych
        /// </summary>
        public enum settingKey
        {
            /// <summary>
            /// Keys are stored as their names in SET_Key and parsed back by name. A renamed or
            /// removed member makes its stored rows unreadable. Those rows are dropped on load and
            /// then lost at the next SaveBuffer. The numeric values are never stored.
            /// </summary>
            NAN = 0,


            editDeviceControl_descriptionHide,
            editDeviceControl_description1Hide,
            editDeviceControl_description2Hide,
            editDeviceControl_description3Hide,

            editDeviceControl_descriptionName,
            editDeviceControl_description1Name,
            editDeviceControl_description2Name,
            editDeviceControl_description3Name,

            Developer_WiFi_OFF,
        };

        /// <summary>
        /// Uchwyt połączenia do bazy danych
        /// </summary>
        SQLiteConnection connection;

        /// <summary>
        /// Nazwa tabeli opisujacej ustawienia
        /// </summary>
        const string tableSettings = "Settings";

        /// <summary>
        /// Nazwa pliku konfiguracyjnego
        /// </summary>
        public string FileName { get { return filename; } }
        /// <summary>
        /// Only a starting value; the constructor always replaces it.
        /// </summary>
        string filename = @"\Storage Card\mainInterface\meterConfiguration.sqlite";


        /// <summary>
        /// Lista ustawień na poziomie oprogramowania
        /// </summary>
        private Dictionary<settingKey, object> bufferList = new Dictionary<settingKey, object>();

        internal MeterSettingClass(string _fileName)
        {
            filename = _fileName;
        }

        /// <summary>
        /// Funkcja buduje łańcuch połączenia do bazy SQLite
        /// </summary>
        /// <param name="password">Hasło szyfrujące bazę danych</param>
        /// <returns>Łańcuch połączenia bazy danych</returns>
        string BuildConnectionString(bool password)
        {
            string conn = "Data Source=" + filename + @";Version=3;" +
                "PRAGMA count_changes=OFF;" +
                "PRAGMA temp_store=MEMORY;" +
                "PRAGMA synchronous = ON;" +
                "PRAGMA journal_mode = MEMORY;" +
                "Mode = Read Only;" +
                "PRAGMA encoding = \"UTF-8\";" +
                "PRAGMA locking_mode = EXCLUSIVE;"
                ;
            if (password) conn += "Password=DB_PASSWORD_PLACEHOLDER;";
            return conn;
        }

        /// <summary>
        /// Rozpoczyna połączenie do bazy danych
        /// </summary>
        /// <returns>True gdy sukces</returns>
        internal bool Open()
        {
            try
            {
                connection = new SQLiteConnection(BuildConnectionString(false));

                try
                {
                    connection.Open();
                }
                catch (System.Exception)
                {//downgrade bazy danych do wersji nie szyfrowanej
                    connection.Dispose();
                    connection = new SQLiteConnection(BuildConnectionString(true));
                    connection.Open();
                    connection.ChangePassword(string.Empty);
                }

                // Creating the table first stops the SELECT from failing on a new, empty file.
                CreateStructure();

                BufforAll();
                connection.Close();
                connection.Dispose();
                connection = null;
                return true;
            }
            catch (System.Exception e)
            {
                Logger.WriteError(e.Message);
            };
            return false;
        }

        /// <summary>
        ///  Tworzy strukturę bazy danych
        /// </summary>
        bool CreateStructure()
        {
            try
            {
                
                string table1 = "CREATE TABLE IF NOT EXISTS `" + tableSettings + "` (" +
                  "SETk_1_ID INTEGER PRIMARY KEY," +
                  "SET_Key TEXT," +
                  "SET_Value TEXT);";


                IDbCommand query = new SQLiteCommand(connection);
                query.CommandText = table1;
                query.ExecuteNonQuery();
                query.Dispose();


                return true;
            }
            catch (System.Exception e)
            { Logger.WriteError("ApplicationSettingClass.CreateStructure:" + e.Message); };
            return false;
        }

        /// <summary>
        /// Pobiera wszystkie opisy z bazy danych do bufora programu
        /// </summary>
        private void BufforAll()
        {
            // The buffer is replaced, not merged, so Set calls made before Open are discarded.
            bufferList = new Dictionary<settingKey, object>();
            SQLiteDataReader reader = null;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = connection;
                cmd.CommandText = "SELECT * FROM `" + tableSettings + "`;";
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    try
                    {
                        // Column 1 is SET_Key and column 2 is SET_Value. Key names must match a
                        // member exactly, including case. An unknown name, or a second row with a
                        // key already loaded, throws, and that row is skipped. For duplicate keys
                        // the first row wins.
                        bufferList.Add((settingKey)System.Enum.Parse(typeof(settingKey), reader.GetString(1), false), reader[2]);
                    }
                    catch
                    {


                    }
                };
            }
            catch (System.Exception e)
            { Logger.WriteError("ApplicationSettingClass.Bufffer:" + e.Message); }
            //Sprzątanie ...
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
        /// Sprawdza czy istnieje konfiguracja urządzenia
        /// </summary>
        public bool FileConfigurationExists
        {
            get
            {
                return System.IO.File.Exists(filename);
            }
        }


        /// <summary>
        /// Zapisuje zmiany w buforze do bazydanych
        /// </summary>
        /// <returns>False gdy zapis się nie powiódł (tabela zostaje bez zmian)</returns>
        public bool SaveBuffer()
        {
            // An empty buffer deletes the whole file instead of writing an empty table.
            // FileConfigurationExists then reports false.
            if (bufferList == null || bufferList.Count == 0)
            {
                //usuwanie pliku
                if (System.IO.File.Exists(filename))
                    System.IO.File.Delete(filename);
                return true;
            }

            connection = new SQLiteConnection(BuildConnectionString(false));

            try
            {
                connection.Open();
            }
            catch (System.Exception)
            {//downgrade bazy danych do wersji nie szyfrowanej
                connection.Dispose();
                connection = new SQLiteConnection(BuildConnectionString(true));
                connection.Open();
                connection.ChangePassword(string.Empty);
            }

            CreateStructure();

            bool saved = true;
            // The delete and every insert share one transaction. Any failure rolls back and leaves
            // the previous rows in place.
            SQLiteTransaction transaction = connection.BeginTransaction();
            SQLiteCommand command = new SQLiteCommand();
            try
            {
                command.Connection = connection;


                command.CommandText = "DELETE FROM `" + tableSettings + "`";
                command.ExecuteNonQuery();
                foreach (var itm in bufferList)
                {
                    // The key text comes from the enum name, so only the value needs a parameter.
                    command.CommandText = "INSERT INTO `" + tableSettings + "` (`SET_Key`,`SET_Value`) VALUES ('" + itm.Key.ToString() + "',@SET_Value)";
                    command.Parameters.Clear();
                    command.Parameters.Add("@SET_Value", System.Data.DbType.String);
                    command.Parameters["@SET_Value"].Value = itm.Value.ToString();
                    command.ExecuteNonQuery();
                };
                transaction.Commit();
            }
            catch (System.Exception e)
            {
                Logger.WriteError("MeterSettingClass.SaveBuffer:" + e.Message);
                transaction.Rollback();
                saved = false;
            }
            command.Dispose();
            command = null;
            transaction.Dispose();
            connection.Close();
            connection.Dispose();
            connection = null;
            return saved;
        }


        /// <summary>
        /// Czyści bufor danych
        /// </summary>
        public void ClearBuffer()
        {
            if (bufferList != null) bufferList.Clear();
        }

        #region GET

        /// <summary>
        /// Odczytuje wartość i zwraca jako string
        /// </summary>
        /// <param name="key">Klucz odczytywania wartości</param>
        /// <returns>Odczytana wartość</returns>
        internal string Get(settingKey key)
        {
            return Get(key, null);
        }
        /// <summary>
        /// Odczytuje wartość i zwraca jako string
        /// </summary>
        /// <param name="key">Klucz odczytywania wartości</param>
        /// <param name="defaultValue">Domyślna wartość gdy klucz nie istnieje w pamięci</param>
        /// <returns>Odczytana wartość</returns>
        internal string Get(settingKey key, string defaultValue)
        {
            // The one-argument overload passes null, so a missing key returns null.
            if (bufferList.ContainsKey(key))
                return bufferList[key].ToString();
            return defaultValue;
        }


        /// <summary>
        /// Odczytuje wartość i zwraca jako liczbę typu float
        /// </summary>
        /// <param name="key">Klucz odczytywania wartości</param>
        /// <param name="defaultValue">Wartość domyślna w gdy wartość dla podanego klucza nie istnieje</param>
        /// <returns>Odczytana wartość</returns>
        internal float Get(settingKey key, float defaultValue)
        {
            // A missing key gives null, Parse throws, and the default is returned. The invariant
            // culture matches Set(float), so "2.5" reads back the same on any device locale.
            string tmp = Get(key);
            try
            {
                return System.Single.Parse(tmp, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Odczytuje wartość i zwraca jako liczbę typu int
        /// </summary>
        /// <param name="key">Klucz odczytywania wartości</param>
        /// <param name="defaultValue">Wartość domyślna w gdy wartość dla podanego klucza nie istnieje</param>
        /// <returns>Odczytana wartość</returns>
        internal int Get(settingKey key, int defaultValue)
        {
            string tmp = Get(key);
            try
            {
                if (tmp == null)
                    return defaultValue;
                return System.Int32.Parse(tmp);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Odczytuje wartość i zwraca jako liczbę  typu bool
        /// </summary>
        /// <param name="key">Klucz odczytywania wartości</param>
        /// <param name="defaultValue">Wartość domyślna w gdy wartość dla podanego klucza nie istnieje</param>
        /// <returns>Odczytana wartość</returns>
        internal bool Get(settingKey key, bool defaultValue)
        {
            string tmp = Get(key);
            try
            {
                if (tmp == null)
                    return defaultValue;
                // Only the exact text "True" gives true, which is what Set(bool) writes. Any other
                // stored text, even "true", gives false rather than the default.
                return tmp == bool.TrueString ? true : false;
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Odczytuje wartość i zwraca jako datę
        /// </summary>
        /// <param name="key">Klucz odczytywania wartości</param>
        /// <param name="defaultValue">Wartość domyślna w gdy wartość dla podanego klucza nie istnieje</param>
        /// <returns>Odczytana wartość</returns>
        internal System.DateTime Get(settingKey key, System.DateTime defaultValue)
        {
            string tmp = Get(key);
            try
            {
                if (tmp == null)
                    return defaultValue;
                // Uses the same invariant culture as Set(DateTime), so the text written there
                // parses back here.
                return System.Convert.ToDateTime(tmp, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }


        #endregion

        #region SET

        /// <summary>
        /// Ustawia wartość string w buforze dla podanego klucza
        /// </summary>
        /// <param name="key">Klucz zapisu wartości</param>
        /// <param name="value">Nowa wartość</param>
        internal void Set(settingKey key, string value)
        {
            // The value must not be null, because ToString is called on it.
            if (bufferList.ContainsKey(key))
                bufferList[key] = value.ToString();
            else
                bufferList.Add(key, value.ToString());
        }

        /// <summary>
        /// Ustawia wartość float w buforze dla podanego klucza
        /// </summary>
        /// <param name="key">Klucz zapisu wartości</param>
        /// <param name="value">Nowa wartość</param>
        internal void Set(settingKey key, float value)
        {
            // The invariant culture always writes '.' as the decimal mark. For example 2.5f is
            // stored as "2.5".
            if (bufferList.ContainsKey(key))
                bufferList[key] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            else
                bufferList.Add(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Ustawia wartość int w buforze dla podanego klucza
        /// </summary>
        /// <param name="key">Klucz zapisu wartości</param>
        /// <param name="value">Nowa wartość</param>
        internal void Set(settingKey key, int value)
        {
            if (bufferList.ContainsKey(key))
                bufferList[key] = value.ToString();
            else
                bufferList.Add(key, value.ToString());
        }

        /// <summary>
        /// Ustawia wartość bool w buforze dla podanego klucza
        /// </summary>
        /// <param name="key">Klucz zapisu wartości</param>
        /// <param name="value">Nowa wartość</param>
        internal void Set(settingKey key, bool value)
        {
            if (bufferList.ContainsKey(key))
                bufferList[key] = value.ToString();
            else
                bufferList.Add(key, value.ToString());
        }

        /// <summary>
        /// Ustawia wartość daty w buforze dla podanego klucza
        /// </summary>
        /// <param name="key">Klucz zapisu wartości</param>
        /// <param name="value">Nowa wartość</param>
        internal void Set(settingKey key, System.DateTime value)
        {
            if (bufferList.ContainsKey(key))
                bufferList[key] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            else
                bufferList.Add(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// Zwalnia zasoby obiektu i zamyka wszystkie połączenia z bazją danych
        /// </summary>
        public void Dispose()
        {
            // Unsaved changes are discarded here. After Dispose the buffer is null, so Get and Set
            // throw.
            if (bufferList != null)
            {
                bufferList.Clear();
                bufferList = null;
            }

            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            System.GC.Collect();

        }

        #endregion

    }
}
