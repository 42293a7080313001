/*
 * Shows procedure files as tabs in a Krypton navigator, one controlProcedureBuilder per tab, and
 * lets the user add, load, save and delete them. Two radio buttons filter the tabs between
 * automatic-procedure and user-procedure files, and automatic ones are shown only in SerwiceMode.
 * New and loaded files sit in the temp folder under a name made of a base name, an optional "_"
 * plus language suffix, and ".proc". That file name is also the key FileExists and FindPage match
 * on, so at most one tab per name is opened through this control. GetProcedures hands the caller
 * the deleted entries plus the elements of the open tabs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaslFetcher.Structures;
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using PATConfigurator;
using System.ComponentModel;
using ComponentFactory.Krypton.Navigator;

namespace PATConfigurator.Procedures
{
    internal class controlAutoProceduresListViewer : UserControl
    {
        /// <summary>
        /// Base names without extension. A file whose name equals one of these, ignoring case, is
        /// the default-language file: it gets the localized defaultLanguage title and cannot be
        /// deleted from its tab.
        /// </summary>
        private const string autoProcedureFileName = "autoProcedure";
        private const string customProcedureFileName = "userProcedure";
        private const string autoProcedureFileExtension = ".proc";
        bool _serwiceMode = false;
        /// <summary>
        /// Elements removed through DeletePage, each flagged Delete = true. The list is created on
        /// the first delete, dropped when the handle is destroyed, and put first in GetProcedures.
        /// </summary>
        List<FilesStructure> proceduresToDelete;

        private IContainer components = null;
        private KryptonNavigator kryptonNavigator1;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonSpecNavigator buttonAddNew;
        private ButtonSpecNavigator buttonDelete;
        private KryptonRadioButton radioAutoProcedure;
        private KryptonRadioButton radioCustomProcedures;
        private ButtonSpecNavigator buttonLoad;
        private ButtonSpecNavigator buttonSave;

        public controlAutoProceduresListViewer()
        {
            InitializeComponent();
            // Localized texts are applied only at run time, so the designer keeps the placeholder
            // texts set in InitializeComponent.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                this.buttonAddNew.Text = pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "buttonAddNew", "buttonAddNew");
                this.radioAutoProcedure.Text = pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "radioAutoProcedure", "radioAutoProcedure");
                this.radioCustomProcedures.Text = pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "radioCustomProcedures", "radioCustomProcedures");
                this.buttonSave.Text = pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "buttonSave", "buttonSave");
                this.buttonLoad.Text = pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "buttonLoad", "buttonLoad");
            }
        }

        /// <summary>
        /// Leaving service mode hides the auto radio and forces the custom radio on. Visibility is
        /// then re-applied directly, because CheckedChanged does not fire when the custom radio was
        /// already checked. Example: custom is checked and SerwiceMode is set false; no event
        /// fires, but the call still hides every auto page.
        /// </summary>
        internal bool SerwiceMode
        { 
            get { return _serwiceMode; }
            set 
            { 
                _serwiceMode = value;
                this.radioAutoProcedure.Visible = _serwiceMode;
                if (!_serwiceMode)
                    radioCustomProcedures.Checked = true;
                procedureShowTypChange(radioAutoProcedure.Checked && _serwiceMode, radioCustomProcedures.Checked);
            }
        }

        internal void OpenAutoProcedure(FilesStructure currentElement)
        {
            OpenAutoProcedure(currentElement, false);
        }

        /// <summary>
        /// The builder loads the element first. Only if OpenFile succeeds is it wrapped in a new
        /// tab titled by DecodeLanguage; otherwise it is disposed and no tab is added. isNew is
        /// true from the add-new path and false from the load path.
        /// </summary>
        internal void OpenAutoProcedure(FilesStructure currentElement, bool isNew)
        {
            controlProcedureBuilder procedureBuilder = new controlProcedureBuilder();
            if (procedureBuilder.OpenFile(currentElement, isNew))
            {
                procedureBuilder.Dock = DockStyle.Fill;
                KryptonPage _page = new KryptonPage();
                _page.Controls.Add(procedureBuilder);
                _page.Text = DecodeLanguage(currentElement);
                kryptonNavigator1.Pages.Add(_page);
            }
            else
            {
                procedureBuilder.Dispose();
                procedureBuilder = null;
            }
        }

        /// <summary>
        /// Pending deletions come first, then the CurrentElement of each builder tab in tab order.
        /// AutoProcedureProperty elements are included only in service mode; elements of any other
        /// type are always included. Pages whose first control is not a builder are skipped.
        /// </summary>
        public FilesStructure[] GetProcedures()
        {
            List<FilesStructure> _result = new List<FilesStructure>();
            if (this.proceduresToDelete != null)
                _result.AddRange(this.proceduresToDelete.ToArray());
            for (int i = 0; i < kryptonNavigator1.Pages.Count; i++)
            {
                if (kryptonNavigator1.Pages[i].Controls[0] is controlProcedureBuilder)
                {
                    if (((controlProcedureBuilder)kryptonNavigator1.Pages[i].Controls[0]).CurrentElement.FileInformation.Type == FileParameters.FileType.AutoProcedureProperty)
                    {
                        if (_serwiceMode)
                            _result.Add(((controlProcedureBuilder)kryptonNavigator1.Pages[i].Controls[0]).CurrentElement);
                    }
                    else
                    {
                        _result.Add(((controlProcedureBuilder)kryptonNavigator1.Pages[i].Controls[0]).CurrentElement);
                    }
                }
            }
            return _result.ToArray();
        }

        /// <summary>
        /// Builds the tab title from the file name. Example: AutoProcedureProperty
        /// "autoProcedure_de.proc" gives "de", while "autoProcedure.proc" gives the localized
        /// default-language text. The equality tests ignore case, but StartsWith and Replace are
        /// case-sensitive, and Replace removes every occurrence of the prefix. Types other than the
        /// three handled give an empty title.
        /// </summary>
        private string DecodeLanguage(FilesStructure currentElement)
        {
            string _name = "";
            if (currentElement.FileInformation.Type == FileParameters.FileType.AutoProcedureProperty)
            {
                _name = Path.GetFileNameWithoutExtension(currentElement.FileInformation.Path);
                if (_name.ToLower() == autoProcedureFileName.ToLower())
                    return pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "defaultLanguage", "defaultLanguage");
                else
                    _name = _name.Replace("autoProcedure_", null);
            }
            else if (currentElement.FileInformation.Type == FileParameters.FileType.UserProcedureProperty)
            {
                _name = Path.GetFileNameWithoutExtension(currentElement.FileInformation.Path);
                if (_name.ToLower() == customProcedureFileName.ToLower())
                    return pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "defaultLanguage", "defaultLanguage");
                else
                    _name = _name.Replace("userProcedure_", null);
            }
            else if (currentElement.FileInformation.Type == FileParameters.FileType.Normal)
            {
                _name = Path.GetFileNameWithoutExtension(currentElement.FileInformation.Path);
                if (_name.StartsWith("autoProcedure_"))
                    _name = _name.Replace("autoProcedure_", null);
                else if (_name.StartsWith(customProcedureFileName))
                {
                    if (_name.ToLower() == customProcedureFileName.ToLower())
                        return pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "defaultLanguage", "defaultLanguage");
                    else
                        _name = _name.Replace("userProcedure_", null);
                }
            }
            return _name;
        }

        /// <summary>
        /// The choice is made by the builder's isUserProcedure flag, not by the element's file
        /// type. Pages without a builder keep their visibility.
        /// </summary>
        private void procedureShowTypChange(bool showAuto, bool showCustom)
        {
            for (int i = 0; i < kryptonNavigator1.Pages.Count; i++)
            {
                if (kryptonNavigator1.Pages[i].Controls[0] is controlProcedureBuilder)
                {
                    if (((controlProcedureBuilder)kryptonNavigator1.Pages[i].Controls[0]).isUserProcedure)
                        kryptonNavigator1.Pages[i].Visible = showCustom;
                    else
                        kryptonNavigator1.Pages[i].Visible = showAuto;
                }
            }
        }

        /// <summary>
        /// Acting only when this radio becomes checked means one change of selection applies the
        /// filter once, even though the radio being unchecked also raises CheckedChanged.
        /// </summary>
        private void radioAutoProcedure_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAutoProcedure.Checked)
                procedureShowTypChange(true, false);
        }

        private void radioCustomProcedures_CheckedChanged(object sender, EventArgs e)
        {
            if (radioCustomProcedures.Checked)
                procedureShowTypChange(false, true);
        }
        /// <summary>
        /// The two default files, "autoProcedure.proc" and "userProcedure.proc" compared ignoring
        /// case, cannot be deleted. While the user default is selected, Add New is disabled because
        /// the custom add-new path only ever creates that one file. With no builder page selected,
        /// Delete and Save are disabled but Add New is left unchanged.
        /// </summary>
        private void kryptonNavigator1_SelectedPageChanged(object sender, EventArgs e)
        {
            if (kryptonNavigator1.SelectedPage != null && kryptonNavigator1.SelectedPage.Controls[0] is controlProcedureBuilder)
            {
                string _name =  Path.GetFileName(((controlProcedureBuilder)kryptonNavigator1.SelectedPage.Controls[0]).CurrentElement.FileInformation.Path);
                if (_name.ToLower() != (autoProcedureFileName + autoProcedureFileExtension).ToLower() && _name.ToLower() != (customProcedureFileName + autoProcedureFileExtension).ToLower())
                {
                    this.buttonDelete.Enabled = ButtonEnabled.True;
                }
                else
                {
                    this.buttonDelete.Enabled = ButtonEnabled.False;
                }
                this.buttonSave.Enabled =  ButtonEnabled.True;
                if (_name.ToLower() == (customProcedureFileName + autoProcedureFileExtension).ToLower())
                    this.buttonAddNew.Enabled = ButtonEnabled.False;
                else
                    this.buttonAddNew.Enabled = ButtonEnabled.True;
            }
            else
            {
                this.buttonDelete.Enabled = this.buttonSave.Enabled =ButtonEnabled.False;
            }
        }
        /// <summary>
        /// The path is read before the builder is disposed. The element is queued for GetProcedures
        /// with Delete set, then its tab is removed and disposed. Next the local file is removed
        /// from disk if present. Last, the first visible page is selected, so the selection never
        /// lands on a tab hidden by the current filter.
        /// </summary>
        private void DeletePage(controlProcedureBuilder page)
        {
            string _path = page.CurrentElement.FileInformation.Path;
            FilesStructure _deleteFile = page.CurrentElement;
            _deleteFile.Delete = true;
            if (this.proceduresToDelete == null) this.proceduresToDelete = new List<FilesStructure>();
            proceduresToDelete.Add(_deleteFile);
            KryptonPage tab = page.Parent as KryptonPage;
            if (tab != null)
                kryptonNavigator1.Pages.Remove(tab);
            page.Dispose();
            if (tab != null)
                tab.Dispose();
            // This deletes only the local copy at FileInformation.Path; the queued element carries
            // the deletion on to the caller.
            if (File.Exists(_path)) File.Delete(_path);
            for (int i = 0; i < kryptonNavigator1.Pages.Count; i++)
            {
                if (kryptonNavigator1.Pages[i].Visible)
                {
                    kryptonNavigator1.SelectedPage = kryptonNavigator1.Pages[i];
                    break;
                }
            }
        }

        /// <summary>
        /// Nothing is deleted unless the user answers Yes, and only pages that host a builder are
        /// deleted.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if(KryptonMessageBox.Show(pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "confirmDeleteText", "confirmDeleteText"), pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "confirmDeleteTitle", "confirmDeleteTitle"),  MessageBoxButtons.YesNo) == DialogResult.Yes)
                if (kryptonNavigator1.SelectedPage.Controls[0] is controlProcedureBuilder)
                    this.DeletePage(kryptonNavigator1.SelectedPage.Controls[0] as controlProcedureBuilder);
        }
        /// <summary>
        /// Matching uses the file name only, with case-sensitive ==. A tab whose file has the same
        /// name in any folder counts as existing.
        /// </summary>
        private bool FileExists(string newFile)
        {
            for (int i = 0; i < kryptonNavigator1.Pages.Count; i++)
            {
                if (kryptonNavigator1.Pages[i].Controls[0] is controlProcedureBuilder)
                {
                    if (Path.GetFileName(((controlProcedureBuilder)kryptonNavigator1.Pages[i].Controls[0]).CurrentElement.FileInformation.Path) == newFile)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the same name match as FileExists and returns null when no tab matches.
        /// </summary>
        private controlProcedureBuilder FindPage(string newFile)
        {
            for (int i = 0; i < kryptonNavigator1.Pages.Count; i++)
            {
                if (kryptonNavigator1.Pages[i].Controls[0] is controlProcedureBuilder)
                {
                    if (Path.GetFileName(((controlProcedureBuilder)kryptonNavigator1.Pages[i].Controls[0]).CurrentElement.FileInformation.Path) == newFile)
                        return (controlProcedureBuilder)kryptonNavigator1.Pages[i].Controls[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Checking the custom radio routes add-new to its fixed-name branch, so an empty
        /// userProcedure.proc tab is created unless one is already open.
        /// </summary>
        internal void prepareDefaultState()
        {
            this.radioCustomProcedures.Checked = true;
            buttonAddNew_Click(null, null);
        }

        /// <summary>
        /// There are two paths. With the auto radio on, a language dialog picks the suffix: a null
        /// selection cancels, an empty string gives "autoProcedure.proc", and "de" gives
        /// "autoProcedure_de.proc". With the custom radio on, the single file userProcedure.proc is
        /// created with a fixed Destinition, and nothing happens if it is already open.
        /// </summary>
        private void buttonAddNew_Click(object sender, EventArgs e)
        {
            if (radioAutoProcedure.Checked)
            {
                frmCreateNewAutoprocedureLang _new = new frmCreateNewAutoprocedureLang();
                if (_new.ShowDialog() == DialogResult.OK)
                {
                    string _selectedLang = _new.selectedLang;
                    if (_selectedLang == null)
                    {
                        _new.Dispose(); return;
                    }
                    string _file = "";
                    if (radioAutoProcedure.Checked)
                        _file = autoProcedureFileName;
                    if (_selectedLang.Length > 0) _file += "_" + _selectedLang;
                    _file += autoProcedureFileExtension;

                    // If the user confirms the overwrite, the old tab is deleted first. If the
                    // user declines, the tab is still there, so the check below skips creation.
                    if (this.FileExists(_file))
                    {
                        if (KryptonMessageBox.Show(
                            this.FindForm(),
                            pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "confirmOverrideFile", "confirmOverrideFile"),
                            this.buttonLoad.Text,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            DeletePage(this.FindPage(_file));
                        }
                    }

                    if (!this.FileExists(_file))
                    {
                        FilesStructure NewFile = new FilesStructure();
                        NewFile.Overwrite = true;
                        NewFile.FileInformation = new FileParameters();
                        // GetTempPath ends with a directory separator, so plain concatenation
                        // gives a valid path.
                        NewFile.FileInformation.Path = Path.GetTempPath() + _file;
                        if (radioAutoProcedure.Checked)
                            NewFile.FileInformation.Type = FileParameters.FileType.AutoProcedureProperty;
                        else
                            NewFile.FileInformation.Type = FileParameters.FileType.UserProcedureProperty;
                        this.OpenAutoProcedure(NewFile, true);
                    }
                }
                _new.Dispose();
            }
            else
            {
                string _file = "userProcedure.proc";
                if (this.FileExists(_file))
                    return;

                if (!this.FileExists(_file))
                {
                    FilesStructure NewFile = new FilesStructure();
                    // Only this path sets Destinition; both load paths set it to null.
                    NewFile.Destinition = "\\Storage Card\\mainInterface\\Data\\" + _file;
                    NewFile.Overwrite = true;
                    NewFile.FileInformation = new FileParameters();
                    NewFile.FileInformation.Path = Path.GetTempPath() + _file;
                    NewFile.FileInformation.Type = FileParameters.FileType.UserProcedureProperty;
                    this.OpenAutoProcedure(NewFile, true);
                }
            }
        }

        /// <summary>
        /// Before the base handler runs, each tab's builder is disposed and removed from its page,
        /// and the pending-deletion list is dropped.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            for (int i = 0; i < kryptonNavigator1.Pages.Count; i++)
            {
                if (kryptonNavigator1.Pages[i].Controls[0] is controlProcedureBuilder)
                {
                    kryptonNavigator1.Pages[i].Controls[0].Dispose();
                    kryptonNavigator1.Pages[i].Controls.Clear();
                }
            }
            if (proceduresToDelete != null)
            {
                proceduresToDelete.Clear();
                proceduresToDelete = null;
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// CopyFile copies the selected tab's file to the chosen location. The dialog starts with
        /// the tab's temp file name.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (kryptonNavigator1.SelectedPage.Controls[0] is controlProcedureBuilder)
            {
                string _sourceFile = ((controlProcedureBuilder)kryptonNavigator1.SelectedPage.Controls[0]).CurrentElement.FileInformation.Path;
                SaveFileDialog openDialog = new SaveFileDialog();
                openDialog.FileName = Path.GetFileName(_sourceFile);
                openDialog.Filter = "*.proc|*.proc";
                if (openDialog.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    ((controlProcedureBuilder)kryptonNavigator1.SelectedPage.Controls[0]).CopyFile(openDialog.FileName);
                }
                openDialog.Dispose();
                openDialog = null;
            }
        }

        /// <summary>
        /// A loaded file is never opened in place. It is copied into the temp folder under the
        /// canonical name for the current radio and then opened with isNew false. With the custom
        /// radio on, the name is always userProcedure.proc, whatever file was picked. With the auto
        /// radio on, the name comes from the language dialog. Example: picking "x.proc" and the
        /// language "fr" gives the temp file "autoProcedure_fr.proc".
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "*.proc|*.proc";
            if (openDialog.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                if (radioCustomProcedures.Checked)
                {
                    string _file = "userProcedure.proc";
                    if (this.FileExists(_file))
                    {
                        if (KryptonMessageBox.Show(
                            this.FindForm(),
                            pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "confirmOverrideFile", "confirmOverrideFile"),
                            this.buttonLoad.Text,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            DeletePage(this.FindPage(_file));
                        }
                    }

                    // Reached with the name still open only when the user declined the overwrite;
                    // then nothing is copied.
                    if (!this.FileExists(_file))
                    {
                        FilesStructure NewFile = new FilesStructure();
                        NewFile.Destinition = null;
                        NewFile.Overwrite = true;
                        NewFile.FileInformation = new FileParameters();
                        NewFile.FileInformation.Path = Path.GetTempPath() + _file;
                        // The overwrite flag lets the copy replace any file already at that temp
                        // path.
                        File.Copy(openDialog.FileName, NewFile.FileInformation.Path, true);
                        NewFile.FileInformation.Type = FileParameters.FileType.UserProcedureProperty;
                        this.OpenAutoProcedure(NewFile, false);
                    }
                }
                else
                {
                    frmCreateNewAutoprocedureLang _new = new frmCreateNewAutoprocedureLang();
                    if (_new.ShowDialog() == DialogResult.OK)
                    {
                        string _selectedLang = _new.selectedLang;
                        if (_selectedLang == null)
                        {
                            _new.Dispose(); return;
                        }
                        string _file = "";
                        // The custom branch is handled above, so in practice the auto base name is
                        // chosen here.
                        if (radioAutoProcedure.Checked)
                            _file = autoProcedureFileName;
                        else
                            _file = customProcedureFileName;
                        if (_selectedLang.Length > 0) _file += "_" + _selectedLang;
                        _file += autoProcedureFileExtension;

                        if (this.FileExists(_file))
                        {
                            if (KryptonMessageBox.Show(
                                this.FindForm(),
                                pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "confirmOverrideFile", "confirmOverrideFile"),
                                this.buttonLoad.Text,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                DeletePage(this.FindPage(_file));
                            }
                        }

                        if (!this.FileExists(_file))
                        {
                            FilesStructure NewFile = new FilesStructure();
                            NewFile.Destinition = null;
                            NewFile.Overwrite = true;
                            NewFile.FileInformation = new FileParameters();
                            NewFile.FileInformation.Path = Path.GetTempPath() + _file;
                            File.Copy(openDialog.FileName, NewFile.FileInformation.Path, true);
                            if (radioAutoProcedure.Checked)
                                NewFile.FileInformation.Type = FileParameters.FileType.AutoProcedureProperty;
                            else
                                NewFile.FileInformation.Type = FileParameters.FileType.UserProcedureProperty;
                            this.OpenAutoProcedure(NewFile, false);
                        }
                    }
                    _new.Dispose();
                }
            }
            openDialog.Dispose();
            openDialog = null;
        }

        /// <summary>
        /// Disposes the designer component container; tabs and their builders are child controls
        /// disposed through the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the designer controls. The navigator is added before the top-docked table, and
        /// WinForms docks later-added controls first, so the radio row takes the top and the
        /// navigator fills the rest. The four buttons are navigator button specs wired to the click
        /// handlers, and the auto radio starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.buttonAddNew = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.buttonDelete = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.buttonLoad = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.buttonSave = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioAutoProcedure = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioCustomProcedures = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.AllowPageReorder = false;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.buttonAddNew,
            this.buttonDelete,
            this.buttonLoad,
            this.buttonSave});
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 40);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonNavigator1.Size = new System.Drawing.Size(815, 501);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedPageChanged += new System.EventHandler(this.kryptonNavigator1_SelectedPageChanged);
            // 
            // buttonAddNew
            // 
            this.buttonAddNew.Image = global::PATConfigurator.Properties.Resources.add_32;
            this.buttonAddNew.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonAddNew.Text = "buttonAddNew";
            this.buttonAddNew.UniqueName = "F71B3AA872D74D0D29903C2175277BB9";
            this.buttonAddNew.Click += new System.EventHandler(this.buttonAddNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = global::PATConfigurator.Properties.Resources.delete_32;
            this.buttonDelete.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonDelete.UniqueName = "D9D75BF095F14E940D9F55FCF99387AE";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Image = global::PATConfigurator.Properties.Resources.open_directory_32;
            this.buttonLoad.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonLoad.Text = "buttonLoad";
            this.buttonLoad.UniqueName = "15E28F18F95E4478A6A9548F6A316CA1";
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Image = global::PATConfigurator.Properties.Resources.save_32;
            this.buttonSave.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonSave.Text = "buttonSave";
            this.buttonSave.UniqueName = "09FF9B3B05E44F98768023D90FA639C3";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.radioAutoProcedure, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioCustomProcedures, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(815, 40);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // radioAutoProcedure
            // 
            this.radioAutoProcedure.Checked = true;
            this.radioAutoProcedure.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.radioAutoProcedure.Location = new System.Drawing.Point(3, 3);
            this.radioAutoProcedure.Name = "radioAutoProcedure";
            this.radioAutoProcedure.Size = new System.Drawing.Size(235, 34);
            this.radioAutoProcedure.TabIndex = 2;
            this.radioAutoProcedure.Values.Image = global::PATConfigurator.Properties.Resources.start_32;
            this.radioAutoProcedure.Values.Text = "radioAutoProcedure";
            this.radioAutoProcedure.CheckedChanged += new System.EventHandler(this.radioAutoProcedure_CheckedChanged);
            // 
            // radioCustomProcedures
            // 
            this.radioCustomProcedures.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.radioCustomProcedures.Location = new System.Drawing.Point(244, 3);
            this.radioCustomProcedures.Name = "radioCustomProcedures";
            this.radioCustomProcedures.Size = new System.Drawing.Size(267, 34);
            this.radioCustomProcedures.TabIndex = 3;
            this.radioCustomProcedures.Values.Image = global::PATConfigurator.Properties.Resources.userProcedure32;
            this.radioCustomProcedures.Values.Text = "radioCustomProcedures";
            this.radioCustomProcedures.CheckedChanged += new System.EventHandler(this.radioCustomProcedures_CheckedChanged);
            // 
            // controlAutoProceduresListViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonNavigator1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "controlAutoProceduresListViewer";
            this.Size = new System.Drawing.Size(815, 541);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
