/*
 * Panel that configures the Isub test: it shows time and limit inputs, checks them, and turns them
 * into a TestParameter or fills them back from one. GetConfiguration and FillConfiguration are
 * inverses: a continuous-time tick maps to time -1, and the limit is entered in mA but stored
 * scaled by 0.001. The change handlers run ValidateConfiguration so the red error labels stay
 * current while the user types.
 */
using ComponentFactory.Krypton.Toolkit;
using static PAT815.ApplicationData.ApplicationSettingClass;
using PATConfigurator.Properties;
using System;
using System.Windows.Forms;
using static PAT815.ApplicationData.PAT815_TestProcedures;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    public partial class controlISUBConfigurate : controlTestBaseConfigurate
    {
        #region variable
        /// <summary>
        /// Upper bound used both for the spin box range and for the time check, so it replaces the
        /// designer's maximum of 60.
        /// </summary>
        int timeMin = 1, timeMax = 180;
        #endregion
        #region main 
        public controlISUBConfigurate()
        {
            InitializeComponent();
            this._typPomiaru = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.test_isub;
            textBoxISUB_time.Minimum = timeMin;
            textBoxISUB_time.Maximum = timeMax;
        }
        internal override void SetDefault()
        {
            // Paints the table with the current global Krypton palette's docker background.
            this.tableLayoutISUB.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.WindowDocker, PaletteState.Normal);
            textBoxISUB_time.Value = 5;
            checkIsubContinuityTime.Checked = false;
            // The limit text is produced with the current culture's float formatting, which
            // validISUBLimit parses with the same culture.
            textBoxISUB_Limit.Text = 0.1f.ToString();
        }
        internal override TestParameter GetConfiguration()
        {
            // A disabled test yields null instead of a parameter.
            if (checkBoxEnable.Checked == true)
            {
                TestParameter test = new TestParameter();
                test.typ = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.test_isub;
                PAT815.ApplicationData.ApplicationSettingClass.defaultSettinTestParameterIsub ustawieniaIsub = new defaultSettinTestParameterIsub();
                if (checkIsubContinuityTime.Checked == true)
                {
                    // -1 marks a continuous test; the spin box value is ignored in this case.
                    ustawieniaIsub.time = -1;
                }
                else
                {
                    ustawieniaIsub.time = int.Parse(textBoxISUB_time.Text);
                }
                // The field holds mA, rounded to two decimals before scaling; for example "1.5" is
                // stored as 0.0015.
                ustawieniaIsub.Limit = Convert.ToSingle(Math.Round(float.Parse(this.textBoxISUB_Limit.Text), 2) * 0.001);
                test.setting = ustawieniaIsub;
                return test;
            }
            else return null;
        }
        internal override bool ValidateConfiguration()
        {
            // Disabled tests always pass. With &&, a failed time check skips the limit check, so
            // the limit error label keeps its previous state.
            if (checkBoxEnable.Checked == true)
                if ((validISUBTime() == true) &&
                    (validISUBLimit() == true)) return true;
                else return false;
            else return true;
        }
        internal override void FillConfiguration(TestParameter values)
        {
            checkBoxEnable.Checked = true;
            // The setting is cast without a check, so values must carry a
            // defaultSettinTestParameterIsub.
            defaultSettinTestParameterIsub ustawieniaIsub = (defaultSettinTestParameterIsub)values.setting;
            if (ustawieniaIsub.time == -1)
            {
                checkIsubContinuityTime.Checked = true;
            }
            else
            {
                checkIsubContinuityTime.Checked = false;
                // Assigning a time outside the 1..180 range throws, as NumericUpDown rejects
                // values past Minimum or Maximum.
                textBoxISUB_time.Value = Convert.ToDecimal(ustawieniaIsub.time);
            }
            // Undoes the 0.001 scaling from GetConfiguration, e.g. 0.0015 shows as "1.50".
            textBoxISUB_Limit.Text = (ustawieniaIsub.Limit * 1000d).ToString("0.00");
        }
        #endregion
        #region events
        #region Isub
        private void textBoxISUB_time_ValueChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }
        private bool validISUBTime()
        {
            // Reads the spin box text rather than Value, so typed but uncommitted text is checked
            // too.
            if (Int32.TryParse(textBoxISUB_time.Text, out int time))
            {
                if (time < timeMin || time > timeMax)
                {
                    this.labelISUB_TimeError.Text = "t = " + timeMin + "[s]..." + timeMax + "[s]!!!";
                    this.labelISUB_TimeError.Visible = true;
                    return false;
                }
                else
                {
                    this.labelISUB_TimeError.Visible = false;
                    return true;
                }
            }
            else
            {
                this.labelISUB_TimeError.Text = "t = ???[s]";
                this.labelISUB_TimeError.Visible = true;
                return false;
            }
        }
        private void textBoxISUB_Limit_TextChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }
        private bool validISUBLimit()
        {
            if (float.TryParse(textBoxISUB_Limit.Text, out float limit))
            {
                // Accepted range is 0.01 to 9.9 inclusive.
                if (limit < 0.01f || limit > 9.9f)
                {
                    this.labelISUB_LimitError.Text = "Limit = 0.01[mA]...9.9[mA] !!!";
                    this.labelISUB_LimitError.Visible = true;
                    return false;
                }
                else
                {
                    this.labelISUB_LimitError.Visible = false;
                    return true;
                }
            }
            else
            {
                this.labelISUB_LimitError.Text = "Is not value!";
                this.labelISUB_LimitError.Visible = true;
                return false;
            }
        }
        private void checkIsubContinuityTime_CheckedChanged(object sender, EventArgs e)
        {
            // Locks the time entry while continuous mode is ticked, matching the -1 written by
            // GetConfiguration.
            textBoxISUB_time.Enabled = !checkIsubContinuityTime.Checked;
        }
        #endregion
        #endregion
    }
}
