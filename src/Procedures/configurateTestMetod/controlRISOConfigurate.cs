/*
 * Edits the settings of one insulation resistance (RISO) test step and turns them into a test
 * parameter and back. SetDefault fills the controls with starting values, GetConfiguration reads
 * them into a RISO settings object, and FillConfiguration writes a saved object back into the
 * controls. The event handlers re-run ValidateConfiguration only so that its red error labels show
 * or hide while the user edits. GetConfiguration parses the text fields directly, so
 * ValidateConfiguration must pass first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using static PAT815.ApplicationData.ApplicationSettingClass;
using static PAT815.ApplicationData.PAT815_TestProcedures;
using PATDataLink.CommunicationHandlers;
using PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings;
using PATConfigurator.Properties;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    public partial class controlRISOConfigurate : controlTestBaseConfigurate
    {
        public controlRISOConfigurate()
        {
            InitializeComponent();
            _typPomiaru = CommunicationHandler.MeasurementType.RISO;
        }

        /// <summary>
        /// The combo box is bound to a voltage dictionary, so each item is a KeyValuePair whose Key
        /// is the RISOVoltage and whose Value is the display text. Time defaults to 10 s within the
        /// range 3–180 s, and the limit defaults to 1 MΩ.
        /// </summary>
        internal override void SetDefault()
        {
            base.SetDefault();
            tableLayoutRISO.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            Dictionary<RISOVoltage, string> rISOVoltages = new Dictionary<RISOVoltage, string>();
            rISOVoltages.Add(RISOVoltage.DC100V, "100 V");
            rISOVoltages.Add(RISOVoltage.DC250V, "250 V");
            rISOVoltages.Add(RISOVoltage.DC500V, "500 V");

            textBoxRISO_UISO.DataSource = new BindingSource(rISOVoltages, null);
            textBoxRISO_UISO.DisplayMember = "Value";
            textBoxRISO_UISO.ValueMember = "Key";
            textBoxRISO_UISO.SelectedIndex = 0;
            textBoxRISO_time.Value = 10;
            textBoxRISO_time.Maximum = 180;
            textBoxRISO_time.Minimum = 3; textBoxRISO_Limit.Text = 1.0F.ToString();
            radioModeSocketProbe.Checked = true;
        }

        /// <summary>
        /// Returns null when the test is disabled.
        /// </summary>
        internal override TestParameter GetConfiguration()
        {
            if (checkBoxEnable.Checked)
            {
                PAT815.ApplicationData.PAT815_TestProcedures.TestParameter testParameter = new TestParameter();
                testParameter.typ = CommunicationHandler.MeasurementType.RISO;
                defaultSettinTestParameterRISO setting = new defaultSettinTestParameterRISO();

                KeyValuePair<RISOVoltage, string> valuePair = (KeyValuePair<RISOVoltage, string>)textBoxRISO_UISO.SelectedItem;
                setting.Uiso = (int)valuePair.Key;

                // A time of -1 stands for continuous measurement.
                if (labelRISO_time_continuity.Checked)
                    setting.time = -1.0F;
                else
                    setting.time = Int32.Parse(textBoxRISO_time.Text);
                // The limit is typed in MΩ and stored in Ω after rounding to two decimals, e.g.
                // "1.234" becomes 1.23 and then 1230000.
                setting.limit = Convert.ToSingle(Math.Round(float.Parse(textBoxRISO_Limit.Text), 2) * Math.Pow(10, 6));
                // The radio buttons map to mode codes 4, 0 and 1; if none is checked, mode keeps
                // its default value.
                if (radioModeSocketProbe.Checked)
                    setting.mode = 4;
                else if (radioModeProbeProbe.Checked)
                    setting.mode = 0;
                else if (radioModeIEC.Checked)
                    setting.mode = 1;
                testParameter.setting = setting;

                return testParameter;
            }
            return null;
        }

        internal override bool ValidateConfiguration()
        {
            // A disabled test is always valid. The && stops at the first failure, so a bad time
            // leaves the limit error label as it was.
            return !checkBoxEnable.Checked || validRISOTime() && validRISOLimit();
        }

        /// <summary>
        /// Reverses GetConfiguration, and checks the enable box first.
        /// </summary>
        internal override void FillConfiguration(TestParameter values)
        {
            checkBoxEnable.Checked = true;
            defaultSettinTestParameterRISO setting = (defaultSettinTestParameterRISO)values.setting;
            textBoxRISO_UISO.SelectedValue = (RISOVoltage)setting.Uiso;

            // Checking the continuity box runs its handler, which disables the time field.
            if (setting.time == -1.0F)
                labelRISO_time_continuity.Checked = true;
            else
                textBoxRISO_time.Value = Convert.ToDecimal(setting.time);
            // Converts Ω back to MΩ with two decimals, e.g. 1230000 becomes "1.23".
            textBoxRISO_Limit.Text = (setting.limit * Math.Pow(10, -6)).ToString("0.00");

            // A mode code other than 4, 0 or 1 leaves the radio buttons unchanged.
            if (setting.mode == 4)
                radioModeSocketProbe.Checked = true;
            else if (setting.mode == 0)
                radioModeProbeProbe.Checked = true;
            else if (setting.mode == 1)
                radioModeIEC.Checked = true;
        }

        /// <summary>
        /// This handler is wired to the voltage combo box. The result of ValidateConfiguration is
        /// ignored and only the error labels change.
        /// </summary>
        private void textBoxRISO_time_ValueChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }

        private void labelRISO_time_continuity_CheckedChanged(object sender, EventArgs e)
        {
            textBoxRISO_time.Enabled = !labelRISO_time_continuity.Checked;

            ValidateConfiguration();
        }

        /// <summary>
        /// Shows a red message when the time text is not an integer or lies outside 3–180 s.
        /// </summary>
        private bool validRISOTime()
        {
            int rValue;
            if (Int32.TryParse(textBoxRISO_time.Text, out rValue))
            {
                if (rValue < 3 || rValue > 180)
                {
                    this.labelRISO_TimeError.Text = "t = 3[s]...180[s]!!!";
                    this.labelRISO_TimeError.Visible = true;
                    return false;
                }
                this.labelRISO_TimeError.Visible = false;
                return true;
            }
            this.labelRISO_TimeError.Text = "t = ???[s]";
            this.labelRISO_TimeError.Visible = true;
            return false;
        }

        /// <summary>
        /// Shows a red message when the limit text is not a number or lies outside 0.01–599.9 MΩ.
        /// </summary>
        private bool validRISOLimit()
        {
            float rValue;
            if (float.TryParse(textBoxRISO_Limit.Text, out rValue))
            {
                if (rValue < 0.01F || rValue > 599.9F)
                {
                    this.labelRISO_LimitError.Text = "Limit = 0.01[MΩ]...599.9[MΩ] !!!";
                    this.labelRISO_LimitError.Visible = true;
                    return false;
                }
                this.labelRISO_LimitError.Visible = false;
                return true;
            }
            this.labelRISO_LimitError.Text = "Is not value!";
            this.labelRISO_LimitError.Visible = true;
            return false;
        }

        /// <summary>
        /// CheckedChanged also fires when a button is unchecked, so validation runs only for the
        /// button that became checked.
        /// </summary>
        private void radioMetodSocket_CheckedChanged(object sender, EventArgs e)
        {
            if (radioModeSocketProbe.Checked)
                ValidateConfiguration();
        }

        private void radioMetodProbe_CheckedChanged(object sender, EventArgs e)
        {
            if (radioModeProbeProbe.Checked)
                ValidateConfiguration();
        }
    }
}
