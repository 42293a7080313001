using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PAT815.ApplicationData;
using PATConfigurator.Procedures.configurateTestMetod;
using PATDataLink.CommunicationHandlers;
using static xmlConfiguration;

namespace PATConfigurator.Procedures
{
    /// <summary>
    /// Edycja procedury: nazwy, mierniki, oględziny i testy
    /// </summary>
    internal class frmEditProcedureName : Form
    {
        private PAT815_TestProcedures.Procedure _procedure = new PAT815_TestProcedures.Procedure();
        private PAT8XX[] _meterMerged = new PAT8XX[0];
        private PAT815_TestProcedures.TestParameter _visualInspection;
        private controlTestBaseConfigurate[] _testControls;

        public frmEditProcedureName()
        {
            InitializeComponent();
            // This array decides which tests are loaded and saved, and in what order they follow
            // visual inspection in the saved configuration. A control left out of it is never
            // filled or saved.
            _testControls = new controlTestBaseConfigurate[] { controlRPE, controlRISO, controlIdelta, controlISUB, controlIt, controlIPE, controlPower, controlHV, controlRCD, controlRCD_IEC };
            foreach (PAT8XX model in Enum.GetValues(typeof(PAT8XX)))
            {
                // NaN is left out of the list, so it can never be checked as a meter.
                if (model != PAT8XX.NaN)
                    checkedListMeters.Items.Add(model);
            }
            pat8xxConfigurator.lang.WczytajAutoDlaKontenera(this.Controls, true, "frmEditProcedureName");
            // At this point the procedure is empty, so every test control starts at its defaults.
            FillControls();
        }

        internal bool IsAutoProcedure { get; set; }

        internal PAT815_TestProcedures.Procedure Procedure
        {
            get { return _procedure; }
            // Null becomes an empty procedure. Each assignment refills every control.
            set { _procedure = value ?? new PAT815_TestProcedures.Procedure(); FillControls(); }
        }

        internal PAT8XX[] meterMerged
        {
            get { return _meterMerged; }
            set
            {
                // Only models shown in the list can appear checked. On OK, the array is replaced
                // by the checked items.
                _meterMerged = value ?? new PAT8XX[0];
                for (int i = 0; i < checkedListMeters.Items.Count; i++)
                    checkedListMeters.SetItemChecked(i, Array.IndexOf(_meterMerged, (PAT8XX)checkedListMeters.Items[i]) >= 0);
            }
        }

