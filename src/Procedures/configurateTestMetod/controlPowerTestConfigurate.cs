/*
 * Edits a power test: a duration in seconds or a continuous mode, plus a clamp flag.
 * FillConfiguration loads a stored TestParameter into the controls, and the change handlers
 * revalidate while the user edits. GetConfiguration builds a new TestParameter while the enable
 * box is checked and returns null otherwise. Validation covers only the time, and it is skipped
 * entirely in continuous mode.
 */
namespace PATConfigurator.Procedures.configurateTestMetod
{
    using PAT815.ApplicationData;
    using static PAT815.ApplicationData.PAT815_TestProcedures;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class controlPowerTestConfigurate : controlTestBaseConfigurate
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPowerTest;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPowerTest_time;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown textBoxPowerTest_time;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPowerTest_TimeError;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_t_continuity;
        /// <summary>
        /// Allowed time range in seconds. The constructor applies it to the numeric box, overriding
        /// the designer's 4..60, and validPowerTestTime reuses it.
        /// </summary>
        private int timeMin = 1;
        private int timeMax = 180;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxClamp;


        public controlPowerTestConfigurate()
        {
            this.InitializeComponent();
            this._typPomiaru = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.PowerTest;
            this.textBoxPowerTest_time.Minimum = timeMin;
            this.textBoxPowerTest_time.Maximum = timeMax;
        }

        internal override void SetDefault()
        {
            this.tableLayoutPowerTest.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            // 10 s default, inside the 1..180 range.
            this.textBoxPowerTest_time.Value = 10;
        }

        internal override TestParameter GetConfiguration()
        {
            if (checkBoxEnable.Checked)
            {
                TestParameter newTestConfiguration = new TestParameter();
                newTestConfiguration.typ = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.PowerTest;

                var configuration = new ApplicationSettingClass.defaultSettinTestParameterPower();
                if (checkBox_t_continuity.Checked == true)
                {
                    // -1 encodes continuous mode; FillConfiguration maps it back to the checked
                    // continuity box.
                    configuration.time = -1;
                }
                else
                {
                    // The text comes from the range-limited numeric box and is parsed as an
                    // integer second count.
                    configuration.time = int.Parse(textBoxPowerTest_time.Text);
                }
                configuration.clamp = this.checkBoxClamp.Checked;
                newTestConfiguration.setting = configuration;
                return newTestConfiguration;
            }
            return null;        
        }

        internal override bool ValidateConfiguration()
        {
            
            // Disabled tests are always valid; otherwise the result depends only on the time
            // check.
            return (!checkBoxEnable.Checked || this.validPowerTestTime());
        }


        internal override void FillConfiguration(TestParameter values)
        {
            this.checkBoxEnable.Checked = true;

            // The cast throws InvalidCastException when the setting is not a power-test settings
            // object.
            ApplicationSettingClass.defaultSettinTestParameterPower conf = (ApplicationSettingClass.defaultSettinTestParameterPower)values.setting;
            if (conf.time == -1)
            {
                this.checkBox_t_continuity.Checked = true;
            }
            else
            {
                this.checkBox_t_continuity.Checked  = false;
                // Only a non-continuous time is written to the box, so a stored -1 leaves its
                // previous value in place.
                this.textBoxPowerTest_time.Value = Convert.ToDecimal(conf.time);
            }
            this.checkBoxClamp.Checked = conf.clamp;
        }


        private void textBoxPowerTest_time_ValueChanged(object sender, EventArgs e)
        {
            this.ValidateConfiguration();
        }

        private bool validPowerTestTime()
        {
            // In continuous mode the time box is disabled and ignored, so it cannot fail
            // validation; the error label is left as it was.
            if (checkBox_t_continuity.Checked == true) 
            {
                return(true);
            }
            
           
            int value;
            // Out of range shows "t = 1[s]...180[s]!!!", and unparsable text shows "t = ???[s]".
            if (int.TryParse(textBoxPowerTest_time.Text, out value))
            {
                if (value < timeMin || value > timeMax)
                {
                    labelPowerTest_TimeError.Text = "t = " + timeMin + "[s]..." + timeMax + "[s]!!!";
                    labelPowerTest_TimeError.Visible = true;
                    return false;
                }
                labelPowerTest_TimeError.Visible = false;
                return true;
            }    
                
            labelPowerTest_TimeError.Text = "t = ???[s]";
            labelPowerTest_TimeError.Visible = true;
            return false;
        }

        /// <summary>
        /// Revalidating on toggle lets the time check apply again when continuous mode is switched
        /// off.
        /// </summary>
        private void checkBox_t_continuity_CheckedChanged(object sender, EventArgs e)
        {
            textBoxPowerTest_time.Enabled = !checkBox_t_continuity.Checked;
            this.ValidateConfiguration();
        }


