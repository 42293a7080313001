/*
 * Edits two kinds of database file inside one control. OpenFile looks only at the file name: for
 * settings.db it fills a key/value grid with every settingKey, and for dictionary.db it binds a
 * grid to the entries of the chosen dictionary type and language. Each tab page is hidden until
 * its file has been opened. Dictionary edits are passed to the DictionaryClass through the add,
 * change and delete buttons, and each edit reloads the grid. The owner then reads
 * CurrentElementSettings and CurrentElementDictionary. These write the grid values back, set
 * Overwrite, and return null for a file that was never opened.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Structures;
using PAT815.ApplicationData;

namespace PATConfigurator.MeterSetting
{
    /// <summary>
    /// Edycja ustawień miernika (settings.db) i słowników (dictionary.db)
    /// </summary>
    internal class meterSetingControl : mainFormChildrenControl
    {
        /// <summary>
        /// Each entry is the one handed to OpenFile, and the matching getter returns it again with
        /// Overwrite set.
        /// </summary>
        private FilesStructure _settingsElement;
        private FilesStructure _dictionaryElement;
        /// <summary>
        /// These stay null until the matching file is opened. The getters, page visibility,
        /// LoadDictionary and the button handlers all test them for null.
        /// </summary>
        private ApplicationSettingClass _settings;
        private DictionaryClass _dictionary;

        public meterSetingControl()
        {
            InitializeComponent();
            // This block is skipped in the designer, so the static language object, the palette
            // lookup and the combo filling only run in a real program.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                pat8xxConfigurator.lang.WczytajAutoDlaKontenera(this.Controls, false, "meterSetingControl");
                tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                columnKey.HeaderText = pat8xxConfigurator.lang.ReadString("meterSetingControl", "columnKey", "columnKey");
                columnValue.HeaderText = pat8xxConfigurator.lang.ReadString("meterSetingControl", "columnValue", "columnValue");
                // Assigning DataSource and SelectedIndex here raises
                // comboBoxDictionary_SelectedIndexChanged. LoadDictionary returns at once each
                // time, because no dictionary is open yet.
                comboBoxDictionaryType.DataSource = Enum.GetValues(typeof(DictionaryClass.DictionaryType));
                comboBoxLang.Items.AddRange(pat8xxConfigurator.subportedLang);
                comboBoxLang.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Tryb serwisowy ustawiany przez konfigurator
        /// </summary>
        internal bool ServiceMode { get; set; }

        /// <summary>
        /// Otwiera plik settings.db lub dictionary.db
        /// </summary>
        internal void OpenFile(FilesStructure currentElement)
        {
            // The match uses the lowercased file name alone, so the folder does not matter. Any
            // other name leaves both fields unchanged and only refreshes page visibility.
            string fileName = Path.GetFileName(currentElement.FileInformation.Path).ToLower();
            if (fileName == "settings.db")
            {
                _settingsElement = currentElement;
                _settings = new ApplicationSettingClass();
                _settings.customPathToSettingFile = currentElement.FileInformation.Path;
                // Rows are added only when Open returns true. A failed open still leaves _settings
                // non-null, so the page is shown empty and the getter still calls SaveBuffer.
                if (_settings.Open())
                {
                    // Column 0 holds the enum key itself, which the getter casts back, and column
                    // 1 holds the value read by Get.
                    foreach (ApplicationSettingClass.settingKey key in Enum.GetValues(typeof(ApplicationSettingClass.settingKey)))
                        dataGridViewSettings.Rows.Add(key, _settings.Get(key));
                }
            }
            else if (fileName == "dictionary.db")
            {
                _dictionaryElement = currentElement;
                _dictionary = new DictionaryClass();
                _dictionary.customPathToSettingFile = currentElement.FileInformation.Path;
                if (_dictionary.Open())
                    LoadDictionary();
            }
            pageSettingValues.Visible = _settings != null;
            pageDictionary.Visible = _dictionary != null;
        }

        /// <summary>
        /// Zapisuje ustawienia i zwraca plik settings.db; null gdy nie był otwarty
        /// </summary>
        public FilesStructure CurrentElementSettings
        {
            get
            {
                if (_settings == null)
                    return null;
                // EndEdit commits a cell that is still being edited, so its text is included in
                // the loop below.
                dataGridViewSettings.EndEdit();
                foreach (DataGridViewRow row in dataGridViewSettings.Rows)
                {
                    // A cell whose value is null is skipped, and Set is not called for that key.
                    if (row.Cells[1].Value != null)
                        _settings.Set((ApplicationSettingClass.settingKey)row.Cells[0].Value, row.Cells[1].Value.ToString());
                }
                // Overwrite takes whatever SaveBuffer returns, so a failed save reaches the caller
                // as Overwrite false.
                _settingsElement.Overwrite = _settings.SaveBuffer();
                return _settingsElement;
            }
        }

        /// <summary>
        /// Zwraca plik dictionary.db; null gdy nie był otwarty
        /// </summary>
        public FilesStructure CurrentElementDictionary
        {
            get
            {
                if (_dictionary == null)
                    return null;
                // Overwrite is set to true whenever the dictionary was opened, whether or not any
                // entry changed.
                _dictionaryElement.Overwrite = true;
                return _dictionaryElement;
            }
        }

        private DictionaryClass.DictionaryType SelectedType
        {
            get { return (DictionaryClass.DictionaryType)comboBoxDictionaryType.SelectedItem; }
        }

        private string SelectedLang
        {
            get { return (string)comboBoxLang.SelectedItem; }
        }

        /// <summary>
        /// Returns -1 when no row is current, and the change and delete handlers treat that as
        /// nothing selected. Otherwise it reads DICk_1_ID from the bound DataRowView, so that
        /// column must exist in the table LoadDictionary binds.
        /// </summary>
        private long SelectedID
        {
            get
            {
                if (dataGridViewDictionary.CurrentRow == null)
                    return -1;
                return Convert.ToInt64(((DataRowView)dataGridViewDictionary.CurrentRow.DataBoundItem)["DICk_1_ID"]);
            }
        }

        private void LoadDictionary()
        {
            // Returns without loading until a dictionary is open and both combos have a selection.
            // This also covers the events raised during construction.
            if (_dictionary == null || comboBoxDictionaryType.SelectedItem == null || comboBoxLang.SelectedItem == null)
                return;
            dataGridViewDictionary.DataSource = _dictionary.LoadDictionary(SelectedType, SelectedLang);
            // Every column except DIC_Value is hidden. The id column stays in the bound rows, so
            // SelectedID can still read it.
            foreach (DataGridViewColumn column in dataGridViewDictionary.Columns)
                column.Visible = column.Name == "DIC_Value";
        }

        private void comboBoxDictionary_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDictionary();
        }

        private void dataGridViewDictionary_CurrentCellChanged(object sender, EventArgs e)
        {
            // The is check skips a row that is not bound to a DataRowView. Otherwise the selected
            // entry's text is copied into textBoxEntry for editing.
            if (dataGridViewDictionary.CurrentRow != null && dataGridViewDictionary.CurrentRow.DataBoundItem is DataRowView)
                textBoxEntry.Text = ((DataRowView)dataGridViewDictionary.CurrentRow.DataBoundItem)["DIC_Value"].ToString();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The text is trimmed both for the empty check and for storing, so text that is blank
            // or only spaces adds nothing.
            if (_dictionary != null && textBoxEntry.Text.Trim().Length > 0)
            {
                _dictionary.AddToDictionary(SelectedType, SelectedLang, textBoxEntry.Text.Trim());
                LoadDictionary();
            }
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            // A change needs a selected row and non-blank trimmed text, and the grid is reloaded
            // afterwards so it shows the stored value.
            if (_dictionary != null && SelectedID >= 0 && textBoxEntry.Text.Trim().Length > 0)
            {
                _dictionary.UpdateDictionary(SelectedType, SelectedLang, SelectedID, textBoxEntry.Text.Trim());
                LoadDictionary();
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (_dictionary != null && SelectedID >= 0)
            {
                _dictionary.DeleteDictionary(SelectedType, SelectedLang, SelectedID);
                LoadDictionary();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the two database objects are disposed and nulled here, so the getters
                // return null after disposal.
                if (_settings != null) { _settings.Dispose(); _settings = null; }
                if (_dictionary != null) { _dictionary.Dispose(); _dictionary = null; }
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// The dictionary grid is read-only with single whole-row selection, so edits pass only
        /// through textBoxEntry and the three buttons. Both combos share one SelectedIndexChanged
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageSettingValues = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.dataGridViewSettings = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.columnKey = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.columnValue = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.pageDictionary = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDictionaryType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxDictionaryType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelLang = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxLang = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.dataGridViewDictionary = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.textBoxEntry = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonChange = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDictionary)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageSettingValues,
            this.pageDictionary});
            // 
            // pageSettingValues
            // 
            this.pageSettingValues.Controls.Add(this.dataGridViewSettings);
            this.pageSettingValues.Name = "pageSettingValues";
            this.pageSettingValues.Text = "pageSettingValues";
            // 
            // dataGridViewSettings
            // 
            this.dataGridViewSettings.AllowUserToAddRows = false;
            this.dataGridViewSettings.AllowUserToDeleteRows = false;
            this.dataGridViewSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnKey,
            this.columnValue});
            this.dataGridViewSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSettings.Name = "dataGridViewSettings";
            this.dataGridViewSettings.RowHeadersVisible = false;
            // 
            // columnKey, columnValue
            // 
            this.columnKey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.columnKey.Name = "columnKey";
            this.columnKey.ReadOnly = true;
            this.columnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnValue.Name = "columnValue";
            // 
            // pageDictionary
            // 
            this.pageDictionary.Controls.Add(this.tableLayoutPanel1);
            this.pageDictionary.Name = "pageDictionary";
            this.pageDictionary.Text = "pageDictionary";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelDictionaryType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDictionaryType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelLang, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxLang, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewDictionary, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewDictionary, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEntry, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxEntry, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonChange, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 3, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // labelDictionaryType, labelLang
            // 
            this.labelDictionaryType.Name = "labelDictionaryType";
            this.labelDictionaryType.Values.Text = "labelDictionaryType";
            this.labelLang.Name = "labelLang";
            this.labelLang.Values.Text = "labelLang";
            // 
            // comboBoxDictionaryType, comboBoxLang
            // 
            this.comboBoxDictionaryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxDictionaryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDictionaryType.Name = "comboBoxDictionaryType";
            this.comboBoxDictionaryType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDictionary_SelectedIndexChanged);
            this.comboBoxLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLang.Name = "comboBoxLang";
            this.comboBoxLang.SelectedIndexChanged += new System.EventHandler(this.comboBoxDictionary_SelectedIndexChanged);
            // 
            // dataGridViewDictionary
            // 
            this.dataGridViewDictionary.AllowUserToAddRows = false;
            this.dataGridViewDictionary.AllowUserToDeleteRows = false;
            this.dataGridViewDictionary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDictionary.MultiSelect = false;
            this.dataGridViewDictionary.Name = "dataGridViewDictionary";
            this.dataGridViewDictionary.ReadOnly = true;
            this.dataGridViewDictionary.RowHeadersVisible = false;
            this.dataGridViewDictionary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDictionary.CurrentCellChanged += new System.EventHandler(this.dataGridViewDictionary_CurrentCellChanged);
            // 
            // textBoxEntry
            // 
            this.textBoxEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEntry.Name = "textBoxEntry";
            // 
            // buttonAdd, buttonChange, buttonDelete
            // 
            this.buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Values.Image = global::PATConfigurator.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Values.Image = global::PATConfigurator.Properties.Resources.Edit32;
            this.buttonChange.Values.Text = "buttonChange";
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Values.Image = global::PATConfigurator.Properties.Resources.delete_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // meterSetingControl
            // 
            this.Controls.Add(this.kryptonNavigator1);
            this.Name = "meterSetingControl";
            this.Size = new System.Drawing.Size(513, 289);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDictionary)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageSettingValues;
        private KryptonDataGridView dataGridViewSettings;
        private KryptonDataGridViewTextBoxColumn columnKey;
        private KryptonDataGridViewTextBoxColumn columnValue;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageDictionary;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelDictionaryType;
        private KryptonComboBox comboBoxDictionaryType;
        private KryptonLabel labelLang;
        private KryptonComboBox comboBoxLang;
        private KryptonDataGridView dataGridViewDictionary;
        private KryptonTextBox textBoxEntry;
        private KryptonButton buttonAdd;
        private KryptonButton buttonChange;
        private KryptonButton buttonDelete;
    }
}