        private void FillControls()
        {
            textBoxShortName.Text = _procedure.ShortName;
            textBoxName.Text = _procedure.Name;
            textBoxDescription.Text = _procedure.Description;
            checkBoxMultiBoxMode.Checked = _procedure.MultiBoxMode;
            // The existing entry is kept so that saving reuses its settings instead of resetting
            // them.
            _visualInspection = _procedure.configuration.Find(t => t.typ == CommunicationHandler.MeasurementType.VisualInspection);
            checkBoxVisualInspection.Checked = _visualInspection != null;
            foreach (controlTestBaseConfigurate control in _testControls)
            {
                // The control is reset first, so a test missing from this procedure does not show
                // values left from a previous one.
                control.SetDefault();
                // Only the first entry of each type is loaded. Other entries, and types without a
                // control, are not carried into the saved result.
                PAT815_TestProcedures.TestParameter test = _procedure.configuration.Find(t => t.typ == control.TypPomiaru);
                if (test != null)
                    control.FillConfiguration(test);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            foreach (controlTestBaseConfigurate control in _testControls)
            {
                // The form stays open on the first invalid test, and nothing has been changed yet.
                if (!control.ValidateConfiguration())
                {
                    panelTests.ScrollControlIntoView(control);
                    return;
                }
            }

            // A new object is built, so the original stays untouched until every check passes.
            // Only ID is carried over.
            PAT815_TestProcedures.Procedure result = new PAT815_TestProcedures.Procedure();
            result.ID = _procedure.ID;
            result.ShortName = textBoxShortName.Text;
            result.Name = textBoxName.Text;
            result.Description = textBoxDescription.Text;
            result.MultiBoxMode = checkBoxMultiBoxMode.Checked;
            if (checkBoxVisualInspection.Checked)
            {
                if (_visualInspection == null)
                    _visualInspection = new PAT815_TestProcedures.TestParameter { typ = CommunicationHandler.MeasurementType.VisualInspection, setting = new ApplicationSettingClass.defaultSettinTestParameterVisualityTest() };
                result.configuration.Add(_visualInspection);
            }
            foreach (controlTestBaseConfigurate control in _testControls)
            {
                PAT815_TestProcedures.TestParameter test = control.GetConfiguration();
                // Null means the control contributes no test.
                if (test != null)
                    result.configuration.Add(test);
            }

            List<PAT8XX> meters = new List<PAT8XX>();
            foreach (object item in checkedListMeters.CheckedItems)
                meters.Add((PAT8XX)item);

            _procedure = result;
            _meterMerged = meters.ToArray();
            this.DialogResult = DialogResult.OK;
        }

        #region Kod generowany przez Projektanta

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelShortName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxShortName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxMultiBoxMode = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelMeters = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkedListMeters = new System.Windows.Forms.CheckedListBox();
            this.checkBoxVisualInspection = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.panelTests = new System.Windows.Forms.FlowLayoutPanel();
            this.controlRPE = new PATConfigurator.Procedures.configurateTestMetod.controlRPEConfigurate();
            this.controlRISO = new PATConfigurator.Procedures.configurateTestMetod.controlRISOConfigurate();
            this.controlIdelta = new PATConfigurator.Procedures.configurateTestMetod.controlIdeltaConfigurate();
            this.controlISUB = new PATConfigurator.Procedures.configurateTestMetod.controlISUBConfigurate();
            this.controlIt = new PATConfigurator.Procedures.configurateTestMetod.controlItConfigurate();
            this.controlIPE = new PATConfigurator.Procedures.configurateTestMetod.controlIPEControls();
            this.controlPower = new PATConfigurator.Procedures.configurateTestMetod.controlPowerTestConfigurate();
            this.controlHV = new PATConfigurator.Procedures.configurateTestMetod.controlHVConfigurate();
            this.controlRCD = new PATConfigurator.Procedures.configurateTestMetod.controlRCDControls();
            this.controlRCD_IEC = new PATConfigurator.Procedures.configurateTestMetod.controlRCD_IECControls();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelTests.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelShortName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxShortName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxMultiBoxMode, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMeters, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkedListMeters, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxVisualInspection, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(560, 250);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelShortName, labelName, labelDescription, labelMeters
            // 
            this.labelShortName.Name = "labelShortName";
            this.labelShortName.Values.Text = "labelShortName";
            this.labelName.Name = "labelName";
            this.labelName.Values.Text = "labelName";
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Values.Text = "labelDescription";
            this.labelMeters.Name = "labelMeters";
            this.labelMeters.Values.Text = "labelMeters";
            // 
            // textBoxShortName, textBoxName, textBoxDescription
            // 
            this.textBoxShortName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxShortName.Name = "textBoxShortName";
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxName.Name = "textBoxName";
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(400, 40);
            // 
            // checkBoxMultiBoxMode, checkBoxVisualInspection
            // 
            this.checkBoxMultiBoxMode.Name = "checkBoxMultiBoxMode";
            this.checkBoxMultiBoxMode.Values.Text = "checkBoxMultiBoxMode";
            this.checkBoxVisualInspection.Name = "checkBoxVisualInspection";
            this.checkBoxVisualInspection.Values.Text = "checkBoxVisualInspection";
            // 
            // checkedListMeters
            // 
            this.checkedListMeters.CheckOnClick = true;
            this.checkedListMeters.MultiColumn = true;
            this.checkedListMeters.Name = "checkedListMeters";
            this.checkedListMeters.Size = new System.Drawing.Size(400, 60);
            // 
            // panelTests
            // 
            this.panelTests.AutoScroll = true;
            this.panelTests.Controls.Add(this.controlRPE);
            this.panelTests.Controls.Add(this.controlRISO);
            this.panelTests.Controls.Add(this.controlIdelta);
            this.panelTests.Controls.Add(this.controlISUB);
            this.panelTests.Controls.Add(this.controlIt);
            this.panelTests.Controls.Add(this.controlIPE);
            this.panelTests.Controls.Add(this.controlPower);
            this.panelTests.Controls.Add(this.controlHV);
            this.panelTests.Controls.Add(this.controlRCD);
            this.panelTests.Controls.Add(this.controlRCD_IEC);
            this.panelTests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTests.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelTests.Name = "panelTests";
            this.panelTests.WrapContents = false;
            // 
            // the ten test controls, each switched on under the name of its test
            // 
            this.controlRPE.Name = "controlRPE";
            this.controlRISO.Name = "controlRISO";
            this.controlIdelta.Name = "controlIdelta";
            this.controlISUB.Name = "controlISUB";
            this.controlIt.Name = "controlIt";
            this.controlIPE.Name = "controlIPE";
            this.controlPower.Name = "controlPower";
            this.controlHV.Name = "controlHV";
            this.controlRCD.Name = "controlRCD";
            this.controlRCD_IEC.Name = "controlRCD_IEC";
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonOK, buttonCancel
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Values.Image = global::PATConfigurator.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Values.Image = global::PATConfigurator.Properties.Resources.close3_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmEditProcedureName
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(600, 700);
            this.Controls.Add(this.panelTests);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelButtons);
            this.Name = "frmEditProcedureName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditProcedureName";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelTests.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelShortName;
        private KryptonTextBox textBoxShortName;
        private KryptonLabel labelName;
        private KryptonTextBox textBoxName;
        private KryptonLabel labelDescription;
        private KryptonTextBox textBoxDescription;
        private KryptonCheckBox checkBoxMultiBoxMode;
        private KryptonLabel labelMeters;
        private System.Windows.Forms.CheckedListBox checkedListMeters;
        private KryptonCheckBox checkBoxVisualInspection;
        private System.Windows.Forms.FlowLayoutPanel panelTests;
        private controlRPEConfigurate controlRPE;
        private controlRISOConfigurate controlRISO;
        private controlIdeltaConfigurate controlIdelta;
        private controlISUBConfigurate controlISUB;
        private controlItConfigurate controlIt;
        private controlIPEControls controlIPE;
        private controlPowerTestConfigurate controlPower;
        private controlHVConfigurate controlHV;
        private controlRCDControls controlRCD;
        private controlRCD_IECControls controlRCD_IEC;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
    }
}
