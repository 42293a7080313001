/*
 * A WinForms control, built on controlTestBaseConfigurate, that edits one RCD IEC measurement step
 * of a test procedure. SetDefault binds three drop-downs to lists of enum and label pairs and
 * clears the enable box. GetConfiguration reads the selected enum keys and five test check boxes
 * into a defaultSettinTestParameterRCD wrapped in a TestParameter, and FillConfiguration writes
 * such a setting back into the controls. Every drop-down or check box change runs
 * ValidateConfiguration, which shows a red info label on an enabled step with no test type ticked.
 * The SelectedValue casts rely on the bound enum keys, so SetDefault runs before reading or
 * filling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PAT815.ApplicationData;
using PATDataLink.CommunicationHandlers;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    public class controlRCD_IECControls : controlTestBaseConfigurate
    {
        #region Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with Enabled set to false in InitializeComponent.
        /// </summary>
        private TableLayoutPanel tableLayoutIEC;
        private KryptonLabel labelIdn;
        private KryptonLabel labelWave;
        private KryptonLabel labelRCD_Typ;
        private KryptonComboBox textBoxIdn;
        private KryptonCheckBox checkBoxIa;
        private KryptonComboBox textBox_Phase;
        private KryptonComboBox textBox_RCDTyp;
        private KryptonLabel labelTestType;
        private KryptonCheckBox checkBoxt05;
        private KryptonCheckBox checkBoxt1;
        private KryptonCheckBox checkBoxt2;
        private KryptonCheckBox checkBoxt5;
        /// <summary>
        /// Red, hidden label with an info icon; only validateTyp shows or hides it.
        /// </summary>
        private KryptonLabel labelTestTypInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Selection changes on all three drop-downs and CheckedChanged on all five check boxes go
        /// to the single handler checkBox_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutIEC = new System.Windows.Forms.TableLayoutPanel();
            this.labelIdn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelWave = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelRCD_Typ = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIdn = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.textBox_Phase = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.textBox_RCDTyp = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBoxIa = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelTestType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxt05 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxt1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxt2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxt5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelTestTypInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutIEC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxIdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Phase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_RCDTyp)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutIEC
            // 
            this.tableLayoutIEC.AutoSize = true;
            this.tableLayoutIEC.ColumnCount = 4;
            this.tableLayoutIEC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIEC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIEC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIEC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIEC.Controls.Add(this.labelIdn, 0, 0);
            this.tableLayoutIEC.Controls.Add(this.labelWave, 0, 1);
            this.tableLayoutIEC.Controls.Add(this.labelRCD_Typ, 0, 2);
            this.tableLayoutIEC.Controls.Add(this.textBoxIdn, 1, 0);
            this.tableLayoutIEC.Controls.Add(this.textBox_Phase, 1, 1);
            this.tableLayoutIEC.Controls.Add(this.textBox_RCDTyp, 1, 2);
            this.tableLayoutIEC.Controls.Add(this.checkBoxIa, 1, 4);
            this.tableLayoutIEC.Controls.Add(this.labelTestType, 0, 4);
            this.tableLayoutIEC.Controls.Add(this.checkBoxt05, 1, 5);
            this.tableLayoutIEC.Controls.Add(this.checkBoxt1, 1, 6);
            this.tableLayoutIEC.Controls.Add(this.checkBoxt2, 1, 8);
            this.tableLayoutIEC.Controls.Add(this.checkBoxt5, 1, 9);
            this.tableLayoutIEC.Controls.Add(this.labelTestTypInfo, 3, 4);
            this.tableLayoutIEC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutIEC.Enabled = false;
            this.tableLayoutIEC.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutIEC.Name = "tableLayoutIEC";
            this.tableLayoutIEC.RowCount = 10;
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIEC.Size = new System.Drawing.Size(532, 211);
            this.tableLayoutIEC.TabIndex = 1;
            // 
            // labelIdn
            // 
            this.labelIdn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelIdn.Location = new System.Drawing.Point(34, 3);
            this.labelIdn.Name = "labelIdn";
            this.labelIdn.Size = new System.Drawing.Size(54, 20);
            this.labelIdn.TabIndex = 1;
            this.labelIdn.Values.Text = "labelIdn";
            // 
            // labelWave
            // 
            this.labelWave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelWave.Location = new System.Drawing.Point(21, 30);
            this.labelWave.Name = "labelWave";
            this.labelWave.Size = new System.Drawing.Size(67, 20);
            this.labelWave.TabIndex = 2;
            this.labelWave.Values.Text = "labelWave";
            // 
            // labelRCD_Typ
            // 
            this.labelRCD_Typ.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRCD_Typ.Location = new System.Drawing.Point(3, 57);
            this.labelRCD_Typ.Name = "labelRCD_Typ";
            this.labelRCD_Typ.Size = new System.Drawing.Size(85, 20);
            this.labelRCD_Typ.TabIndex = 4;
            this.labelRCD_Typ.Values.Text = "labelRCD_Typ";
            // 
            // textBoxIdn
            // 
            this.textBoxIdn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxIdn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxIdn.DropDownWidth = 113;
            this.textBoxIdn.Items.AddRange(new object[] {
            "0.2A",
            "10A",
            "25A"});
            this.textBoxIdn.Location = new System.Drawing.Point(94, 3);
            this.textBoxIdn.Name = "textBoxIdn";
            this.textBoxIdn.Size = new System.Drawing.Size(113, 21);
            this.textBoxIdn.TabIndex = 15;
            this.textBoxIdn.SelectedIndexChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // textBox_Phase
            // 
            this.textBox_Phase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBox_Phase.DropDownWidth = 113;
            this.textBox_Phase.Location = new System.Drawing.Point(94, 30);
            this.textBox_Phase.Name = "textBox_Phase";
            this.textBox_Phase.Size = new System.Drawing.Size(113, 21);
            this.textBox_Phase.TabIndex = 22;
            this.textBox_Phase.SelectedValueChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // textBox_RCDTyp
            // 
            this.textBox_RCDTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBox_RCDTyp.DropDownWidth = 113;
            this.textBox_RCDTyp.Location = new System.Drawing.Point(94, 57);
            this.textBox_RCDTyp.Name = "textBox_RCDTyp";
            this.textBox_RCDTyp.Size = new System.Drawing.Size(113, 21);
            this.textBox_RCDTyp.TabIndex = 23;
            this.textBox_RCDTyp.SelectedValueChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxIa
            // 
            this.checkBoxIa.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxIa.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.checkBoxIa.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.checkBoxIa.Location = new System.Drawing.Point(123, 84);
            this.checkBoxIa.Name = "checkBoxIa";
            this.checkBoxIa.Size = new System.Drawing.Size(84, 20);
            this.checkBoxIa.TabIndex = 17;
            this.checkBoxIa.Text = "checkBoxIa";
            this.checkBoxIa.Values.Text = "checkBoxIa";
            this.checkBoxIa.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelTestType
            // 
            this.labelTestType.Location = new System.Drawing.Point(3, 84);
            this.labelTestType.Name = "labelTestType";
            this.labelTestType.Size = new System.Drawing.Size(85, 20);
            this.labelTestType.TabIndex = 24;
            this.labelTestType.Values.Text = "labelTestType";
            // 
            // checkBoxt05
            // 
            this.checkBoxt05.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxt05.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.checkBoxt05.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.checkBoxt05.Location = new System.Drawing.Point(115, 110);
            this.checkBoxt05.Name = "checkBoxt05";
            this.checkBoxt05.Size = new System.Drawing.Size(92, 20);
            this.checkBoxt05.TabIndex = 25;
            this.checkBoxt05.Text = "checkBoxt05";
            this.checkBoxt05.Values.Text = "checkBoxt05";
            this.checkBoxt05.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxt1
            // 
            this.checkBoxt1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxt1.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.checkBoxt1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.checkBoxt1.Location = new System.Drawing.Point(122, 136);
            this.checkBoxt1.Name = "checkBoxt1";
            this.checkBoxt1.Size = new System.Drawing.Size(85, 20);
            this.checkBoxt1.TabIndex = 26;
            this.checkBoxt1.Text = "checkBoxt1";
            this.checkBoxt1.Values.Text = "checkBoxt1";
            this.checkBoxt1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxt2
            // 
            this.checkBoxt2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxt2.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.checkBoxt2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.checkBoxt2.Location = new System.Drawing.Point(122, 162);
            this.checkBoxt2.Name = "checkBoxt2";
            this.checkBoxt2.Size = new System.Drawing.Size(85, 20);
            this.checkBoxt2.TabIndex = 27;
            this.checkBoxt2.Text = "checkBoxt2";
            this.checkBoxt2.Values.Text = "checkBoxt2";
            this.checkBoxt2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxt5
            // 
            this.checkBoxt5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxt5.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.checkBoxt5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.checkBoxt5.Location = new System.Drawing.Point(122, 188);
            this.checkBoxt5.Name = "checkBoxt5";
            this.checkBoxt5.Size = new System.Drawing.Size(85, 20);
            this.checkBoxt5.TabIndex = 28;
            this.checkBoxt5.Text = "checkBoxt5";
            this.checkBoxt5.Values.Text = "checkBoxt5";
            this.checkBoxt5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelTestTypInfo
            // 
            this.labelTestTypInfo.Location = new System.Drawing.Point(213, 84);
            this.labelTestTypInfo.Name = "labelTestTypInfo";
            this.labelTestTypInfo.Size = new System.Drawing.Size(117, 20);
            this.labelTestTypInfo.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelTestTypInfo.TabIndex = 29;
            this.labelTestTypInfo.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelTestTypInfo.Values.Text = "labelTestTypInfo";
            this.labelTestTypInfo.Visible = false;
            // 
            // controlRCD_IECControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutIEC);
            this.Name = "controlRCD_IECControls";
            this.Size = new System.Drawing.Size(532, 240);
            this.Controls.SetChildIndex(this.tableLayoutIEC, 0);
            this.tableLayoutIEC.ResumeLayout(false);
            this.tableLayoutIEC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxIdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Phase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_RCDTyp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public controlRCD_IECControls()
        {
            InitializeComponent();
            // Stored in the base class field; GetConfiguration stamps the same type on each
            // parameter it builds.
            _typPomiaru = CommunicationHandler.MeasurementType.ST_RCD_IEC;
        }

        /// <summary>
        /// Ustawienie domyślnych wartości wszystkich pól psu w obiekcie. 
        /// </summary>
        internal override void SetDefault()
        {
            // Takes the table background from the current Krypton global palette, HeaderCustom1 in
            // the Normal state, so it follows the active theme.
            tableLayoutIEC.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.HeaderCustom1, PaletteState.Normal);

            List<KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent, string>> listaIdn = new List<KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent, string>>();
            listaIdn.Add(new KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent, string>(PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent.RCD10mA, "10 mA"));
            listaIdn.Add(new KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent, string>(PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent.RCD15mA, "15 mA"));
            listaIdn.Add(new KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent, string>(PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent.RCD30mA, "30 mA"));
            // With DisplayMember "Value" the list shows the label text, and with ValueMember "Key"
            // SelectedValue returns the enum, which GetConfiguration casts to int and
            // FillConfiguration sets back. Index 0 selects "10 mA".
            textBoxIdn.DataSource = new BindingSource(listaIdn, null);
            textBoxIdn.DisplayMember = "Value";
            textBoxIdn.ValueMember = "Key";
            textBoxIdn.SelectedIndex = 0;

            List<KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase, string>> listaPhase = new List<KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase, string>>();
            listaPhase.Add(new KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase, string>(PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase.Dodatnia, "+"));
            listaPhase.Add(new KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase, string>(PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase.Ujemna, "-"));
            listaPhase.Add(new KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase, string>(PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase.Obie, "+/-"));
            // Same binding pattern; index 0 selects Dodatnia, shown as "+".
            textBox_Phase.DataSource = new BindingSource(listaPhase, null);
            textBox_Phase.DisplayMember = "Value";
            textBox_Phase.ValueMember = "Key";
            textBox_Phase.SelectedIndex = 0;


            List<KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDType, string>> listaRCDTyp = new List<KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDType, string>>();
            listaRCDTyp.Add(new KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDType, string>(PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDType.Normal, "Normal"));
            listaRCDTyp.Add(new KeyValuePair<PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDType, string>(PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDType.Short, "Short"));
            // Index 0 selects Normal.
            textBox_RCDTyp.DataSource = new BindingSource(listaRCDTyp, null);
            textBox_RCDTyp.DisplayMember = "Value";
            textBox_RCDTyp.ValueMember = "Key";
            textBox_RCDTyp.SelectedIndex = 0;

            // Leaves the step off, so GetConfiguration returns null and ValidateConfiguration
            // returns true until it is enabled.
            checkBoxEnable.Checked = false;
        }

        /// <summary>
        ///  Pobieranie wartości parametrów testu. 
        /// </summary>
        /// <returns>W przypadku gdy nie wszystkie parametry wypełnione lub wprowadzone dane są niepoprawne zwraca null.</returns>
        internal override PAT815_TestProcedures.TestParameter GetConfiguration()
        {
            // A disabled step yields null, not an empty parameter.
            if (checkBoxEnable.Checked)
            {
                //Obiekt wynikowy.
                PAT815_TestProcedures.TestParameter konfiguracja = new PAT815_TestProcedures.TestParameter();
                konfiguracja.typ = CommunicationHandler.MeasurementType.ST_RCD_IEC;

                //Ustawienia wszystkich  kontorolek.
                ApplicationSettingClass.defaultSettinTestParameterRCD settingPomiaru = new ApplicationSettingClass.defaultSettinTestParameterRCD();

                // Enum keys are stored as ints; for example, choosing "+/-" stores
                // (int)RCDPhase.Obie in phase. The RCD type goes into the field fuseTyp.
                settingPomiaru.Idn = (int)textBoxIdn.SelectedValue;
                settingPomiaru.phase = (int)textBox_Phase.SelectedValue;
                settingPomiaru.fuseTyp = (int)textBox_RCDTyp.SelectedValue;

                settingPomiaru.Ia = checkBoxIa.Checked;
                settingPomiaru.tax05 = checkBoxt05.Checked;
                settingPomiaru.tax1 = checkBoxt1.Checked;
                settingPomiaru.tax2 = checkBoxt2.Checked;
                settingPomiaru.tax5 = checkBoxt5.Checked;

                konfiguracja.setting = settingPomiaru;
                return konfiguracja;
            }
            else
                return null;
        }

        internal override bool ValidateConfiguration()
        {
            // A disabled step always passes, whatever the check boxes hold.
            if (checkBoxEnable.Checked == false)
                return true;
            else
                return validateTyp();
        }

        private bool validateTyp()
        {
            // At least one of the five test types must be ticked. Besides returning the result,
            // this toggles the visibility of labelTestTypInfo.
            if (checkBoxIa.Checked == false && checkBoxt05.Checked == false && checkBoxt1.Checked == false && checkBoxt2.Checked == false && checkBoxt5.Checked == false)
            {
                labelTestTypInfo.Visible = true;
                return false;
            }
            else
            {
                labelTestTypInfo.Visible = false;
                return true;
            }
        }

        internal override void FillConfiguration(PAT815_TestProcedures.TestParameter values)
        {
            // Enables the step first, so the filled values are part of the configuration.
            checkBoxEnable.Checked = true;

            // The cast throws InvalidCastException if values.setting holds any other settings
            // type, so only RCD parameters may be passed here.
            ApplicationSettingClass.defaultSettinTestParameterRCD daneRCD = (ApplicationSettingClass.defaultSettinTestParameterRCD)values.setting;

            // Stored ints are cast back to the enum types so they compare equal to the bound Key
            // values and select the matching entries.
            textBoxIdn.SelectedValue = (PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDCurrent)daneRCD.Idn;
            textBox_Phase.SelectedValue = (PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDPhase)daneRCD.phase;
            textBox_RCDTyp.SelectedValue = (PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings.RCDType)daneRCD.fuseTyp;

            checkBoxIa.Checked = daneRCD.Ia;
            checkBoxt05.Checked = daneRCD.tax05;
            checkBoxt1.Checked = daneRCD.tax1;
            checkBoxt2.Checked = daneRCD.tax2;
            checkBoxt5.Checked = daneRCD.tax5;
        }

        /// <summary>
        /// The bool result is ignored; the call is made only so the info label tracks the current
        /// ticks.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }
    }
}
