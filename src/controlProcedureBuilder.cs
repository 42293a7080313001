/*
 * Hosts an editor for one procedure database file: a grid lists its procedures, and buttons add,
 * edit or delete one, or apply a global visual-inspection setting to all of them. OpenFile or
 * CreateNew replaces the single PAT815_TestProcedures instance held in bazaProcedur, then
 * LoadProceduresList binds that instance's procedure array to the grid. Each change goes through
 * bazaProcedur and is followed by a reload of the list. The selected procedure is read back by
 * mapping the grid's row index into the bound array. A file must be loaded before any button
 * action, since each action uses bazaProcedur.
 */
namespace PATConfigurator
{
    using ComponentFactory.Krypton.Toolkit;
    using DaslFetcher.Structures;
    using PAT815.ApplicationData;
    using PATConfigurator.Procedures;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using static xmlConfiguration;

    internal class controlProcedureBuilder : mainFormChildrenControl
    {
        /// <summary>
        /// Set only by the OpenFile overloads; it supplies the file path for isUserProcedure and
        /// CopyFile, and the file type for the add and edit dialogs. CreateNew leaves it unchanged.
        /// </summary>
        private FilesStructure _currentElement;
        /// <summary>
        /// The one open procedure database. Each load disposes the previous one first. It is null
        /// after a failed load and after DestroyHandle.
        /// </summary>
        private PAT815.ApplicationData.PAT815_TestProcedures bazaProcedur;
        private IContainer components;
        private KryptonDataGridView dataGridViewProcedureList;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelDescription;
        private KryptonLabel labelDescriptionValue;
        private KryptonButton buttonEditName;
        private KryptonButton buttonAddNew;
        private KryptonButton buttonDelete;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonButton buttonUpdateAllVisualInspection;

        public controlProcedureBuilder()
        {
            this.InitializeComponent();
            // Palette and language setup run only at run time, so the designer can construct the
            // control without them.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                pat8xxConfigurator.lang.WczytajAutoDlaKontenera(base.Controls, false, "controlProcedureBuilder");
                // Clears the placeholder text set by InitializeComponent; the label stays empty
                // until a row becomes current.
                this.labelDescriptionValue.Text = "";
            }
        }

        /// <summary>
        /// True only when a file is loaded and its path ends with userProcedure.proc in any letter
        /// case; for example, a path ending in "\USERPROCEDURE.PROC" gives true.
        /// </summary>
        public bool isUserProcedure
        {
            get
            {
                return ((this._currentElement != null) && this._currentElement.FileInformation.Path.EndsWith("userProcedure.proc", StringComparison.OrdinalIgnoreCase));
            }
        }

        public FilesStructure CurrentElement
        {
            get
            {
                return this._currentElement;
            }
        }

        /// <summary>
        /// The element is recorded before loading, so it stays set even when LoadFile fails and
        /// returns false.
        /// </summary>
        internal bool OpenFile(FilesStructure currentElement)
        {
            this._currentElement = currentElement;
            return this.LoadFile(currentElement.FileInformation.Path, false);
        }

        internal bool OpenFile(FilesStructure currentElement, bool isNew)
        {
            this._currentElement = currentElement;
            return this.LoadFile(currentElement.FileInformation.Path, isNew);
        }

        /// <summary>
        /// destDirectory is passed to File.Copy as the destination path with overwrite on, so it
        /// must be a full file name. The connection is closed for the copy and reopened in finally
        /// whether or not the copy succeeded. On failure the exception message is shown and false
        /// is returned.
        /// </summary>
        internal bool CopyFile(string destDirectory)
        {
            bool flag;
            try
            {
                this.bazaProcedur.connectionClose();
                System.IO.File.Copy(this._currentElement.FileInformation.Path, destDirectory, true);
                flag = true;
            }
            catch (Exception exception)
            {
                KryptonMessageBox.Show(exception.Message);
                flag = false;
            }
            finally
            {
                this.bazaProcedur.connectionReOpen();
            }
            return flag;
        }

        /// <summary>
        /// Any previous database is disposed first, so at most one is held. If CreateNew on the new
        /// instance fails, the field is left null and false is returned.
        /// </summary>
        internal bool CreateNew(string file)
        {
            if (this.bazaProcedur != null)
            {
                this.bazaProcedur.Dispose();
                this.bazaProcedur = null;
            }
            this.bazaProcedur = new PAT815.ApplicationData.PAT815_TestProcedures(file, PAT8XX.NaN);
            if (!this.bazaProcedur.CreateNew(file))
            {
                this.bazaProcedur.Dispose();
                this.bazaProcedur = null;
                return false;
            }
            this.LoadProceduresList();
            return true;
        }

