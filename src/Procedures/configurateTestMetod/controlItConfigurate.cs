/*
 * Edits the settings of one IT measurement: a time in seconds or a continuous mode, a limit typed
 * in mA, and a polarity-change flag. FillConfiguration loads a stored TestParameter into the
 * controls, and the change handlers revalidate as the user edits. GetConfiguration turns the
 * controls back into a new TestParameter, but only while the enable box is checked. Time and limit
 * are checked against fixed ranges, and red labels beside each field show the errors.
 */
namespace PATConfigurator.Procedures.configurateTestMetod
{
    using PAT815.ApplicationData;
    using static PAT815.ApplicationData.PAT815_TestProcedures;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class controlItConfigurate : controlTestBaseConfigurate
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutIt;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIt_time;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown textBoxIt_time;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIt_Limit;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIt_Limit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIt_TimeError;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIt_LimitError;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_t_continuity;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPolarity;
        /// <summary>
        /// Allowed time range in seconds. The constructor copies it onto the numeric box, replacing
        /// the 4..60 set in InitializeComponent, and validItTime checks against the same pair.
        /// </summary>
        private int timeMin = 1;
        private int timeMax = 180;

        public controlItConfigurate()
        {
            this.InitializeComponent();
            // Marks which measurement type this control edits; GetConfiguration stamps the same
            // type on the parameter it builds.
            this._typPomiaru = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.IT;
            this.textBoxIt_time.Minimum = timeMin;
            this.textBoxIt_time.Maximum = timeMax;
        }

        internal override void SetDefault()
        {
            this.tableLayoutIt.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            // The 5 s time and 0.1 limit both sit inside the ranges the validators accept.
            this.textBoxIt_time.Value = 5;
            this.textBoxIt_Limit.Text = 0.1f.ToString();
        }

        internal override TestParameter GetConfiguration()
        {
            // A disabled test yields null instead of a parameter.
            if (checkBoxEnable.Checked)
            {
                TestParameter newTestConfiguration = new TestParameter();
                newTestConfiguration.typ = PATDataLink.CommunicationHandlers.CommunicationHandler.MeasurementType.IT;

                var configuration = new ApplicationSettingClass.defaultSettinTestParameterIt();
                if (checkBox_t_continuity.Checked == true)
                {
                    // -1 encodes continuous mode, and whatever the time box holds is ignored;
                    // FillConfiguration maps -1 back to the checked continuity box.
                    configuration.time = -1;
                }
                else
                {
                    configuration.time = int.Parse(textBoxIt_time.Text);
                }

                // The box holds the limit in mA, which is rounded to two decimals and stored
                // scaled by 0.001: "1.237" gives 1.24 and then 0.00124. float.Parse throws on text
                // that is not a number, so this expects ValidateConfiguration to have passed.
                configuration.Limit = Convert.ToSingle(Math.Round(float.Parse(textBoxIt_Limit.Text), 2)*0.001);
                configuration.changePolarity = checkBoxPolarity.Checked;
              
                
                newTestConfiguration.setting = configuration;
                return newTestConfiguration;
            }
            return null;        
        }

        internal override bool ValidateConfiguration()
        {
            // A disabled test always counts as valid. Because && short-circuits, a failing time
            // skips validItLimit, so the limit error label keeps its previous state.
            return (!checkBoxEnable.Checked || this.validItTime() && this.validItLimit());
        }


        internal override void FillConfiguration(TestParameter values)
        {
            // Loading a stored parameter also enables the test.
            this.checkBoxEnable.Checked = true;

            // The cast throws InvalidCastException if the setting holds a different settings type.
            ApplicationSettingClass.defaultSettinTestParameterIt conf = (ApplicationSettingClass.defaultSettinTestParameterIt)values.setting;
            if (conf.time == -1)
            {
                this.checkBox_t_continuity.Checked = true;
            }
            else
            {
                this.checkBox_t_continuity.Checked = false;
                // When the value changes, assigning it raises ValueChanged, which revalidates.
                this.textBoxIt_time.Value = Convert.ToDecimal(conf.time);
            }

            // Reverses the 0.001 scaling from GetConfiguration: 0.00124 becomes "1.24".
            this.textBoxIt_Limit.Text = (conf.Limit * 1000d).ToString("0.00");
            this.checkBoxPolarity.Checked = conf.changePolarity;
        }


