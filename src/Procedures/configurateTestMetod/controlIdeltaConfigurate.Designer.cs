namespace PATConfigurator.Procedures.configurateTestMetod
{
    partial class controlIdeltaConfigurate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutIdelta = new System.Windows.Forms.TableLayoutPanel();
            this.labelIdelta_time = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIdelta_time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelIdelta_Limit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIdelta_Limit = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelIdelta_TimeError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelIdelta_LimitError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBox_t_continuity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_Clamp = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPolarity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutIdelta.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutIdelta
            // 
            this.tableLayoutIdelta.AutoSize = true;
            this.tableLayoutIdelta.ColumnCount = 4;
            this.tableLayoutIdelta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIdelta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIdelta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIdelta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutIdelta.Controls.Add(this.labelIdelta_time, 0, 0);
            this.tableLayoutIdelta.Controls.Add(this.textBoxIdelta_time, 1, 0);
            this.tableLayoutIdelta.Controls.Add(this.labelIdelta_Limit, 0, 1);
            this.tableLayoutIdelta.Controls.Add(this.textBoxIdelta_Limit, 1, 1);
            this.tableLayoutIdelta.Controls.Add(this.labelIdelta_TimeError, 3, 0);
            this.tableLayoutIdelta.Controls.Add(this.labelIdelta_LimitError, 3, 1);
            this.tableLayoutIdelta.Controls.Add(this.checkBox_t_continuity, 2, 0);
            this.tableLayoutIdelta.Controls.Add(this.checkBox_Clamp, 1, 2);
            this.tableLayoutIdelta.Controls.Add(this.checkBoxPolarity, 1, 3);
            this.tableLayoutIdelta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutIdelta.Enabled = false;
            this.tableLayoutIdelta.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutIdelta.Name = "tableLayoutIdelta";
            this.tableLayoutIdelta.RowCount = 4;
            this.tableLayoutIdelta.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIdelta.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIdelta.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIdelta.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutIdelta.Size = new System.Drawing.Size(515, 108);
            this.tableLayoutIdelta.TabIndex = 6;
            // 
            // labelIdelta_time
            // 
            this.labelIdelta_time.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelIdelta_time.Location = new System.Drawing.Point(6, 4);
            this.labelIdelta_time.Name = "labelIdelta_time";
            this.labelIdelta_time.Size = new System.Drawing.Size(91, 20);
            this.labelIdelta_time.TabIndex = 2;
            this.labelIdelta_time.Values.Text = "labelISUB_time";
            // 
            // textBoxIdelta_time
            // 
            this.textBoxIdelta_time.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxIdelta_time.Location = new System.Drawing.Point(103, 3);
            this.textBoxIdelta_time.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.textBoxIdelta_time.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.textBoxIdelta_time.Name = "textBoxIdelta_time";
            this.textBoxIdelta_time.Size = new System.Drawing.Size(113, 22);
            this.textBoxIdelta_time.TabIndex = 3;
            this.textBoxIdelta_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIdelta_time.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.textBoxIdelta_time.ValueChanged += new System.EventHandler(this.textBoxIdelta_time_ValueChanged);
            // 
            // labelIdelta_Limit
            // 
            this.labelIdelta_Limit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelIdelta_Limit.Location = new System.Drawing.Point(3, 32);
            this.labelIdelta_Limit.Name = "labelIdelta_Limit";
            this.labelIdelta_Limit.Size = new System.Drawing.Size(94, 20);
            this.labelIdelta_Limit.TabIndex = 5;
            this.labelIdelta_Limit.Tag = "labelISUB_Limit";
            this.labelIdelta_Limit.Values.Text = "labelISUB_Limit";
            // 
            // textBoxIdelta_Limit
            // 
            this.textBoxIdelta_Limit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxIdelta_Limit.Location = new System.Drawing.Point(103, 32);
            this.textBoxIdelta_Limit.Name = "textBoxIdelta_Limit";
            this.textBoxIdelta_Limit.Size = new System.Drawing.Size(113, 20);
            this.textBoxIdelta_Limit.TabIndex = 7;
            this.textBoxIdelta_Limit.TextChanged += new System.EventHandler(this.textBoxIdelta_Limit_TextChanged);
            // 
            // labelIdelta_TimeError
            // 
            this.labelIdelta_TimeError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIdelta_TimeError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.labelIdelta_TimeError.Location = new System.Drawing.Point(372, 3);
            this.labelIdelta_TimeError.Name = "labelIdelta_TimeError";
            this.labelIdelta_TimeError.Size = new System.Drawing.Size(140, 22);
            this.labelIdelta_TimeError.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelIdelta_TimeError.TabIndex = 10;
            this.labelIdelta_TimeError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelIdelta_TimeError.Values.Text = "labelIdelta_TimeError";
            this.labelIdelta_TimeError.Visible = false;
            // 
            // labelIdelta_LimitError
            // 
            this.labelIdelta_LimitError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIdelta_LimitError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.labelIdelta_LimitError.Location = new System.Drawing.Point(372, 31);
            this.labelIdelta_LimitError.Name = "labelIdelta_LimitError";
            this.labelIdelta_LimitError.Size = new System.Drawing.Size(140, 22);
            this.labelIdelta_LimitError.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelIdelta_LimitError.TabIndex = 11;
            this.labelIdelta_LimitError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelIdelta_LimitError.Values.Text = "labelIdelta_LimitError";
            this.labelIdelta_LimitError.Visible = false;
            // 
            // checkBox_t_continuity
            // 
            this.checkBox_t_continuity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_t_continuity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox_t_continuity.Location = new System.Drawing.Point(223, 4);
            this.checkBox_t_continuity.Name = "checkBox_t_continuity";
            this.checkBox_t_continuity.Size = new System.Drawing.Size(143, 20);
            this.checkBox_t_continuity.TabIndex = 12;
            this.checkBox_t_continuity.Text = "checkBox_t_continuity";
            this.checkBox_t_continuity.Values.Text = "checkBox_t_continuity";
            this.checkBox_t_continuity.CheckedChanged += new System.EventHandler(this.checkBox_t_continuity_CheckedChanged);
            // 
            // checkBox_Clamp
            // 
            this.checkBox_Clamp.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBox_Clamp.Location = new System.Drawing.Point(103, 59);
            this.checkBox_Clamp.Name = "checkBox_Clamp";
            this.checkBox_Clamp.Size = new System.Drawing.Size(114, 20);
            this.checkBox_Clamp.TabIndex = 13;
            this.checkBox_Clamp.Text = "checkBox_Clamp";
            this.checkBox_Clamp.Values.Text = "checkBox_Clamp";
            // 
            // checkBoxPolarity
            // 
            this.tableLayoutIdelta.SetColumnSpan(this.checkBoxPolarity, 3);
            this.checkBoxPolarity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxPolarity.Location = new System.Drawing.Point(103, 85);
            this.checkBoxPolarity.Name = "checkBoxPolarity";
            this.checkBoxPolarity.Size = new System.Drawing.Size(115, 20);
            this.checkBoxPolarity.TabIndex = 14;
            this.checkBoxPolarity.Text = "checkBoxPolarity";
            this.checkBoxPolarity.Values.Text = "checkBoxPolarity";
            // 
            // controlIdeltaConfigurate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutIdelta);
            this.Name = "controlIdeltaConfigurate";
            this.Size = new System.Drawing.Size(515, 137);
            this.Controls.SetChildIndex(this.tableLayoutIdelta, 0);
            this.tableLayoutIdelta.ResumeLayout(false);
            this.tableLayoutIdelta.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutIdelta;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIdelta_time;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown textBoxIdelta_time;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIdelta_Limit;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIdelta_Limit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIdelta_TimeError;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIdelta_LimitError;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_t_continuity;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_Clamp;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPolarity;
    }
}