        /// <summary>
        /// isNew chooses between creating the file and opening an existing one. Either failure
        /// disposes the instance, leaves the field null and skips the list reload.
        /// </summary>
        private bool LoadFile(string file, bool isNew)
        {
            if (this.bazaProcedur != null)
            {
                this.bazaProcedur.Dispose();
                this.bazaProcedur = null;
            }
            this.bazaProcedur = new PAT815.ApplicationData.PAT815_TestProcedures(file, PAT8XX.NaN);
            if (isNew)
            {
                if (!this.bazaProcedur.CreateNew(file))
                {
                    this.bazaProcedur.Dispose();
                    this.bazaProcedur = null;
                    return false;
                }
            }
            else if (!this.bazaProcedur.Open())
            {
                this.bazaProcedur.Dispose();
                this.bazaProcedur = null;
                return false;
            }
            this.LoadProceduresList();
            return true;
        }

        /// <summary>
        /// CurrentCellChanged is unhooked while the grid is rebound, so changing DataSource does
        /// not run the handler during the rebind; it is hooked again afterwards. Columns are built
        /// only on the first call. Because AutoGenerateColumns is false, only ShortName and Name
        /// are shown. The headers are localised, with the key used as the fallback text.
        /// </summary>
        private void LoadProceduresList()
        {
            this.dataGridViewProcedureList.SuspendLayout();
            this.dataGridViewProcedureList.CurrentCellChanged -= new EventHandler(this.dataGridViewProcedureList_CurrentCellChanged);
            if (this.dataGridViewProcedureList.Columns.Count == 0)
            {
                this.dataGridViewProcedureList.AutoGenerateColumns = false;
                KryptonDataGridViewTextBoxColumn column = new KryptonDataGridViewTextBoxColumn();
                column.Name = "ShortName";
                column.DataPropertyName = "ShortName";
                column.HeaderText = pat8xxConfigurator.lang.ReadString("controlProcedureBuilder", "ShortName", "ShortName");
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dataGridViewProcedureList.Columns.Add(column);

                KryptonDataGridViewTextBoxColumn column2 = new KryptonDataGridViewTextBoxColumn();
                column2.Name = "Name";
                column2.DataPropertyName = "Name";
                column2.HeaderText = pat8xxConfigurator.lang.ReadString("controlProcedureBuilder", "Name", "Name");
                column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.dataGridViewProcedureList.Columns.Add(column2);
            }
            // This array becomes the DataSource that currentSelectProcedure later indexes by row.
            PAT815.ApplicationData.PAT815_TestProcedures.Procedure[] dataSource = this.bazaProcedur.Procedure_GetList(null);
            this.dataGridViewProcedureList.DataSource = dataSource;
            this.dataGridViewProcedureList.CurrentCellChanged += new EventHandler(this.dataGridViewProcedureList_CurrentCellChanged);
            this.dataGridViewProcedureList.ResumeLayout();
        }

        private void AddProcedureList()
        {
            using (frmEditProcedureName name = new frmEditProcedureName())
            {
                // The dialog is in auto-procedure mode only for procedureType3 files.
                name.IsAutoProcedure = this._currentElement.FileInformation.Type == FileParameters.FileType.procedureType3;
                if (name.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    PAT8XX[] patxxArray = name.meterMerged;
                    // A result of zero or less counts as failure and shows an error. The list is
                    // reloaded in both cases.
                    if (this.bazaProcedur.AddNewProcedure(name.Procedure, patxxArray) <= 0)
                        KryptonMessageBox.Show(pat8xxConfigurator.lang.ReadString("controlProcedureBuilder", "procedureError", "procedureError"));
                    this.LoadProceduresList();
                }
            }
        }