        private void textBoxIt_time_ValueChanged(object sender, EventArgs e)
        {
            this.ValidateConfiguration();
        }

        /// <summary>
        /// Parses the displayed text rather than Value. Out of range shows "t = 1[s]...180[s]!!!",
        /// and unparsable text shows "t = ???[s]".
        /// </summary>
        private bool validItTime()
        {
           
            int value;
            if (int.TryParse(textBoxIt_time.Text, out value))
            {
                if (value < timeMin || value > timeMax)
                {
                    labelIt_TimeError.Text = "t = " + timeMin + "[s]..." + timeMax + "[s]!!!";
                    labelIt_TimeError.Visible = true;
                    return false;
                }
                labelIt_TimeError.Visible = false;
                return true;
            }    
                
            labelIt_TimeError.Text = "t = ???[s]";
            labelIt_TimeError.Visible = true;
            return false;
        }

        private void textBoxIt_Limit_TextChanged(object sender, EventArgs e)
        {
            this.ValidateConfiguration();
        }

        /// <summary>
        /// The bounds are in the units the box shows, before the 0.001 scaling that
        /// GetConfiguration applies.
        /// </summary>
        private bool validItLimit()
        {
            float value;
            if (float.TryParse(textBoxIt_Limit.Text, out value))
            {
                if (value < 0.01f || value > 2.5f)
                {
                    this.labelIt_LimitError.Text = "Limit = 0.01[mA]...2.50[mA] !!!";
                    this.labelIt_LimitError.Visible = true;
                    return false;
                }

                this.labelIt_LimitError.Visible = false;
                return true;
            }
            this.labelIt_LimitError.Text = "Is not value!";
            this.labelIt_LimitError.Visible = true;
            return false;
           
        }

