/*
 * Edits the settings of an initial-peak-current test in a panel derived from
 * controlTestBaseConfigurate. SetDefault or FillConfiguration load the controls. The change
 * handlers rerun ValidateConfiguration to show or hide the red error labels. GetConfiguration
 * turns the controls back into a TestParameter holding a defaultSettinTestParameterIPE. The enable
 * checkbox gates both validation and output, a time of -1 stands for continuity mode, and
 * GetConfiguration parses the text without checks, so it relies on ValidateConfiguration having
 * passed first.
 */
using ComponentFactory.Krypton.Toolkit;
using static PAT815.ApplicationData.ApplicationSettingClass;
using static PAT815.ApplicationData.PAT815_TestProcedures;
using PATConfigurator.Properties;
using PATDataLink.CommunicationHandlers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    public class controlIPEControls : controlTestBaseConfigurate
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutIPE;
        private KryptonLabel labelIPE_time;
        private KryptonNumericUpDown textBoxIPE_time;
        private KryptonLabel labelIPE_Limit;
        private KryptonTextBox textBoxIPE_Limit;
        private KryptonLabel labelIPE_TimeError;
        private KryptonLabel labelIPE_LimitError;
        /// <summary>
        /// Upper bound for the time accepted by validIPETime; the lower bound is fixed at 1.
        /// </summary>
        private int timeMax = 180;
        private KryptonCheckBox checkBoxClamp;
        private KryptonCheckBox checkBox_t_continuity;
        private KryptonCheckBox checkBoxPolarity;

        public controlIPEControls()
        {
            InitializeComponent();
            _typPomiaru = CommunicationHandler.MeasurementType.InitialPeakCurrent;
        }

        internal override void SetDefault()
        {
            tableLayoutIPE.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);
            textBoxIPE_time.Value = 5;
            // The default limit is formatted with the current culture, the same culture the limit
            // parsers use, so it round-trips.
            textBoxIPE_Limit.Text = 0.1f.ToString();

            checkBoxEnable.Checked = false;
            checkBoxPolarity.Checked = true;
        }

        internal override TestParameter GetConfiguration()
        {
            if (checkBoxEnable.Checked)
            {
                TestParameter meteringParameter = new TestParameter();

                meteringParameter.typ = CommunicationHandler.MeasurementType.InitialPeakCurrent;
                defaultSettinTestParameterIPE setting = new defaultSettinTestParameterIPE();
                // Continuity mode stores -1 instead of a time, and FillConfiguration maps -1 back
                // to a checked box.
                if (checkBox_t_continuity.Checked)
                    setting.time = -1;
                else
                    setting.time = int.Parse(textBoxIPE_time.Text);
                // The text is in mA, as the error message shows. It is rounded to two decimals,
                // then scaled by 0.001. For example, "0.125" rounds to 0.12 (decimal rounds to
                // even) and is stored as 0.00012. decimal.Parse throws on text that validIPELimit
                // rejects.
                setting.Limit = Math.Round(decimal.Parse(textBoxIPE_Limit.Text), 2) * 0.001m;
                setting.clamp = checkBoxClamp.Checked;
                setting.changePolarity = checkBoxPolarity.Checked;
                meteringParameter.setting = setting;
                return meteringParameter;
            }
            // Null means the test is disabled and left out of the configuration.
            return null;
        }

        internal override bool ValidateConfiguration()
        {
            // The && short-circuits, so an invalid time leaves the limit label unrefreshed in its
            // last state. The time box is checked even in continuity mode.
            if (checkBoxEnable.Checked)
                return validIPETime() && validIPELimit();
            return true;
        }

        internal override void FillConfiguration(TestParameter values)
        {
            checkBoxEnable.Checked = true;
            // The cast throws if values carries a setting of another type.
            defaultSettinTestParameterIPE setting = (defaultSettinTestParameterIPE)values.setting;

            if (setting.time == -1)
                checkBox_t_continuity.Checked = true;
            else
            {
                checkBox_t_continuity.Checked = false;
                textBoxIPE_time.Value = Convert.ToInt32(setting.time);
            }

            // Reverses the 0.001 scale, so 0.00012 becomes "0.12" and a Fill-then-Get round trip
            // keeps the value.
            textBoxIPE_Limit.Text = (setting.Limit * 1000m).ToString("0.00");
            checkBoxClamp.Checked = setting.clamp;
            checkBoxPolarity.Checked = setting.changePolarity;
        }

        private void textBoxIPE_time_ValueChanged(object sender, EventArgs e)
        {
            // The result is ignored; the call is made only to update the error labels.
            ValidateConfiguration();
        }

        private bool validIPETime()
        {
            int value;
            // Reads Text rather than Value, so the check covers the same string GetConfiguration
            // later passes to int.Parse.
            if (!int.TryParse(textBoxIPE_time.Text, out value))
            {
                labelIPE_TimeError.Text = "t = ???[s]";
                labelIPE_TimeError.Visible = true;
                return false;
            }
            else
                if (value < 1 || value > timeMax)
                {
                    labelIPE_TimeError.Text = "t = 1[s]..." + timeMax.ToString() + "[s]!!!";
                    labelIPE_TimeError.Visible = true;
                    return false;
                }
                else
                {
                    labelIPE_TimeError.Visible = false;
                    return true;
                }
        }

        private void textBoxIPE_Limit_TextChanged(object sender, EventArgs e)
        {
            ValidateConfiguration();
        }

        private bool validIPELimit()
        {
            float value;
            // Accepts 0.01 to 9.9 inclusive. For example, "10" shows the range message and "abc"
            // shows "Is not value!".
            if (!float.TryParse(textBoxIPE_Limit.Text, out value))
            {
                labelIPE_LimitError.Text = "Is not value!";
                labelIPE_LimitError.Visible = true;
                return false;
            }
            else
                if (value < 0.01f || value > 9.9f)
                {
                    labelIPE_LimitError.Text = "Limit = 0.01[mA]...9.9[mA] !!!";
                    labelIPE_LimitError.Visible = true;
                    return false;
                }
                else
                {
                    labelIPE_LimitError.Visible = false;
                    return true;
                }
        }

        private void checkBox_t_continuity_CheckedChanged(object sender, EventArgs e)
        {
            // Only input is blocked; the box keeps its value, and validIPETime still checks it.
            textBoxIPE_time.Enabled = !checkBox_t_continuity.Checked;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer components were added to it, so it is disposed
            // only in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutIPE = new System.Windows.Forms.TableLayoutPanel();
            this.labelIPE_time = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIPE_time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelIPE_Limit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIPE_Limit = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelIPE_TimeError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelIPE_LimitError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxClamp = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_t_continuity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPolarity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutIPE.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutIPE
            // 
            this.tableLayoutIPE.AutoSize = true;
            this.tableLayoutIPE.ColumnCount = 4;
            this.tableLayoutIPE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIPE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIPE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIPE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIPE.Controls.Add(this.labelIPE_time, 0, 0);
            this.tableLayoutIPE.Controls.Add(this.textBoxIPE_time, 1, 0);
            this.tableLayoutIPE.Controls.Add(this.labelIPE_Limit, 0, 1);
            this.tableLayoutIPE.Controls.Add(this.textBoxIPE_Limit, 1, 1);
            this.tableLayoutIPE.Controls.Add(this.labelIPE_TimeError, 3, 0);
            this.tableLayoutIPE.Controls.Add(this.labelIPE_LimitError, 3, 1);
            this.tableLayoutIPE.Controls.Add(this.checkBoxClamp, 1, 2);
            this.tableLayoutIPE.Controls.Add(this.checkBox_t_continuity, 2, 0);
            this.tableLayoutIPE.Controls.Add(this.checkBoxPolarity, 1, 3);
            this.tableLayoutIPE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutIPE.Enabled = false;
            this.tableLayoutIPE.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutIPE.Name = "tableLayoutIPE";
            this.tableLayoutIPE.RowCount = 4;
            this.tableLayoutIPE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIPE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIPE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIPE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIPE.Size = new System.Drawing.Size(491, 108);
            this.tableLayoutIPE.TabIndex = 8;
            // 
            // labelIPE_time
            // 
            this.labelIPE_time.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelIPE_time.Location = new System.Drawing.Point(6, 4);
            this.labelIPE_time.Name = "labelIPE_time";
            this.labelIPE_time.Size = new System.Drawing.Size(82, 20);
            this.labelIPE_time.TabIndex = 2;
            this.labelIPE_time.Values.Text = "labelIPE_time";
            // 
            // textBoxIPE_time
            // 
            this.textBoxIPE_time.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxIPE_time.Location = new System.Drawing.Point(94, 3);
            this.textBoxIPE_time.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.textBoxIPE_time.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.textBoxIPE_time.Name = "textBoxIPE_time";
            this.textBoxIPE_time.Size = new System.Drawing.Size(113, 22);
            this.textBoxIPE_time.TabIndex = 3;
            this.textBoxIPE_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIPE_time.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.textBoxIPE_time.ValueChanged += new System.EventHandler(this.textBoxIPE_time_ValueChanged);
            // 
            // labelIPE_Limit
            // 
            this.labelIPE_Limit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelIPE_Limit.Location = new System.Drawing.Point(3, 32);
            this.labelIPE_Limit.Name = "labelIPE_Limit";
            this.labelIPE_Limit.Size = new System.Drawing.Size(85, 20);
            this.labelIPE_Limit.TabIndex = 5;
            this.labelIPE_Limit.Tag = "";
            this.labelIPE_Limit.Values.Text = "labelIPE_Limit";
            // 
            // textBoxIPE_Limit
            // 
            this.textBoxIPE_Limit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxIPE_Limit.Location = new System.Drawing.Point(94, 32);
            this.textBoxIPE_Limit.Name = "textBoxIPE_Limit";
            this.textBoxIPE_Limit.Size = new System.Drawing.Size(113, 20);
            this.textBoxIPE_Limit.TabIndex = 7;
            this.textBoxIPE_Limit.TextChanged += new System.EventHandler(this.textBoxIPE_Limit_TextChanged);
            // 
            // labelIPE_TimeError
            // 
            this.labelIPE_TimeError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIPE_TimeError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelIPE_TimeError.Location = new System.Drawing.Point(362, 3);
            this.labelIPE_TimeError.Name = "labelIPE_TimeError";
            this.labelIPE_TimeError.Size = new System.Drawing.Size(126, 22);
            this.labelIPE_TimeError.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelIPE_TimeError.TabIndex = 10;
            this.labelIPE_TimeError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelIPE_TimeError.Values.Text = "labelIPE_TimeError";
            this.labelIPE_TimeError.Visible = false;
            // 
            // labelIPE_LimitError
            // 
            this.labelIPE_LimitError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIPE_LimitError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelIPE_LimitError.Location = new System.Drawing.Point(362, 31);
            this.labelIPE_LimitError.Name = "labelIPE_LimitError";
            this.labelIPE_LimitError.Size = new System.Drawing.Size(126, 22);
            this.labelIPE_LimitError.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelIPE_LimitError.TabIndex = 11;
            this.labelIPE_LimitError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelIPE_LimitError.Values.Text = "labelIPE_LimitError";
            this.labelIPE_LimitError.Visible = false;
            // 
            // checkBoxClamp
            // 
            this.tableLayoutIPE.SetColumnSpan(this.checkBoxClamp, 3);
            this.checkBoxClamp.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxClamp.Location = new System.Drawing.Point(94, 59);
            this.checkBoxClamp.Name = "checkBoxClamp";
            this.checkBoxClamp.Size = new System.Drawing.Size(109, 20);
            this.checkBoxClamp.TabIndex = 12;
            this.checkBoxClamp.Text = "checkBoxClamp";
            this.checkBoxClamp.Values.Text = "checkBoxClamp";
            // 
            // checkBox_t_continuity
            // 
            this.checkBox_t_continuity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_t_continuity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox_t_continuity.Location = new System.Drawing.Point(213, 4);
            this.checkBox_t_continuity.Name = "checkBox_t_continuity";
            this.checkBox_t_continuity.Size = new System.Drawing.Size(143, 20);
            this.checkBox_t_continuity.TabIndex = 13;
            this.checkBox_t_continuity.Text = "checkBox_t_continuity";
            this.checkBox_t_continuity.Values.Text = "checkBox_t_continuity";
            this.checkBox_t_continuity.CheckedChanged += new System.EventHandler(this.checkBox_t_continuity_CheckedChanged);
            // 
            // checkBoxPolarity
            // 
            this.tableLayoutIPE.SetColumnSpan(this.checkBoxPolarity, 3);
            this.checkBoxPolarity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxPolarity.Location = new System.Drawing.Point(94, 85);
            this.checkBoxPolarity.Name = "checkBoxPolarity";
            this.checkBoxPolarity.Size = new System.Drawing.Size(115, 20);
            this.checkBoxPolarity.TabIndex = 14;
            this.checkBoxPolarity.Text = "checkBoxPolarity";
            this.checkBoxPolarity.Values.Text = "checkBoxPolarity";
            // 
            // controlIPEControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutIPE);
            this.Name = "controlIPEControls";
            this.Size = new System.Drawing.Size(491, 137);
            this.Controls.SetChildIndex(this.tableLayoutIPE, 0);
            this.tableLayoutIPE.ResumeLayout(false);
            this.tableLayoutIPE.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }
}