        private void EditProcedureFromList()
        {
            try
            {
                if (this.currentSelectProcedure != null)
                {
                    using (frmEditProcedureName name = new frmEditProcedureName())
                    {
                        // A null detail or a failed update throws. The catch below logs the
                        // message and shows the generic procedureError text.
                        name.Procedure = this.bazaProcedur.Procedure_GetDetail(this.currentSelectProcedure.ID) ?? throw new InvalidOperationException("Procedure_GetDetail");
                        name.meterMerged = this.bazaProcedur.Procedure_GetMeterMerged(this.currentSelectProcedure.ID);
                        name.IsAutoProcedure = this._currentElement.FileInformation.Type == FileParameters.FileType.procedureType3;
                        if (name.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            PAT8XX[] patxxArray = name.meterMerged;
                            if (!this.bazaProcedur.UpdateProcedure(name.Procedure, patxxArray))
                                throw new InvalidOperationException("UpdateProcedure");
                            this.LoadProceduresList();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.WriteError(exception.Message);
                KryptonMessageBox.Show(pat8xxConfigurator.lang.ReadString("controlProcedureBuilder", "procedureError", "procedureError"));
            }
        }

        /// <summary>
        /// Returns the bound array's element at the current cell's row index, which relies on grid
        /// rows matching array order. Returns null when there is no current cell or the source is
        /// not a Procedure array.
        /// </summary>
        private PAT815.ApplicationData.PAT815_TestProcedures.Procedure currentSelectProcedure
        {
            get
            {
                if ((this.dataGridViewProcedureList.CurrentCell != null) && (this.dataGridViewProcedureList.DataSource is PAT815.ApplicationData.PAT815_TestProcedures.Procedure[]))
                {
                    return (this.dataGridViewProcedureList.DataSource as PAT815.ApplicationData.PAT815_TestProcedures.Procedure[])[this.dataGridViewProcedureList.CurrentCell.RowIndex];
                }
                return null;
            }
        }

        /// <summary>
        /// With no current cell, the edit button is hidden and the description is cleared;
        /// otherwise the label shows the selected procedure's Name.
        /// </summary>
        private void dataGridViewProcedureList_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewProcedureList.CurrentCell == null)
            {
                this.buttonEditName.Visible = false;
                this.labelDescriptionValue.Text = "";
            }
            else
            {
                this.labelDescriptionValue.Text = this.currentSelectProcedure.Name;
                this.buttonEditName.Visible = true;
            }
        }

        private void buttonEditName_Click(object sender, EventArgs e)
        {
            this.EditProcedureFromList();
        }

        private void buttonAddNew_Click(object sender, EventArgs e)
        {
            this.AddProcedureList();
        }

        /// <summary>
        /// The database is disposed when the window handle is destroyed, and then a garbage
        /// collection is requested.
        /// </summary>
        protected override void DestroyHandle()
        {
            if (this.bazaProcedur != null)
            {
                this.bazaProcedur.Dispose();
                this.bazaProcedur = null;
                GC.Collect();
            }
            base.DestroyHandle();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // No (Button2) is the default answer, so pressing Enter does not delete.
            if (KryptonMessageBox.Show(pat8xxConfigurator.lang.ReadString("controlProcedureBuilder", "confirmDelete", "confirmDelete"), this.buttonDelete.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.bazaProcedur.DeleteProcedure(this.currentSelectProcedure);
                this.LoadProceduresList();
            }
        }

        private void buttonLoadFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
        }

        /// <summary>
        /// The dialog's parameters are applied to every procedure only when it returns OK. The
        /// dialog is disposed either way.
        /// </summary>
        private void buttonUpdateAllVisualInspection_Click(object sender, EventArgs e)
        {
            PATConfigurator.Procedures.frmGlobalVisualInspection inspection = new PATConfigurator.Procedures.frmGlobalVisualInspection();
            if (inspection.ShowDialog() == DialogResult.OK)
            {
                this.bazaProcedur.UpdateAllVisualTest(inspection.parametry);
            }
            inspection.Dispose();
        }

        /// <summary>
        /// Releases only the designer components; bazaProcedur is released in DestroyHandle
        /// instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 holds the grid, which spans rows 0 to 3, with Add in row 5 and Delete in row 6.
        /// A vertical border in column 1 spans all seven rows. Column 2 holds the description
        /// label, its value and the edit button. Row 3 takes 100 percent of the spare height, so
        /// the grid stretches as the control grows.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewProcedureList = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonAddNew = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelDescriptionValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonEditName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.buttonUpdateAllVisualInspection = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProcedureList)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewProcedureList
            // 
            this.dataGridViewProcedureList.AllowUserToAddRows = false;
            this.dataGridViewProcedureList.AllowUserToDeleteRows = false;
            this.dataGridViewProcedureList.AllowUserToResizeRows = false;
            this.dataGridViewProcedureList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewProcedureList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewProcedureList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewProcedureList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewProcedureList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProcedureList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewProcedureList.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridViewProcedureList.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridViewProcedureList.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewProcedureList.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewProcedureList.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewProcedureList.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewProcedureList.MultiSelect = false;
            this.dataGridViewProcedureList.Name = "dataGridViewProcedureList";
            this.dataGridViewProcedureList.ReadOnly = true;
            this.dataGridViewProcedureList.RowHeadersWidth = 4;
            this.dataGridViewProcedureList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableLayoutPanel1.SetRowSpan(this.dataGridViewProcedureList, 4);
            this.dataGridViewProcedureList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProcedureList.Size = new System.Drawing.Size(216, 359);
            this.dataGridViewProcedureList.TabIndex = 0;
            // 
            // buttonAddNew
            // 
            this.buttonAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddNew.AutoSize = true;
            this.buttonAddNew.Location = new System.Drawing.Point(3, 368);
            this.buttonAddNew.Name = "buttonAddNew";
            this.buttonAddNew.Size = new System.Drawing.Size(216, 38);
            this.buttonAddNew.TabIndex = 1;
            this.buttonAddNew.Values.Image = global::PATConfigurator.Properties.Resources.add_32;
            this.buttonAddNew.Values.Text = "buttonAddNew";
            this.buttonAddNew.Click += new System.EventHandler(this.buttonAddNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Location = new System.Drawing.Point(3, 412);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(216, 38);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Values.Image = global::PATConfigurator.Properties.Resources.delete_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.buttonAddNew, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewProcedureList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDescriptionValue, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonEditName, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonUpdateAllVisualInspection, 2, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(700, 453);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelDescription
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelDescription, 2);
            this.labelDescription.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelDescription.Location = new System.Drawing.Point(232, 3);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(105, 20);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Values.Text = "labelDescription";
            // 
            // labelDescriptionValue
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelDescriptionValue, 2);
            this.labelDescriptionValue.Location = new System.Drawing.Point(232, 29);
            this.labelDescriptionValue.Name = "labelDescriptionValue";
            this.labelDescriptionValue.Size = new System.Drawing.Size(129, 20);
            this.labelDescriptionValue.TabIndex = 1;
            this.labelDescriptionValue.Values.Text = "labelDescriptionValue";
            // 
            // buttonEditName
            // 
            this.buttonEditName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditName.AutoSize = true;
            this.buttonEditName.Location = new System.Drawing.Point(232, 55);
            this.buttonEditName.Name = "buttonEditName";
            this.buttonEditName.Size = new System.Drawing.Size(134, 38);
            this.buttonEditName.TabIndex = 2;
            this.buttonEditName.Values.Image = global::PATConfigurator.Properties.Resources.Edit32;
            this.buttonEditName.Values.Text = "buttonEditName";
            this.buttonEditName.Click += new System.EventHandler(this.buttonEditName_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(225, 3);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tableLayoutPanel1.SetRowSpan(this.kryptonBorderEdge1, 7);
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(1, 447);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // buttonUpdateAllVisualInspection
            // 
            this.buttonUpdateAllVisualInspection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonUpdateAllVisualInspection.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.buttonUpdateAllVisualInspection, 2);
            this.buttonUpdateAllVisualInspection.Location = new System.Drawing.Point(232, 412);
            this.buttonUpdateAllVisualInspection.Name = "buttonUpdateAllVisualInspection";
            this.buttonUpdateAllVisualInspection.Size = new System.Drawing.Size(223, 38);
            this.buttonUpdateAllVisualInspection.TabIndex = 5;
            this.buttonUpdateAllVisualInspection.Values.Image = global::PATConfigurator.Properties.Resources.Edit32;
            this.buttonUpdateAllVisualInspection.Values.Text = "buttonUpdateAllVisualInspection";
            this.buttonUpdateAllVisualInspection.Click += new System.EventHandler(this.buttonUpdateAllVisualInspection_Click);
            // 
            // controlProcedureBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "controlProcedureBuilder";
            this.Size = new System.Drawing.Size(700, 453);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProcedureList)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
