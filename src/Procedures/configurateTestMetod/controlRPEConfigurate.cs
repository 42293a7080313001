/*
 * Edits the settings of one RPE measurement in the test procedure: a current chosen from a list, a
 * test time or a continuous mode, a resistance limit and one of three test methods. SetDefault
 * fills the controls, FillConfiguration loads a saved TestParameter into them, and
 * GetConfiguration reads them back into a defaultSettinTestParameterRPE. The change handlers call
 * ValidateConfiguration, which shows or hides the red error labels, so GetConfiguration should
 * only be called after ValidateConfiguration returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PAT815.ApplicationData;
using static PAT815.ApplicationData.ApplicationSettingClass;
using static PAT815.ApplicationData.PAT815_TestProcedures;
using PATDataLink.CommunicationHandlers;
using PATDataLink.CommunicationHandlers.ProcedureSettings;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    /// <summary>
    /// Konfigurowanie testu RPE
    /// </summary>
    public partial class controlRPEConfigurate : controlTestBaseConfigurate
    {
        public controlRPEConfigurate()
        {
            InitializeComponent();
            // Tells the base class which measurement type this control edits.
            _typPomiaru = CommunicationHandler.MeasurementType.RPE;
        }

        /// <summary>
        /// Ustaw domyślne wartości
        /// </summary>
        internal override void SetDefault()
        {
            base.SetDefault();
            tableLayoutRPE.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1
                                             (
                                               ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupBoxPanel,
                                               ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            //Ustawienia prądu pomiaru
            Dictionary<RPESettings.RPECurrent, string> lIs = new Dictionary<RPESettings.RPECurrent, string>();
            // The current is stored as the enum key and shown as the string value; the first entry
            // added is the one SelectedIndex 0 picks below.
            lIs.Add(RPESettings.RPECurrent.mA_200, "0.2");
            lIs.Add(RPESettings.RPECurrent.A_10, "10");
            lIs.Add(RPESettings.RPECurrent.A_25, "25");

            // Binding through BindingSource makes each combo item a KeyValuePair, which is why
            // GetConfiguration and validRPETime cast SelectedItem to that type.
            textBoxRPE_I.DataSource = new BindingSource(lIs, null);
            textBoxRPE_I.DisplayMember = "Value";
            // Lets FillConfiguration select an item by assigning the enum to SelectedValue.
            textBoxRPE_I.ValueMember = "Key";
            textBoxRPE_I.SelectedIndex = 0;

            //Ustawienie Czas
            textBoxRPE_time.Value = 10m;
            // Value 10 is set while the range is already 5 to 60, so the assignment stays in
            // range.
            textBoxRPE_time.Maximum = 60m;
            //Ustawienie Limit
            textBoxRPE_Limit.Text = 0.1f.ToString();
        }


        internal override TestParameter GetConfiguration()
        {
            // When the test is turned off, the base class builds the result.
            if (checkBoxEnable.Checked)
            {
                TestParameter t = new TestParameter();
                // The continuous mode is written as time -1, the same marker FillConfiguration and
                // validRPETime test for.
                t.typ = CommunicationHandler.MeasurementType.RPE;
                defaultSettinTestParameterRPE setting = new defaultSettinTestParameterRPE();
                //I
                setting.I = (Int32)((KeyValuePair<RPESettings.RPECurrent, string>)textBoxRPE_I.SelectedItem).Key;
                //time
                if (labelRPE_time_continuity.Checked == true)
                { setting.time = -1; }
                else { setting.time = Int32.Parse(textBoxRPE_time.Text); }
                //limit
                setting.limitR = Single.Parse(textBoxRPE_Limit.Text);
                //metodTest
                if (labelRPE_Metoda1.Checked == true)
                { setting.metodTest = 1; }
                else
                    if (labelRPE_Metoda2.Checked == true)
                    { setting.metodTest = 2; }
                    else
                        if (labelRPE_Metoda3.Checked == true)
                        {
                            setting.metodTest = 3;
                        }


                t.setting = setting;
                return t;
            }
            else return base.GetConfiguration();
        }
        /// <summary>
        /// The &amp;&amp; stops at the first failure, so validRPELimit only runs when the time is
        /// valid and its error label keeps its previous state otherwise.
        /// </summary>
        internal override bool ValidateConfiguration()
        { return (checkBoxEnable.Checked == false) || validRPETime() && validRPELimit(); }

        internal override void FillConfiguration(TestParameter values)
        {
            checkBoxEnable.Checked = true;
            // The cast assumes values.setting holds an RPE setting.
            defaultSettinTestParameterRPE setting = (defaultSettinTestParameterRPE)values.setting;
            //I
            textBoxRPE_I.SelectedValue = (RPESettings.RPECurrent)setting.I;
            //time
            if (setting.time == -1)
            {
                labelRPE_time_continuity.Checked = true;
            }
            else
            {
                labelRPE_time_continuity.Checked = false;
                // NumericUpDown throws if the saved time lies outside its 5 to 60 range.
                textBoxRPE_time.Value = Convert.ToDecimal(setting.time);
            }
            //limit
            textBoxRPE_Limit.Text = setting.limitR.ToString();
            //metodTest
            if (setting.metodTest == 1)
            { labelRPE_Metoda1.Checked = true; }
            else if (setting.metodTest == 2)
            {
                // A metodTest other than 1, 2 or 3 leaves the radio buttons as they were.
                labelRPE_Metoda2.Checked = true;
            }
            else if (setting.metodTest == 3)
            { labelRPE_Metoda3.Checked = true; }
        }



        #region Events RPE

        /// <summary>
        /// The returned bool is ignored; the call only refreshes the error labels.
        /// </summary>
        private void textBoxRPE_time_ValueChanged(object sender, EventArgs e)
        { ValidateConfiguration(); }









        #region Metody do obsługi kontrolki rpe

        /// <summary>
        /// Zdażenie zmiany wartości checkbox RPE_time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelRPE_time_continuity_CheckedChanged(object sender, EventArgs e)
        {
            // In continuous mode the time box is disabled, and validation ignores its text.
            textBoxRPE_time.Enabled = !labelRPE_time_continuity.Checked;
            ValidateConfiguration();

        }

        /// <summary>
        /// Walidacja kontrolki RPETime
        /// </summary>
        /// <returns></returns>
        private bool validRPETime()
        {

            int time;

            if (labelRPE_time_continuity.Checked == true)
            {
                // Marks continuous mode so the switch below can accept it for 0.2A only.
                time = -1;

            }
            else
                if (int.TryParse(textBoxRPE_time.Text, out time) == false) //Czy udało się pobrać liczbę z kontrolki
                {
                    labelRPE_TimeError.Text = "t = ???[s]";
                    labelRPE_TimeError.Visible = true;
                    return false;
                }
            // The allowed time range depends on the selected current.
            KeyValuePair<RPESettings.RPECurrent, String> k = (KeyValuePair<RPESettings.RPECurrent, String>)textBoxRPE_I.SelectedItem;

            switch (k.Key)
            {
                // Only this case skips the range check for -1, so continuous mode is valid only at
                // 0.2A.
                case RPESettings.RPECurrent.mA_200: if (time != -1)
                    { if ((time < 5) || ((time > 60))) { labelRPE_TimeError.Text = "For In=0.2mA ---> t = 5[s]...60[s], +∞!!!"; labelRPE_TimeError.Visible = true; return false; } }
                    break;
                // For 10A a time of -1 falls below 5 and fails, which rejects continuous mode at
                // this current.
                case RPESettings.RPECurrent.A_10: if ((time < 5) || ((time > 60))) { labelRPE_TimeError.Text = "For In=10A ---> t = 5[s]...60[s]!!!"; labelRPE_TimeError.Visible = true; return false; }
                    break;
                // Example: 25A with t = 15 fails because 15 > 10, while t = 8 passes.
                case RPESettings.RPECurrent.A_25: if ((time < 5) || ((time > 10))) { labelRPE_TimeError.Text = "For In=25A ---> t = 5[s]...10[s]!!!"; labelRPE_TimeError.Visible = true; return false; }
                    break;
                // Reached for a key outside the three listed currents.
                default:
                    labelRPE_TimeError.Text = "In=??? ---> t = ???[s]";
                    labelRPE_TimeError.Visible = true;
                    return false;
            }


            labelRPE_TimeError.Visible = false;
            return true;
        }

        private void textBoxRPE_I_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }

        /// <summary>
        /// Walidacja kontrolki RPE_Limit
        /// </summary>
        /// <returns></returns>
        private bool validRPELimit()
        {
            //Sprawdzenie czy udało się kontrolkę RPE_Limit pobrać jako float
            float limit;
            // Parses with the current culture, the same culture SetDefault and FillConfiguration
            // used to write the text.
            if (float.TryParse(textBoxRPE_Limit.Text, out limit))
            {
                //Kontrolka RPE_Limit nie jest poza zakresem
                if (((limit < 0.01f) || (limit > 1.99f)))
                {
                    // Bounds are inclusive: 0.01 and 1.99 pass, 2.0 or 0.005 fail.
                    labelRPE_LimitError.Text = "Limit = 0.01[Ω]...1.99[Ω] !!!"; labelRPE_LimitError.Visible = true; return false;
                }
                else
                {
                    labelRPE_LimitError.Visible = false; return true;
                }
            }
            else { labelRPE_LimitError.Text = "Is not value!"; labelRPE_LimitError.Visible = true; return false; }
        }

        private void textBoxRPE_Limit_TextChanged(object sender, EventArgs e)
        { ValidateConfiguration(); }

        #endregion


        #endregion

    }
}
