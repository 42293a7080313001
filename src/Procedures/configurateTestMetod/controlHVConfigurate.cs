/*
 * Edits the settings of one HV measurement: a voltage mode, a test time in seconds and a current
 * limit typed in milliamps. SetDefault fills the voltage list and starting values,
 * FillConfiguration loads stored settings into the controls, and GetConfiguration turns them back
 * into a TestParameter, or returns null when the test is switched off. Each change to the three
 * inputs reruns ValidateConfiguration, which shows or hides the red hint labels beside the time
 * and limit fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static PAT815.ApplicationData.ApplicationSettingClass;
using static PAT815.ApplicationData.PAT815_TestProcedures;
using ComponentFactory.Krypton.Toolkit;
using PAT815;
using PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings;
using PATDataLink.CommunicationHandlers;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    public partial class controlHVConfigurate : controlTestBaseConfigurate
    {
        /// <summary>
        /// These bounds in seconds set the spin box range and are also used by validHVTestTime. The
        /// constructor applies them over the 4 to 60 range set in the designer.
        /// </summary>
        int timeMin = 2;
        int timeMax = 180;

        public controlHVConfigurate()
        {
            InitializeComponent();

            _typPomiaru = CommunicationHandler.MeasurementType.HV;

            this.textBoxHV_time.Minimum = timeMin;
            this.textBoxHV_time.Maximum = timeMax;
        }

        internal override void SetDefault()
        {
            tableLayoutHV.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);

            var datasourse = new Dictionary<HVMode, string>
            {
                {HVMode.HV1500, "1500 V"},
                {HVMode.HV3000, "3000 V"}
            };

            // Binding a dictionary makes each item a KeyValuePair. With ValueMember "Key",
            // FillConfiguration can select an entry by HVMode, and GetConfiguration casts
            // SelectedItem back to the pair. This list replaces the designer's fixed items.
            this.textBoxUn.DataSource = new BindingSource(datasourse, null);
            this.textBoxUn.DisplayMember = "Value";
            this.textBoxUn.ValueMember = "Key";
            this.textBoxUn.SelectedIndex = 0;

            this.textBoxHV_time.Value = 10;
            this.textBoxHV_Limit.Text = 0.5f.ToString();
        }

        internal override TestParameter GetConfiguration()
        {
            if (this.checkBoxEnable.Checked)
            {
                TestParameter testDO = new TestParameter
                {
                    typ = CommunicationHandler.MeasurementType.HV
                };

                defaultSettinTestParameterHV testDM = new defaultSettinTestParameterHV();
                testDM.time = Int32.Parse(this.textBoxHV_time.Text);
                testDM.U = (int)((KeyValuePair < HVMode, string>)this.textBoxUn.SelectedItem).Key;
                // The box holds milliamps and the setting stores amps, so the text "0.5" gives
                // 0.0005.
                testDM.limitI = decimal.Parse(this.textBoxHV_Limit.Text) * 0.001m;

                testDO.setting = testDM;

                return testDO;
            }
            else
            {
                return null;
            }
        }

        internal override bool ValidateConfiguration()
        {
            bool result = true;

            if (this.checkBoxEnable.Checked)
            {
                // Because && stops at the first false, a failed time check skips validHVLimit, and
                // the limit hint keeps its previous state.
                result = validHVTestTime() && validHVLimit();
            }
            return result;
        }

        internal override void FillConfiguration(TestParameter values)
        {
            checkBoxEnable.Checked = true;

            // The setting must be a defaultSettinTestParameterHV, or this cast throws.
            defaultSettinTestParameterHV values2 = (defaultSettinTestParameterHV)values.setting;

            this.textBoxUn.SelectedValue = (HVMode)values2.U;
            this.textBoxHV_time.Value = Convert.ToDecimal(values2.time);
            // Converts amps back to the milliamps shown in the box, so 0.0005 becomes 0.5.
            this.textBoxHV_Limit.Text = (values2.limitI * 1000).ToString();
        }

        /// <summary>
        /// The combo box, spin box and limit box all share this handler. The returned flag is
        /// discarded, so only the hint labels change.
        /// </summary>
        private void textBoxHV_ValueChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }

        private bool validHVTestTime()
        {
            // Reads Text rather than Value, so an entry that does not parse shows the "???" hint.
            if (Int32.TryParse(this.textBoxHV_time.Text, out int time))
            {
                if ((time < timeMin) || (time > timeMax))
                {
                    this.labelHV_TimeError.Text = $"t = {timeMin}[s]...{timeMax}[s]!!!";
                    this.labelHV_TimeError.Visible = true;

                    return false;
                }
                else
                {
                    this.labelHV_TimeError.Visible = false;
                    return true;
                }
            }
            else
            {
                this.labelHV_TimeError.Text = "t = ???[s]";
                this.labelHV_TimeError.Visible = true;

                return false;
            }
        }

        private bool validHVLimit()
        {
            if (float.TryParse(textBoxHV_Limit.Text, out float value))
            {
                // The comparison is done in amps. A typed 2.5 becomes 0.0025, the upper bound, and
                // a typed 0.01 becomes 0.00001, the lower bound.
                value *= 0.001f;

                if ((value < 0.00001f) || (value > 0.0025f))
                {
                    this.labelHV_LimitError.Text = "Limit = 0.01[mA]...2.5[mA] !!!";
                    this.labelHV_LimitError.Visible = true;

                    return false;
                }
                else
                {
                    this.labelHV_LimitError.Visible = false;
                    return true;
                }
            }
            else
            {
                this.labelHV_LimitError.Text = "Is not value!";
                this.labelHV_LimitError.Visible = true;

                return false;
            }
        }
    }
}
