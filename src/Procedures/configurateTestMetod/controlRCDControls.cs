/*
 * Edits the settings of one RCD test step. SetDefault binds the three drop-downs to enum-keyed
 * display pairs and clears the inherited enable box. FillConfiguration loads a saved TestParameter
 * into the same controls, selecting drop-down items by enum key, which only matches once
 * SetDefault has bound the lists. GetConfiguration reads the controls back into a new
 * TestParameter, or returns null when the step is disabled. Every drop-down or test-type check box
 * change reruns ValidateConfiguration, which requires at least one test type and shows a red
 * warning label otherwise.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using static PAT815.ApplicationData.ApplicationSettingClass;
using static PAT815.ApplicationData.PAT815_TestProcedures;
using PATConfigurator.Properties;
using PATDataLink.CommunicationHandlers;
using PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings;

#endregion

namespace PATConfigurator.Procedures.configurateTestMetod
{
    public class controlRCDControls : controlTestBaseConfigurate
    {
        #region Variables

        private IContainer components;
        private TableLayoutPanel tableLayoutRCD;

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
        /// Red warning label, hidden at start; validateTyp shows it while no test type is checked
        /// and hides it again once one is.
        /// </summary>
        private KryptonLabel labelTestTypInfo;

        #endregion Variables

        //******************************************************************
        //******************************************************************
        //******************************************************************

        #region Properties

        #endregion Properties

        //******************************************************************
        //******************************************************************
        //******************************************************************

        #region Public Functions

        public controlRCDControls()
        {
            InitializeComponent();

            // Marks this editor as the RCD measurement, the same type GetConfiguration stamps on
            // every parameter it builds.
            _typPomiaru = CommunicationHandler.MeasurementType.RCD;
        }

        //******************************************************************
        internal override void SetDefault()
        {
            // Takes the table background from the current Krypton palette so the panel matches the
            // active theme.
            tableLayoutRCD.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            List<KeyValuePair<RCDCurrent, string>> listaIdn = new List<KeyValuePair<RCDCurrent, string>>();

            listaIdn.Add(new KeyValuePair<RCDCurrent, string>(RCDCurrent._10mA, "10 mA"));
            listaIdn.Add(new KeyValuePair<RCDCurrent, string>(RCDCurrent._15mA, "15 mA"));
            listaIdn.Add(new KeyValuePair<RCDCurrent, string>(RCDCurrent._30mA, "30 mA"));

            // DisplayMember shows the text and ValueMember makes SelectedValue return the enum
            // key, e.g. choosing "15 mA" yields RCDCurrent._15mA.
            textBoxIdn.DataSource = new BindingSource(listaIdn, null);
            textBoxIdn.DisplayMember = "Value";
            textBoxIdn.ValueMember = "Key";
            // Index 0 makes 10 mA the default; changing the index also raises the handler that
            // reruns validation.
            textBoxIdn.SelectedIndex = 0;

            List<KeyValuePair<RCDPhase, string>> listaPhase = new List<KeyValuePair<RCDPhase, string>>();

            listaPhase.Add(new KeyValuePair<RCDPhase, string>(RCDPhase.Positiv, "+"));
            listaPhase.Add(new KeyValuePair<RCDPhase, string>(RCDPhase.Negativ, "-"));
            // The combined "+/-" choice maps to RCDPhase.Off.
            listaPhase.Add(new KeyValuePair<RCDPhase, string>(RCDPhase.Off, "+/-"));

            textBox_Phase.DataSource = new BindingSource(listaPhase, null);
            textBox_Phase.DisplayMember = "Value";
            textBox_Phase.ValueMember = "Key";
            textBox_Phase.SelectedIndex = 0;

            List<KeyValuePair<RCDType, string>> listaRCDTyp = new List<KeyValuePair<RCDType, string>>();

            listaRCDTyp.Add(new KeyValuePair<RCDType, string>(RCDType._Normal, "Normal"));
            listaRCDTyp.Add(new KeyValuePair<RCDType, string>(RCDType._Short, "Short"));

            textBox_RCDTyp.DataSource = new BindingSource(listaRCDTyp, null);
            textBox_RCDTyp.DisplayMember = "Value";
            textBox_RCDTyp.ValueMember = "Key";
            textBox_RCDTyp.SelectedIndex = 0;

            // With the box clear, GetConfiguration returns null and ValidateConfiguration returns
            // true until the user enables the step or FillConfiguration runs.
            checkBoxEnable.Checked = false;
        }

        //********************************************************
        internal override TestParameter GetConfiguration()
        {
            if (checkBoxEnable.Checked)
            {
                TestParameter parameter = new TestParameter();
                defaultSettinTestParameterRCD paramRCD = new defaultSettinTestParameterRCD();
                parameter.typ = CommunicationHandler.MeasurementType.RCD;

                // SelectedValue holds a boxed enum that is unboxed to int, so an item must be
                // selected; SetDefault ensures this by choosing index 0.
                paramRCD.Idn = (int)textBoxIdn.SelectedValue;
                paramRCD.phase = (int)textBox_Phase.SelectedValue;
                // The RCD type selection is stored in the fuseTyp field.
                paramRCD.fuseTyp = (int)textBox_RCDTyp.SelectedValue;
                paramRCD.Ia = checkBoxIa.Checked;
                paramRCD.tax05 = checkBoxt05.Checked;
                paramRCD.tax1 = checkBoxt1.Checked;
                paramRCD.tax2 = checkBoxt2.Checked;
                paramRCD.tax5 = checkBoxt5.Checked;

                parameter.setting = paramRCD;

                return parameter;
            }
            else
            {
                // A disabled step produces no parameter at all rather than an empty one.
                return null;
            }
        }

        //********************************************************
        internal override bool ValidateConfiguration()
        {
            if (checkBoxEnable.Checked)
            {
                // Only an enabled step is checked; while disabled the warning label keeps whatever
                // visibility it last had.
                return validateTyp();
            }
            else
            {
                return true;
            }
        }

        //********************************************************
        private bool validateTyp()
        {
            // Passes if any one of the five boxes is checked, e.g. only t2 checked gives true and
            // hides the label.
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

        //********************************************************
        internal override void FillConfiguration(TestParameter values)
        {
            // Enables the step first, so a loaded configuration is always treated as active.
            checkBoxEnable.Checked = true;
            // Throws InvalidCastException if the setting is not an RCD parameter, so callers must
            // pass one built for this measurement type.
            defaultSettinTestParameterRCD paramRCD = (defaultSettinTestParameterRCD)values.setting;
            // The stored ints are cast back to their enums because the bound keys are enum values;
            // a plain boxed int would not equal any key and would select nothing.
            textBoxIdn.SelectedValue = ((RCDCurrent)paramRCD.Idn);
            textBox_Phase.SelectedValue = ((RCDPhase)paramRCD.phase);
            textBox_RCDTyp.SelectedValue = ((RCDType)paramRCD.fuseTyp);
            checkBoxIa.Checked = paramRCD.Ia;
            checkBoxt05.Checked = paramRCD.tax05;
            checkBoxt1.Checked = paramRCD.tax1;
            checkBoxt2.Checked = paramRCD.tax2;
            checkBoxt5.Checked = paramRCD.tax5;
        }

        #endregion Public Functions

        //******************************************************************

        #region Private Functions

        //******************************************************************
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the test-type check boxes, textBoxIdn's SelectedIndexChanged and the other
            // two drop-downs' SelectedValueChanged, so any edit refreshes the warning label.
            ValidateConfiguration();
        }
        #region Component Designer generated code

        //******************************************************************
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base
            // class free the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //******************************************************************
        private void InitializeComponent()
        {
            tableLayoutRCD = new System.Windows.Forms.TableLayoutPanel();
            labelIdn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            labelWave = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            labelRCD_Typ = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            textBoxIdn = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            textBox_Phase = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            textBox_RCDTyp = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            checkBoxIa = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            labelTestType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            checkBoxt05 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            checkBoxt1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            checkBoxt2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            checkBoxt5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            labelTestTypInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            tableLayoutRCD.SuspendLayout();
            ((ISupportInitialize)(textBoxIdn)).BeginInit();
            ((ISupportInitialize)(textBox_Phase)).BeginInit();
            ((ISupportInitialize)(textBox_RCDTyp)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutRCD
            // 
            tableLayoutRCD.AutoSize = true;
            tableLayoutRCD.ColumnCount = 4;
            tableLayoutRCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutRCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutRCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutRCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutRCD.Controls.Add(labelIdn, 0, 0);
            tableLayoutRCD.Controls.Add(labelWave, 0, 1);
            tableLayoutRCD.Controls.Add(labelRCD_Typ, 0, 2);
            tableLayoutRCD.Controls.Add(textBoxIdn, 1, 0);
            tableLayoutRCD.Controls.Add(textBox_Phase, 1, 1);
            tableLayoutRCD.Controls.Add(textBox_RCDTyp, 1, 2);
            tableLayoutRCD.Controls.Add(checkBoxIa, 1, 4);
            tableLayoutRCD.Controls.Add(labelTestType, 0, 4);
            tableLayoutRCD.Controls.Add(checkBoxt05, 1, 5);
            tableLayoutRCD.Controls.Add(checkBoxt1, 1, 6);
            tableLayoutRCD.Controls.Add(checkBoxt2, 1, 8);
            tableLayoutRCD.Controls.Add(checkBoxt5, 1, 9);
            tableLayoutRCD.Controls.Add(labelTestTypInfo, 3, 4);
            tableLayoutRCD.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutRCD.Enabled = false;
            tableLayoutRCD.Location = new System.Drawing.Point(0, 29);
            tableLayoutRCD.Name = "tableLayoutRCD";
            tableLayoutRCD.RowCount = 10;
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutRCD.Size = new System.Drawing.Size(532, 211);
            tableLayoutRCD.TabIndex = 1;
            // 
            // labelIdn
            // 
            labelIdn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelIdn.Location = new System.Drawing.Point(34, 3);
            labelIdn.Name = "labelIdn";
            labelIdn.Size = new System.Drawing.Size(54, 20);
            labelIdn.TabIndex = 1;
            labelIdn.Values.Text = "labelIdn";
            // 
            // labelWave
            // 
            labelWave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelWave.Location = new System.Drawing.Point(21, 30);
            labelWave.Name = "labelWave";
            labelWave.Size = new System.Drawing.Size(67, 20);
            labelWave.TabIndex = 2;
            labelWave.Values.Text = "labelWave";
            // 
            // labelRCD_Typ
            // 
            labelRCD_Typ.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelRCD_Typ.Location = new System.Drawing.Point(3, 57);
            labelRCD_Typ.Name = "labelRCD_Typ";
            labelRCD_Typ.Size = new System.Drawing.Size(85, 20);
            labelRCD_Typ.TabIndex = 4;
            labelRCD_Typ.Values.Text = "labelRCD_Typ";
            // 
            // textBoxIdn
            // 
            textBoxIdn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            textBoxIdn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            textBoxIdn.DropDownWidth = 113;
            textBoxIdn.Items.AddRange(new object[] { "0.2A", "10A", "25A" });
            textBoxIdn.Location = new System.Drawing.Point(94, 3);
            textBoxIdn.Name = "textBoxIdn";
            textBoxIdn.Size = new System.Drawing.Size(113, 21);
            textBoxIdn.TabIndex = 15;
            textBoxIdn.SelectedIndexChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // textBox_Phase
            // 
            textBox_Phase.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            textBox_Phase.DropDownWidth = 113;
            textBox_Phase.Location = new System.Drawing.Point(94, 30);
            textBox_Phase.Name = "textBox_Phase";
            textBox_Phase.Size = new System.Drawing.Size(113, 21);
            textBox_Phase.TabIndex = 22;
            textBox_Phase.SelectedValueChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // textBox_RCDTyp
            // 
            textBox_RCDTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            textBox_RCDTyp.DropDownWidth = 113;
            textBox_RCDTyp.Location = new System.Drawing.Point(94, 57);
            textBox_RCDTyp.Name = "textBox_RCDTyp";
            textBox_RCDTyp.Size = new System.Drawing.Size(113, 21);
            textBox_RCDTyp.TabIndex = 23;
            textBox_RCDTyp.SelectedValueChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxIa
            // 
            checkBoxIa.Anchor = System.Windows.Forms.AnchorStyles.Right;
            checkBoxIa.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            checkBoxIa.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            checkBoxIa.Location = new System.Drawing.Point(123, 84);
            checkBoxIa.Name = "checkBoxIa";
            checkBoxIa.Size = new System.Drawing.Size(84, 20);
            checkBoxIa.TabIndex = 17;
            checkBoxIa.Text = "checkBoxIa";
            checkBoxIa.Values.Text = "checkBoxIa";
            checkBoxIa.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelTestType
            // 
            labelTestType.Location = new System.Drawing.Point(3, 84);
            labelTestType.Name = "labelTestType";
            labelTestType.Size = new System.Drawing.Size(85, 20);
            labelTestType.TabIndex = 24;
            labelTestType.Values.Text = "labelTestType";
            // 
            // checkBoxt05
            // 
            checkBoxt05.Anchor = System.Windows.Forms.AnchorStyles.Right;
            checkBoxt05.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            checkBoxt05.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            checkBoxt05.Location = new System.Drawing.Point(115, 110);
            checkBoxt05.Name = "checkBoxt05";
            checkBoxt05.Size = new System.Drawing.Size(92, 20);
            checkBoxt05.TabIndex = 25;
            checkBoxt05.Text = "checkBoxt05";
            checkBoxt05.Values.Text = "checkBoxt05";
            checkBoxt05.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxt1
            // 
            checkBoxt1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            checkBoxt1.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            checkBoxt1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            checkBoxt1.Location = new System.Drawing.Point(122, 136);
            checkBoxt1.Name = "checkBoxt1";
            checkBoxt1.Size = new System.Drawing.Size(85, 20);
            checkBoxt1.TabIndex = 26;
            checkBoxt1.Text = "checkBoxt1";
            checkBoxt1.Values.Text = "checkBoxt1";
            checkBoxt1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxt2
            // 
            checkBoxt2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            checkBoxt2.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            checkBoxt2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            checkBoxt2.Location = new System.Drawing.Point(122, 162);
            checkBoxt2.Name = "checkBoxt2";
            checkBoxt2.Size = new System.Drawing.Size(85, 20);
            checkBoxt2.TabIndex = 27;
            checkBoxt2.Text = "checkBoxt2";
            checkBoxt2.Values.Text = "checkBoxt2";
            checkBoxt2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxt5
            // 
            checkBoxt5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            checkBoxt5.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            checkBoxt5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            checkBoxt5.Location = new System.Drawing.Point(122, 188);
            checkBoxt5.Name = "checkBoxt5";
            checkBoxt5.Size = new System.Drawing.Size(85, 20);
            checkBoxt5.TabIndex = 28;
            checkBoxt5.Text = "checkBoxt5";
            checkBoxt5.Values.Text = "checkBoxt5";
            checkBoxt5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelTestTypInfo
            // 
            labelTestTypInfo.Location = new System.Drawing.Point(213, 84);
            labelTestTypInfo.Name = "labelTestTypInfo";
            labelTestTypInfo.Size = new System.Drawing.Size(117, 20);
            labelTestTypInfo.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            labelTestTypInfo.TabIndex = 29;
            labelTestTypInfo.Values.Image = Resources.info_16_3;
            labelTestTypInfo.Values.Text = "labelTestTypInfo";
            labelTestTypInfo.Visible = false;
            // 
            // controlRCDControls
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutRCD);
            Name = "controlRCDControls";
            Size = new System.Drawing.Size(532, 240);
            Controls.SetChildIndex(tableLayoutRCD, 0);
            tableLayoutRCD.ResumeLayout(false);
            tableLayoutRCD.PerformLayout();
            ((ISupportInitialize)(textBoxIdn)).EndInit();
            ((ISupportInitialize)(textBox_Phase)).EndInit();
            ((ISupportInitialize)(textBox_RCDTyp)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Component Designer generated code

        #endregion Private Functions
    }
}
