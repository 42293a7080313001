/*
 * Holds the settings of configured tests and a row control for editing one of them.
 * pat10SettingsTest carries a test's type, time, limit and probe flag, and pat10Settings groups
 * such tests into lists alongside one pat10MeterSetting. The control is built from one test: it
 * shows the limit in a per-type display unit, clamps the time into the spin box, and uses the
 * heading checkbox to mark the test on or off, with a time of 0 meaning off. Edits raise
 * onValueChange and ask the parent configurator to recheck. GetSettings converts the fields back
 * into a new test object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PATConfigurator.PAT10
{
    public class pat10SettingsTest
    {
        /// <summary>
        /// Selects which branch the control's switches take, and so the display unit and valid
        /// range of limit.
        /// </summary>
        public TestType typ;
        /// <summary>
        /// A value of 0 marks the test as switched off; any non-zero value turns the heading
        /// checkbox on.
        /// </summary>
        public Int32 time;
        /// <summary>
        /// Stored in the base unit of the test, not the display unit. For PRCD types it instead
        /// holds a 0 to 3 code that picks the heading text.
        /// </summary>
        public float limit;
        public bool probe;
        /// <summary>
        /// Leaves typ at its default, which is NaN, the first enum member.
        /// </summary>
        public pat10SettingsTest() { }
        public pat10SettingsTest(TestType _typ) : this() { typ = _typ; }
        public pat10SettingsTest(TestType _typ, Int32 _time, float _limit, bool _probe) : this(_typ) { time = _time; limit = _limit; probe = _probe; }

        public enum TestType
        {
            /// <summary>
            /// Being first, NaN is default(TestType); the control's switches send it to their
            /// default branches.
            /// </summary>
            NaN,
            Visual,
            RPE200mA,
            RPE10A,
            RISO250V,
            RISO500V,
            ISUB,
            IDELTA,
            IT,
            IEC,
            PRCD_10mA,
            PRCD_30mA
        }
    }

    public class pat10MeterSetting
    {
        public UInt16 uiAutoOffTimeout = 600;
        public UInt16 uiUn = 230;
        // Selected Language
        public string ucLanguage = "NE";

        public bool SETUP_BEEP_OFF = false;
        public bool SETUP_FREQ_60HZ = false;
        public bool SETUP_RF_OFF = true;

        public UInt16 uiExpirationDateMonthTest = 12;

        public bool SETUP_APRNT_OFF = true;
        public bool SETUP_PRNT_OFF = true;
        public bool SETUP_PRNT_FULL_OFF = true;

        public string uiPrinterSN = "0000";
        public bool SETUP_RLN_OFF = true;
        public bool SETUP_ATST_OFF = true;

        /// <summary>
        /// Each of these printer text fields starts as 14 '0' characters.
        /// </summary>
        public string TestPrinterUserName = new string('0', 14);
        public string TestPrinterAdditionalInfo1 = new string('0', 14);
        public string TestPrinterAdditionalInfo2 = new string('0', 14);
        public string TestPrinterAdditionalInfo3 = new string('0', 14);
        public string TestPrinterExtraInfo = new string('0', 14);

        public bool SETUP_IEC_INV_FAIL = true;
    }

    public class pat10Settings
    {
        public enum meterModel
        {
            PAT1,
            PAT2,
            PAT2E,
            PAT10,
            EasiPAT2,
            EasiPAT10
        }

        public meterModel Model;
        /// <summary>
        /// Every list starts empty rather than null, so callers can add to it at once.
        /// </summary>
        public List<pat10SettingsTest> manual = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> CL_I = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> CL_II = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> IEC = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> PRCD_10mA = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> PRCD_30mA = new List<pat10SettingsTest>();
        public pat10MeterSetting meterSetting = new pat10MeterSetting();
    }

    public class pat10SettingTestControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set before configureControl runs, so limit edits made during construction already reach
        /// the parent's CallCheckValue.
        /// </summary>
        private pat10Configurator _parentToValudate = null;
        private Lang _lang;
        /// <summary>
        /// The test the control was built from. GetSettings reads its type and falls back to its
        /// limit, but never writes to it.
        /// </summary>
        private pat10SettingsTest _test = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonCheckBox labelTyp;
        private KryptonLabel labelTime;
        private KryptonLabel labelLimit;
        private KryptonNumericUpDown textBoxTime;
        private KryptonTextBox textBoxLimit;
        private KryptonCheckBox checkBoxProbe;
        private KryptonLabel labelLimitRange;

        internal pat10SettingTestControl()
        {
            InitializeComponent();
            // Copies the Krypton palette's client back colour to both the control and its layout
            // panel, so the row matches the current theme.
            this.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
        }

        internal pat10SettingTestControl(Lang lang, pat10SettingsTest test, pat10Configurator parentToValudate, bool userCanOffTest)
            : this()
        {
            _parentToValudate = parentToValudate;
            _lang = lang;
            // Runs on the child controls before configureControl, which then edits labelLimit's
            // text by replacing its %1% placeholder.
            _lang.WczytajAutoDlaKontenera(this.Controls, false, "pat10SettingTestControl");
            _test = test;

            // The minimum must be set before configureControl, because SetTimevalueInControl
            // clamps against it. For example, a stored time of 2 shows as 4 for IT and as 3 for
            // RPE.
            if (test.typ == pat10SettingsTest.TestType.IT || test.typ == pat10SettingsTest.TestType.IDELTA)
                textBoxTime.Minimum = 4;
            else
                textBoxTime.Minimum = 3;

            textBoxTime.Maximum = 180;
            configureControl();

            // When the user may not switch the test off, the checkbox stops toggling on click and
            // is forced on. This overrides an unchecked state that a time of 0 set in
            // configureControl.
            labelTyp.AutoCheck = userCanOffTest;
            if (!labelTyp.AutoCheck)
                labelTyp.Checked = true;

            // Runs after configureControl, so the probe checkbox ends hidden for every type, even
            // where configureControl set its Checked value.
            checkBoxProbe.Visible = false;
        }

        /// <summary>
        /// Raised after a valid limit edit, a time change or a probe checkbox text change. It has
        /// no subscribers during construction.
        /// </summary>
        public event EventHandler onValueChange;

        /// <summary>
        /// Setting this raises labelTyp's CheckedChanged when the value differs, which re-enables
        /// or disables the editors.
        /// </summary>
        public bool isEnabledTest
        {
            get { return labelTyp.Checked; }
            set { labelTyp.Checked = value; }
        }

        /// <summary>
        /// Fills the row for _test.typ. Types with a limit divide the stored value by a per-type
        /// factor before showing it: RISO divides by 1,000,000, so 2000000 shows as 2.00 in MΩ, and
        /// ISUB divides by 0.001, so 0.0035 shows as 3.50 in mA. Visual, IEC and PRCD types hide
        /// every editor and keep only the on/off heading. Setting textBoxLimit.Text here fires
        /// textBoxLimit_TextChanged.
        /// </summary>
        private void configureControl()
        {
            switch (_test.typ)
            {
                case pat10SettingsTest.TestType.Visual:
                    labelTyp.Text = _lang.ReadString("pat10SettingTestControl", "VisualTest", "Visual test");
                    // With no time editor, the time field acts only as an on/off flag.
                    labelTyp.Checked = (_test.time != 0);
                    labelTime.Visible = false;
                    textBoxTime.Visible = false;
                    labelLimit.Visible = false;
                    textBoxLimit.Visible = false;
                    labelLimitRange.Visible = false;
                    checkBoxProbe.Visible = false;
                    break;

                case pat10SettingsTest.TestType.RPE200mA:
                    SetTimevalueInControl(_test.time);
                    labelTyp.Text = "RPE 200mA";
                    // Formatting uses the current culture, as does float.TryParse in
                    // ConvertFloatValue, so a shown value parses back the same way.
                    textBoxLimit.Text = _test.limit.ToString("0.00");
                    labelLimit.Text = labelLimit.Text.Replace("%1%", "Ω");
                    labelLimitRange.Text = "0,01Ω...19,99Ω";
                    checkBoxProbe.Checked = _test.probe;
                    break;

                case pat10SettingsTest.TestType.RPE10A:
                    SetTimevalueInControl(_test.time);
                    labelTyp.Text = "RPE 10A";
                    textBoxLimit.Text = _test.limit.ToString("0.00");
                    labelLimit.Text = labelLimit.Text.Replace("%1%", "Ω");
                    labelLimitRange.Text = "0,01Ω...19,99Ω";
                    checkBoxProbe.Checked = _test.probe;
                    break;

                case pat10SettingsTest.TestType.RISO250V:
                    SetTimevalueInControl(_test.time);
                    labelTyp.Text = "RISO 250V";
                    textBoxLimit.Text = (_test.limit / 1000000).ToString("0.00");
                    labelLimit.Text = labelLimit.Text.Replace("%1%", "MΩ");
                    labelLimitRange.Text = "0,01MΩ...99,9MΩ";
                    checkBoxProbe.Visible = false;
                    break;

                case pat10SettingsTest.TestType.RISO500V:
                    SetTimevalueInControl(_test.time);
                    labelTyp.Text = "RISO 500V";
                    textBoxLimit.Text = (_test.limit / 1000000).ToString("0.00");
                    labelLimit.Text = labelLimit.Text.Replace("%1%", "MΩ");
                    labelLimitRange.Text = "0,01MΩ...99,9MΩ";
                    checkBoxProbe.Visible = false;
                    break;

                case pat10SettingsTest.TestType.ISUB:
                    labelTyp.Text = "I SUB";
                    SetTimevalueInControl(_test.time);
                    textBoxLimit.Text = (_test.limit / 0.001).ToString("0.00");
                    labelLimit.Text = labelLimit.Text.Replace("%1%", "mA");
                    labelLimitRange.Text = "0,01mA...19,9mA";
                    checkBoxProbe.Visible = false;
                    break;

                case pat10SettingsTest.TestType.IDELTA:
                    labelTyp.Text = "I DELTA";
                    // Set again here as well as in the constructor, so the clamp in the next call
                    // uses 4.
                    textBoxTime.Minimum = 4;
                    SetTimevalueInControl(_test.time);
                    textBoxLimit.Text = (_test.limit / 0.001).ToString("0.0");
                    labelLimit.Text = labelLimit.Text.Replace("%1%", "mA");
                    labelLimitRange.Text = "0,10mA...19,9mA";
                    checkBoxProbe.Visible = false;
                    break;

                case pat10SettingsTest.TestType.IT:
                    labelTyp.Text = "IT";
                    textBoxTime.Minimum = 4;
                    SetTimevalueInControl(_test.time);
                    textBoxLimit.Text = (_test.limit / 0.001).ToString("0.00");
                    labelLimit.Text = labelLimit.Text.Replace("%1%", "mA");
                    labelLimitRange.Text = "0,01mA...4,99mA";
                    checkBoxProbe.Checked = _test.probe;
                    break;


                case pat10SettingsTest.TestType.IEC:
                    labelTyp.Text = "IEC";
                    labelTyp.Checked = (_test.time != 0);
                    labelTime.Visible = false;
                    textBoxTime.Visible = false;
                    labelLimit.Visible = false;
                    textBoxLimit.Visible = false;
                    labelLimitRange.Visible = false;
                    checkBoxProbe.Visible = false;
                    break;

                case pat10SettingsTest.TestType.PRCD_10mA:
                case pat10SettingsTest.TestType.PRCD_30mA:
                    // Convert.ToInt16 rounds the float code to a whole number. A code outside 0 to
                    // 3 leaves the heading text as it was.
                    switch (Convert.ToInt16(_test.limit))
                    {
                        case 0:
                            labelTyp.Text = "I∆n x1";
                            break;

                        case 1:
                            labelTyp.Text = "I∆n 180 x1";
                            break;

                        case 2:
                            labelTyp.Text = "I∆n x5";
                            break;

                        case 3:
                            labelTyp.Text = "I∆n 180 x5";
                            break;
                    }
                    labelTyp.Checked = (_test.time != 0);
                    checkBoxProbe.Visible = false;
                    labelTime.Visible = false;
                    textBoxTime.Visible = false;
                    labelLimit.Visible = false;
                    textBoxLimit.Visible = false;
                    labelLimitRange.Visible = false;
                    break;

                default:
                    labelTyp.Text = _test.typ + "???";
                    textBoxLimit.Text = "";
                    textBoxTime.Visible = false;
                    textBoxLimit.Visible = false;
                    labelLimit.Text.Replace("%1%", "");
                    labelLimitRange.Text = "";
                    labelLimit.Visible = false;
                    checkBoxProbe.Visible = false;
                    break;
            }
            // Called directly because CheckedChanged fires only when Checked changes. Without
            // this, an unchanged checkbox would leave the editors in their designer-enabled state.
            labelTyp_CheckedChanged(labelTyp, new EventArgs());
        }

        /// <summary>
        /// Clamps into the spin box range, because assigning an out-of-range Value to a numeric
        /// up-down throws. For example, 200 becomes 180. A time of 0 still shows the minimum, 3 or
        /// 4, but unchecks the heading, so GetSettings later returns 0.
        /// </summary>
        public void SetTimevalueInControl(Int32 timeValue)
        {
            if (timeValue > Convert.ToInt32(textBoxTime.Maximum))
                textBoxTime.Value = textBoxTime.Maximum;
            else
                if (timeValue < Convert.ToInt32(textBoxTime.Minimum))
                    textBoxTime.Value = textBoxTime.Minimum;
                else
                    textBoxTime.Value = timeValue;
            labelTyp.Checked = (timeValue != 0);
        }

        /// <summary>
        /// Turns the on/off heading into the stored time: the given value when checked, otherwise
        /// 0. Visual, IEC and PRCD pass 1 as a flag.
        /// </summary>
        private Int32 GetTime(decimal time) { if (labelTyp.Checked) return Convert.ToInt32(time); else return 0; }

        /// <summary>
        /// Builds a fresh pat10SettingsTest from the control. Limits are parsed from the text and
        /// multiplied by the inverse of the display factor, so "2.00" for RISO becomes 2000000.
        /// Text that does not parse keeps the original stored limit. For an unknown type it shows a
        /// message and returns a test with only typ set.
        /// </summary>
        internal pat10SettingsTest GetSettings()
        {
            pat10SettingsTest test = new pat10SettingsTest();
            test.typ = _test.typ;
            switch (_test.typ)
            {
                case pat10SettingsTest.TestType.RPE200mA:
                    test.time = GetTime(textBoxTime.Value);
                    test.limit = ConvertFloatValue(textBoxLimit.Text, 1, _test.limit);
                    test.probe = checkBoxProbe.Checked;
                    break;

                case pat10SettingsTest.TestType.RPE10A:
                    test.time = GetTime(textBoxTime.Value);
                    test.limit = ConvertFloatValue(textBoxLimit.Text, 1, _test.limit);
                    test.probe = checkBoxProbe.Checked;
                    break;

                case pat10SettingsTest.TestType.RISO250V:
                    test.time = GetTime(textBoxTime.Value);
                    test.limit = ConvertFloatValue(textBoxLimit.Text, 1000000, _test.limit);
                    break;

                case pat10SettingsTest.TestType.RISO500V:
                    test.time = GetTime(textBoxTime.Value);
                    test.limit = ConvertFloatValue(textBoxLimit.Text, 1000000, _test.limit);
                    break;

                case pat10SettingsTest.TestType.IDELTA:
                    test.time = GetTime(textBoxTime.Value);
                    test.limit = ConvertFloatValue(textBoxLimit.Text, 0.001f, _test.limit);
                    test.probe = checkBoxProbe.Checked;
                    break;

                case pat10SettingsTest.TestType.ISUB:
                    test.time = GetTime(textBoxTime.Value);
                    test.limit = ConvertFloatValue(textBoxLimit.Text, 0.001f, _test.limit);
                    test.probe = checkBoxProbe.Checked;
                    break;

                case pat10SettingsTest.TestType.IT:
                    test.time = GetTime(textBoxTime.Value);
                    test.limit = ConvertFloatValue(textBoxLimit.Text, 0.001f, _test.limit);
                    test.probe = checkBoxProbe.Checked;
                    break;

                case pat10SettingsTest.TestType.PRCD_10mA:
                case pat10SettingsTest.TestType.PRCD_30mA:
                    // PRCD keeps its stored limit code unchanged, since the control has no editor
                    // for it.
                    test.time = GetTime(1);
                    test.limit = _test.limit;
                    break;

                case pat10SettingsTest.TestType.Visual:
                    test.time = GetTime(1);
                    break;

                case pat10SettingsTest.TestType.IEC:
                    test.time = GetTime(1);
                    break;

                default:
                    MessageBox.Show("Unsupported type:" + _test.typ.ToString());
                    break;
            }

            return test;
        }

        /// <summary>
        /// Returns the parsed number multiplied into stored units, or defaultValue unchanged when
        /// parsing fails. defaultValue is already in stored units, so it is not multiplied. For
        /// example, "abc" for RISO returns the original 2000000, not 2000000 times 1,000,000.
        /// </summary>
        private float ConvertFloatValue(string text, float mnoznik, float defaultValue)
        {
            float value = 0;
            if (float.TryParse(text, out value))
                return value * mnoznik;
            else
                return defaultValue;
        }

        /// <summary>
        /// Both bounds are inclusive. Unparsable or empty text counts as invalid.
        /// </summary>
        private bool ValidateLimit(string text, float minValue, float maxValue)
        {
            float value = 0;
            if (float.TryParse(text, out value))
            {
                return ((value >= minValue) && (value <= maxValue));
            }
            else
                return false;
        }

        /// <summary>
        /// Checks only the limit text, in display units (MΩ for RISO, mA for ISUB, IDELTA and IT),
        /// and it does so whether or not the test is switched on. Types without a limit always
        /// pass, and unknown types always fail.
        /// </summary>
        public override bool ValidateChildren()
        {
            switch (_test.typ)
            {
                case pat10SettingsTest.TestType.RPE200mA:
                    return ValidateLimit(textBoxLimit.Text, 0.01f, 19.99f);

                case pat10SettingsTest.TestType.RPE10A:
                    return ValidateLimit(textBoxLimit.Text, 0.01f, 19.99f);

                case pat10SettingsTest.TestType.RISO250V:
                    return ValidateLimit(textBoxLimit.Text, 0.01f, 99.9f);

                case pat10SettingsTest.TestType.RISO500V:
                    return ValidateLimit(textBoxLimit.Text, 0.01f, 99.9f);

                case pat10SettingsTest.TestType.ISUB:
                    return ValidateLimit(textBoxLimit.Text, 0.01f, 19.9f);

                case pat10SettingsTest.TestType.IDELTA:
                    return ValidateLimit(textBoxLimit.Text, 0.1f, 19.9f);

                case pat10SettingsTest.TestType.IT:
                    return ValidateLimit(textBoxLimit.Text, 0.01f, 4.99f);

                case pat10SettingsTest.TestType.PRCD_10mA:
                case pat10SettingsTest.TestType.PRCD_30mA:
                    return true;


                case pat10SettingsTest.TestType.Visual:
                    return true;

                case pat10SettingsTest.TestType.IEC:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// A valid limit raises onValueChange and clears the red text colour. An invalid one turns
        /// the text red and raises no event. In both cases the parent configurator is asked to
        /// recheck, so it can react to invalid input too.
        /// </summary>
        private void textBoxLimit_TextChanged(object sender, EventArgs e)
        {
            if (ValidateChildren())
            {
                if (onValueChange != null)
                    onValueChange(this, new EventArgs());
                textBoxLimit.StateCommon.Content.Color1 = System.Drawing.Color.Empty;
            }
            else
                textBoxLimit.StateCommon.Content.Color1 = System.Drawing.Color.Red;

            if (_parentToValudate != null)
                _parentToValudate.CallCheckValue();
        }

        /// <summary>
        /// Enables or disables every editor in the row to follow the heading checkbox.
        /// </summary>
        private void labelTyp_CheckedChanged(object sender, EventArgs e)
        {
            textBoxLimit.Enabled = labelTyp.Checked;
            textBoxLimit.Enabled =
                textBoxTime.Enabled =
                    labelLimit.Enabled =
                        labelLimitRange.Enabled =
                            checkBoxProbe.Enabled = labelTyp.Checked;
            // Raises EnabledChanged so listeners learn of the switch, even though this control's
            // own Enabled value does not change.
            this.OnEnabledChanged(new EventArgs());
        }

        private void textBoxTime_ValueChanged(object sender, EventArgs e)
        {
            if (onValueChange != null)
                onValueChange(this, new EventArgs());
        }

        private void checkBoxProbe_TextChanged(object sender, EventArgs e)
        {
            if (onValueChange != null)
                onValueChange(this, new EventArgs());
        }

        /// <summary>
        /// Expects text in display units, not stored units. Setting it runs the same validation and
        /// notification as a user edit.
        /// </summary>
        public void SetLimitValueInControl(string value)
        {
            this.textBoxLimit.Text = value;
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// class dispose the child controls.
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
        /// Lays the row out as a two-row, six-column table. The first column is fixed at 150 pixels
        /// for the heading checkbox, which spans both rows, and the range hint sits under the limit
        /// box. The event handlers are wired only after the initial Text values are set, so those
        /// texts raise no events.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTyp = new KryptonCheckBox();
            this.labelTime = new KryptonLabel();
            this.labelLimit = new KryptonLabel();
            this.textBoxTime = new KryptonNumericUpDown();
            this.textBoxLimit = new KryptonTextBox();
            this.checkBoxProbe = new KryptonCheckBox();
            this.labelLimitRange = new KryptonLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTyp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelTime, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelLimit, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTime, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLimit, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxProbe, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelLimitRange, 4, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(685, 55);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTyp
            // 
            this.labelTyp.LabelStyle = LabelStyle.BoldControl;
            this.labelTyp.Location = new System.Drawing.Point(3, 3);
            this.labelTyp.Name = "labelTyp";
            this.tableLayoutPanel1.SetRowSpan(this.labelTyp, 2);
            this.labelTyp.Size = new System.Drawing.Size(73, 20);
            this.labelTyp.TabIndex = 0;
            this.labelTyp.Text = "labelTyp";
            this.labelTyp.Values.Text = "labelTyp";
            this.labelTyp.CheckedChanged += new System.EventHandler(this.labelTyp_CheckedChanged);
            // 
            // labelTime
            // 
            this.labelTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTime.Location = new System.Drawing.Point(150, 4);
            this.labelTime.Margin = new System.Windows.Forms.Padding(0);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(63, 20);
            this.labelTime.TabIndex = 1;
            this.labelTime.Values.Text = "labelTime";
            // 
            // labelLimit
            // 
            this.labelLimit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLimit.Location = new System.Drawing.Point(287, 4);
            this.labelLimit.Margin = new System.Windows.Forms.Padding(0);
            this.labelLimit.MinimumSize = new System.Drawing.Size(80, 0);
            this.labelLimit.Name = "labelLimit";
            this.labelLimit.Size = new System.Drawing.Size(80, 20);
            this.labelLimit.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            this.labelLimit.TabIndex = 2;
            this.labelLimit.Values.Text = "labelLimit";
            // 
            // textBoxTime
            // 
            this.textBoxTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxTime.Location = new System.Drawing.Point(216, 4);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.Size = new System.Drawing.Size(68, 22);
            this.textBoxTime.TabIndex = 3;
            this.textBoxTime.ValueChanged += new System.EventHandler(this.textBoxTime_ValueChanged);
            // 
            // textBoxLimit
            // 
            this.textBoxLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxLimit.Location = new System.Drawing.Point(370, 3);
            this.textBoxLimit.Name = "textBoxLimit";
            this.textBoxLimit.Size = new System.Drawing.Size(100, 23);
            this.textBoxLimit.TabIndex = 4;
            this.textBoxLimit.Text = "kryptonTextBox1";
            this.textBoxLimit.TextChanged += new System.EventHandler(this.textBoxLimit_TextChanged);
            // 
            // checkBoxProbe
            // 
            this.checkBoxProbe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProbe.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxProbe.Location = new System.Drawing.Point(503, 4);
            this.checkBoxProbe.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.checkBoxProbe.Name = "checkBoxProbe";
            this.checkBoxProbe.Size = new System.Drawing.Size(107, 20);
            this.checkBoxProbe.TabIndex = 6;
            this.checkBoxProbe.Text = "checkBoxProbe";
            this.checkBoxProbe.Values.Text = "checkBoxProbe";
            this.checkBoxProbe.TextChanged += new System.EventHandler(this.checkBoxProbe_TextChanged);
            // 
            // labelLimitRange
            // 
            this.labelLimitRange.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLimitRange.LabelStyle = LabelStyle.KeyTip;
            this.labelLimitRange.Location = new System.Drawing.Point(377, 29);
            this.labelLimitRange.Margin = new System.Windows.Forms.Padding(0);
            this.labelLimitRange.Name = "labelLimitRange";
            this.labelLimitRange.Size = new System.Drawing.Size(86, 10);
            this.labelLimitRange.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelLimitRange.TabIndex = 7;
            this.labelLimitRange.Values.Text = "labelLimitRange";
            // 
            // pat10SettingTestControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "pat10SettingTestControl";
            this.Size = new System.Drawing.Size(685, 55);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