        /// <summary>
        /// Continuous mode greys out the time box because its value is not used then.
        /// </summary>
        private void checkBox_t_continuity_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIt_time.Enabled = !checkBox_t_continuity.Checked;
        }


        /// <summary>
        /// Releases the container's components, if any, before the base control disposes its child
        /// controls.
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
            this.tableLayoutIt = new TableLayoutPanel();
            this.labelIt_time = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIt_time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelIt_Limit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIt_Limit = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelIt_TimeError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelIt_LimitError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBox_t_continuity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPolarity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutIt.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutIt
            // 
            this.tableLayoutIt.AutoSize = true;
            this.tableLayoutIt.ColumnCount = 4;
            this.tableLayoutIt.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutIt.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutIt.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutIt.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutIt.Controls.Add(this.labelIt_time, 0, 0);
            this.tableLayoutIt.Controls.Add(this.textBoxIt_time, 1, 0);
            this.tableLayoutIt.Controls.Add(this.labelIt_Limit, 0, 1);
            this.tableLayoutIt.Controls.Add(this.textBoxIt_Limit, 1, 1);
            this.tableLayoutIt.Controls.Add(this.labelIt_TimeError, 3, 0);
            this.tableLayoutIt.Controls.Add(this.labelIt_LimitError, 3, 1);
            this.tableLayoutIt.Controls.Add(this.checkBox_t_continuity, 2, 0);
            this.tableLayoutIt.Controls.Add(this.checkBoxPolarity, 1, 2);
            this.tableLayoutIt.Dock = DockStyle.Fill;
            this.tableLayoutIt.Enabled = false;
            this.tableLayoutIt.Location = new Point(0, 29);
            this.tableLayoutIt.Name = "tableLayoutIt";
            this.tableLayoutIt.RowCount = 3;
            this.tableLayoutIt.RowStyles.Add(new RowStyle());
            this.tableLayoutIt.RowStyles.Add(new RowStyle());
            this.tableLayoutIt.RowStyles.Add(new RowStyle());
            this.tableLayoutIt.Size = new Size(491, 82);
            this.tableLayoutIt.TabIndex = 6;
            // 
            // labelIt_time
            // 
            this.labelIt_time.Anchor = AnchorStyles.Right;
            this.labelIt_time.Location = new Point(24, 4);
            this.labelIt_time.Name = "labelIt_time";
            this.labelIt_time.Size = new Size(73, 20);
            this.labelIt_time.TabIndex = 2;
            this.labelIt_time.Values.Text = "labelIt_time";
            // 
            // textBoxIt_time
            // 
            this.textBoxIt_time.Anchor = AnchorStyles.Left;
            this.textBoxIt_time.Location = new Point(103, 3);
            this.textBoxIt_time.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.textBoxIt_time.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.textBoxIt_time.Name = "textBoxIt_time";
            this.textBoxIt_time.Size = new Size(113, 22);
            this.textBoxIt_time.TabIndex = 3;
            this.textBoxIt_time.TextAlign = HorizontalAlignment.Right;
            this.textBoxIt_time.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.textBoxIt_time.ValueChanged += new EventHandler(this.textBoxIt_time_ValueChanged);
            // 
            // labelIt_Limit
            // 
            this.labelIt_Limit.Anchor = AnchorStyles.Right;
            this.labelIt_Limit.Location = new Point(3, 32);
            this.labelIt_Limit.Name = "labelIt_Limit";
            this.labelIt_Limit.Size = new Size(94, 20);
            this.labelIt_Limit.TabIndex = 5;
            this.labelIt_Limit.Tag = "labelIt_Limit";
            this.labelIt_Limit.Values.Text = "labelISUB_Limit";
            // 
            // textBoxIt_Limit
            // 
            this.textBoxIt_Limit.Anchor = AnchorStyles.Left;
            this.textBoxIt_Limit.Location = new Point(103, 32);
            this.textBoxIt_Limit.Name = "textBoxIt_Limit";
            this.textBoxIt_Limit.Size = new Size(113, 20);
            this.textBoxIt_Limit.TabIndex = 7;
            this.textBoxIt_Limit.TextChanged += new EventHandler(this.textBoxIt_Limit_TextChanged);
            // 
            // labelIt_TimeError
            // 
            this.labelIt_TimeError.Anchor = AnchorStyles.Left;
            this.labelIt_TimeError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.labelIt_TimeError.Location = new Point(371, 3);
            this.labelIt_TimeError.Name = "labelIt_TimeError";
            this.labelIt_TimeError.Size = new Size(117, 22);
            this.labelIt_TimeError.StateCommon.ShortText.Color1 = Color.Red;
            this.labelIt_TimeError.TabIndex = 10;
            this.labelIt_TimeError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelIt_TimeError.Values.Text = "labelIt_TimeError";
            this.labelIt_TimeError.Visible = false;
            // 
            // labelIt_LimitError
            // 
            this.labelIt_LimitError.Anchor = AnchorStyles.Left;
            this.labelIt_LimitError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.labelIt_LimitError.Location = new Point(371, 31);
            this.labelIt_LimitError.Name = "labelIt_LimitError";
            this.labelIt_LimitError.Size = new Size(117, 22);
            this.labelIt_LimitError.StateCommon.ShortText.Color1 = Color.Red;
            this.labelIt_LimitError.TabIndex = 11;
            this.labelIt_LimitError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelIt_LimitError.Values.Text = "labelIt_LimitError";
            this.labelIt_LimitError.Visible = false;
            // 
            // checkBox_t_continuity
            // 
            this.checkBox_t_continuity.Anchor = AnchorStyles.Left;
            this.checkBox_t_continuity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox_t_continuity.Location = new Point(222, 4);
            this.checkBox_t_continuity.Name = "checkBox_t_continuity";
            this.checkBox_t_continuity.Size = new Size(143, 20);
            this.checkBox_t_continuity.TabIndex = 12;
            this.checkBox_t_continuity.Text = "checkBox_t_continuity";
            this.checkBox_t_continuity.Values.Text = "checkBox_t_continuity";
            this.checkBox_t_continuity.CheckedChanged += new EventHandler(this.checkBox_t_continuity_CheckedChanged);
            // 
            // checkBoxPolarity
            // 
            this.tableLayoutIt.SetColumnSpan(this.checkBoxPolarity, 2);
            this.checkBoxPolarity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxPolarity.Location = new Point(103, 59);
            this.checkBoxPolarity.Name = "checkBoxPolarity";
            this.checkBoxPolarity.Size = new Size(115, 20);
            this.checkBoxPolarity.TabIndex = 13;
            this.checkBoxPolarity.Text = "checkBoxPolarity";
            this.checkBoxPolarity.Values.Text = "checkBoxPolarity";
            // 
            // controlItConfigurate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutIt);
            this.Name = "controlItConfigurate";
            this.Size = new Size(491, 111);
            this.Controls.SetChildIndex(this.tableLayoutIt, 0);
            this.tableLayoutIt.ResumeLayout(false);
            this.tableLayoutIt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