        /// <summary>
        /// Releases the container's components, if any, before the base control disposes its
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPowerTest = new TableLayoutPanel();
            this.labelPowerTest_time = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPowerTest_time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelPowerTest_TimeError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBox_t_continuity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxClamp = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutPowerTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPowerTest
            // 
            this.tableLayoutPowerTest.AutoSize = true;
            this.tableLayoutPowerTest.ColumnCount = 4;
            this.tableLayoutPowerTest.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPowerTest.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPowerTest.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPowerTest.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPowerTest.Controls.Add(this.labelPowerTest_time, 0, 0);
            this.tableLayoutPowerTest.Controls.Add(this.textBoxPowerTest_time, 1, 0);
            this.tableLayoutPowerTest.Controls.Add(this.labelPowerTest_TimeError, 3, 0);
            this.tableLayoutPowerTest.Controls.Add(this.checkBox_t_continuity, 2, 0);
            this.tableLayoutPowerTest.Controls.Add(this.checkBoxClamp, 1, 1);
            this.tableLayoutPowerTest.Dock = DockStyle.Fill;
            this.tableLayoutPowerTest.Enabled = false;
            this.tableLayoutPowerTest.Location = new Point(0, 29);
            this.tableLayoutPowerTest.Name = "tableLayoutPowerTest";
            this.tableLayoutPowerTest.RowCount = 2;
            this.tableLayoutPowerTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPowerTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPowerTest.Size = new Size(542, 54);
            this.tableLayoutPowerTest.TabIndex = 6;
            // 
            // labelPowerTest_time
            // 
            this.labelPowerTest_time.Anchor = AnchorStyles.Right;
            this.labelPowerTest_time.Location = new Point(3, 4);
            this.labelPowerTest_time.Name = "labelPowerTest_time";
            this.labelPowerTest_time.Size = new Size(122, 20);
            this.labelPowerTest_time.TabIndex = 2;
            this.labelPowerTest_time.Values.Text = "labelPowerTest_time";
            // 
            // textBoxPowerTest_time
            // 
            this.textBoxPowerTest_time.Anchor = AnchorStyles.Left;
            this.textBoxPowerTest_time.Location = new Point(131, 3);
            this.textBoxPowerTest_time.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.textBoxPowerTest_time.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.textBoxPowerTest_time.Name = "textBoxPowerTest_time";
            this.textBoxPowerTest_time.Size = new Size(113, 22);
            this.textBoxPowerTest_time.TabIndex = 3;
            this.textBoxPowerTest_time.TextAlign = HorizontalAlignment.Right;
            this.textBoxPowerTest_time.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.textBoxPowerTest_time.ValueChanged += new EventHandler(this.textBoxPowerTest_time_ValueChanged);
            // 
            // labelPowerTest_TimeError
            // 
            this.labelPowerTest_TimeError.Anchor = AnchorStyles.Left;
            this.labelPowerTest_TimeError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.labelPowerTest_TimeError.Location = new Point(399, 3);
            this.labelPowerTest_TimeError.Name = "labelPowerTest_TimeError";
            this.labelPowerTest_TimeError.Size = new Size(140, 22);
            this.labelPowerTest_TimeError.StateCommon.ShortText.Color1 = Color.Red;
            this.labelPowerTest_TimeError.TabIndex = 10;
            this.labelPowerTest_TimeError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelPowerTest_TimeError.Values.Text = "labelIdelta_TimeError";
            this.labelPowerTest_TimeError.Visible = false;
            // 
            // checkBox_t_continuity
            // 
            this.checkBox_t_continuity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox_t_continuity.Location = new Point(250, 3);
            this.checkBox_t_continuity.Name = "checkBox_t_continuity";
            this.checkBox_t_continuity.Size = new Size(143, 20);
            this.checkBox_t_continuity.TabIndex = 11;
            this.checkBox_t_continuity.Text = "checkBox_t_continuity";
            this.checkBox_t_continuity.Values.Text = "checkBox_t_continuity";
            this.checkBox_t_continuity.CheckedChanged += new EventHandler(this.checkBox_t_continuity_CheckedChanged);
            // 
            // checkBoxClamp
            // 
            this.checkBoxClamp.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxClamp.Location = new Point(131, 31);
            this.checkBoxClamp.Name = "checkBoxClamp";
            this.checkBoxClamp.Size = new Size(109, 20);
            this.checkBoxClamp.TabIndex = 12;
            this.checkBoxClamp.Text = "checkBoxClamp";
            this.checkBoxClamp.Values.Text = "checkBoxClamp";
            // 
            // controlPowerTestConfigurate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPowerTest);
            this.Name = "controlPowerTestConfigurate";
            this.Size = new Size(542, 83);
            this.Controls.SetChildIndex(this.tableLayoutPowerTest, 0);
            this.tableLayoutPowerTest.ResumeLayout(false);
            this.tableLayoutPowerTest.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
