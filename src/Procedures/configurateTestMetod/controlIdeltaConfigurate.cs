/*
 * Lets the user configure one Idelta test step: a time, a limit in mA, and clamp and polarity
 * flags. FillConfiguration loads a stored TestParameter into the controls, and GetConfiguration
 * reads them back as seconds and amperes. A time of -1 stands for continuous mode. Both change
 * handlers call ValidateConfiguration, which shows or hides the red error labels.
 */
using System;
using System.Windows.Forms;
using PAT815.ApplicationData;
using static PAT815.ApplicationData.PAT815_TestProcedures;
using static PAT815.ApplicationData.ApplicationSettingClass;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    public partial class controlIdeltaConfigurate : controlTestBaseConfigurate
    {
        /// <summary>
        /// Bounds shared by the numeric control and validIdeltaTime, so the allowed range and the
        /// error text stay in step.
        /// </summary>
        int timeMin = 2;
        int timeMax = 180;
        public controlIdeltaConfigurate()
            : base()
        {
            InitializeComponent();
            _typPomiaru = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Idelta;

            // Replaces the designer's 2..60 range with timeMin..timeMax; the designer's initial
            // value of 4 lies inside both ranges.
            textBoxIdelta_time.Minimum = timeMin;
            textBoxIdelta_time.Maximum = timeMax;
        }

        internal override void SetDefault()
        {
            tableLayoutIdelta.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            textBoxIdelta_time.Value = 5;
            // The limit text is in mA, so 0.1 means 0.1 mA.
            textBoxIdelta_Limit.Text = 0.1f.ToString();
        }

        internal override TestParameter GetConfiguration()
        {
            // A disabled step gives null instead of a parameter.
            if (checkBoxEnable.Checked)
            {

                TestParameter temporalTestProcedureStep = new TestParameter();
                temporalTestProcedureStep.typ = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.Idelta;

                defaultSettinTestParameterIdelta setting = new defaultSettinTestParameterIdelta();

                // Continuous mode is stored as time -1, which FillConfiguration reads back as the
                // checkbox state.
                if (checkBox_t_continuity.Checked)
                    setting.time = -1;
                else
                    setting.time = int.Parse(textBoxIdelta_time.Text);

                // Converts mA to A after rounding to two decimals, e.g. "1.234" becomes 1.23 and
                // then 0.00123. decimal.Parse throws on text that is not a number, so validation
                // needs to pass first.
                setting.limitI = Math.Round(decimal.Parse(textBoxIdelta_Limit.Text), 2) * 0.001m;

                setting.clamp = checkBox_Clamp.Checked;
                setting.changePolarity = checkBoxPolarity.Checked;

                temporalTestProcedureStep.setting = setting;

                return temporalTestProcedureStep;
            }

            return null;
        }

        internal override bool ValidateConfiguration()
        {
            // A disabled step counts as valid, and the error labels keep whatever state they had.
            if (checkBoxEnable.Checked == false)
                return true;

            // The && short-circuits, so when the time is invalid the limit label is not refreshed.
            return (validIdeltaTime() && validIdeltaLimit());
        }

        internal override void FillConfiguration(TestParameter values)
        {
            checkBoxEnable.Checked = true;

            // The cast throws if the stored setting is not an Idelta setting.
            defaultSettinTestParameterIdelta setting = (defaultSettinTestParameterIdelta)values.setting;

            if (setting.time == -1)
            {
                // The numeric value is left unchanged here; checking the box only disables it.
                checkBox_t_continuity.Checked = true;
            }
            else
            {
                checkBox_t_continuity.Checked = false;

                textBoxIdelta_time.Value = Convert.ToDecimal(setting.time);
            }

            // Converts A back to mA with two decimals, e.g. 0.00123 becomes "1.23", the inverse of
            // GetConfiguration.
            textBoxIdelta_Limit.Text = (setting.limitI * 1000).ToString("0.00");

            checkBox_Clamp.Checked = setting.clamp;
            checkBoxPolarity.Checked = setting.changePolarity;
        }

        #region Parametry

        private void textBoxIdelta_time_ValueChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }

        /// <summary>
        /// Reads the control's text, not its Value, so typed text that does not parse shows the
        /// "???" message.
        /// </summary>
        private bool validIdeltaTime()
        {
            int value;
            if (int.TryParse(textBoxIdelta_time.Text, out value))
            {
                if (value < timeMin || value > timeMax)
                {
                    labelIdelta_TimeError.Text = "t = " + timeMin + "[s]..." + timeMax + "[s]!!!";
                    labelIdelta_TimeError.Visible = true;
                    return false;
                }
                else
                {
                    labelIdelta_TimeError.Visible = false;
                    return true;
                }
            }
            else
            {
                labelIdelta_TimeError.Text = "t = ???[s]";
                labelIdelta_TimeError.Visible = true;
                return false;
            }
        }

        private void textBoxIdelta_Limit_TextChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }

        private bool validIdeltaLimit()
        {

            float value;
            if (float.TryParse(textBoxIdelta_Limit.Text, out value))
            {
                // Accepts 0.01 to 9.9 mA inclusive; values outside this range show the range
                // message.
                if (value < 0.01f || value > 9.9f)
                {
                    labelIdelta_LimitError.Text = "Limit = 0.01[mA]...9.9[mA] !!!";
                    labelIdelta_LimitError.Visible = true;
                    return false;
                }
                else
                {
                    labelIdelta_LimitError.Visible = false;
                    return true;
                }
            }
            else
            {
                labelIdelta_LimitError.Text = "Is not value!";
                labelIdelta_LimitError.Visible = true;
                return false;
            }
        }

        #endregion

        private void checkBox_t_continuity_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIdelta_time.Enabled = !checkBox_t_continuity.Checked;
        }
    }
}
