namespace PATConfigurator.Procedures.configurateTestMetod
{
    partial class controlRISOConfigurate
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutRISO = new System.Windows.Forms.TableLayoutPanel();
            this.labelRISO_Mode = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelRISO_Uiso = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRISO_UISO = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelRISO_time = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRISO_time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelRISO_time_continuity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelRISO_Limit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRISO_Limit = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelRISO_TimeError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelRISO_LimitError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radioModeSocketProbe = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioModeProbeProbe = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioModeIEC = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.tableLayoutRISO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRISO_UISO)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutRISO
            // 
            this.tableLayoutRISO.AutoSize = true;
            this.tableLayoutRISO.ColumnCount = 4;
            this.tableLayoutRISO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRISO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRISO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRISO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRISO.Controls.Add(this.labelRISO_Mode, 0, 3);
            this.tableLayoutRISO.Controls.Add(this.labelRISO_Uiso, 0, 0);
            this.tableLayoutRISO.Controls.Add(this.textBoxRISO_UISO, 1, 0);
            this.tableLayoutRISO.Controls.Add(this.labelRISO_time, 0, 1);
            this.tableLayoutRISO.Controls.Add(this.textBoxRISO_time, 1, 1);
            this.tableLayoutRISO.Controls.Add(this.labelRISO_time_continuity, 2, 1);
            this.tableLayoutRISO.Controls.Add(this.labelRISO_Limit, 0, 2);
            this.tableLayoutRISO.Controls.Add(this.textBoxRISO_Limit, 1, 2);
            this.tableLayoutRISO.Controls.Add(this.labelRISO_TimeError, 3, 1);
            this.tableLayoutRISO.Controls.Add(this.labelRISO_LimitError, 3, 2);
            this.tableLayoutRISO.Controls.Add(this.radioModeSocketProbe, 1, 3);
            this.tableLayoutRISO.Controls.Add(this.radioModeProbeProbe, 2, 3);
            this.tableLayoutRISO.Controls.Add(this.radioModeIEC, 3, 3);
            this.tableLayoutRISO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutRISO.Enabled = false;
            this.tableLayoutRISO.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutRISO.Name = "tableLayoutRISO";
            this.tableLayoutRISO.RowCount = 4;
            this.tableLayoutRISO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRISO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRISO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRISO.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRISO.Size = new System.Drawing.Size(576, 109);
            this.tableLayoutRISO.TabIndex = 4;
            // 
            // labelRISO_Mode
            // 
            this.labelRISO_Mode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRISO_Mode.Location = new System.Drawing.Point(3, 86);
            this.labelRISO_Mode.Name = "labelRISO_Mode";
            this.labelRISO_Mode.Size = new System.Drawing.Size(100, 20);
            this.labelRISO_Mode.TabIndex = 12;
            this.labelRISO_Mode.Values.Text = "labelRISO_Mode";
            // 
            // labelRISO_Uiso
            // 
            this.labelRISO_Uiso.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRISO_Uiso.Location = new System.Drawing.Point(11, 3);
            this.labelRISO_Uiso.Name = "labelRISO_Uiso";
            this.labelRISO_Uiso.Size = new System.Drawing.Size(92, 20);
            this.labelRISO_Uiso.TabIndex = 0;
            this.labelRISO_Uiso.Values.Text = "labelRISO_Uiso";
            // 
            // textBoxRISO_UISO
            // 
            this.textBoxRISO_UISO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxRISO_UISO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxRISO_UISO.DropDownWidth = 113;
            this.textBoxRISO_UISO.Items.AddRange(new object[] {
            "0.2A",
            "10A",
            "25A"});
            this.textBoxRISO_UISO.Location = new System.Drawing.Point(109, 3);
            this.textBoxRISO_UISO.Name = "textBoxRISO_UISO";
            this.textBoxRISO_UISO.Size = new System.Drawing.Size(113, 21);
            this.textBoxRISO_UISO.TabIndex = 1;
            this.textBoxRISO_UISO.SelectedIndexChanged += new System.EventHandler(this.textBoxRISO_time_ValueChanged);
            // 
            // labelRISO_time
            // 
            this.labelRISO_time.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRISO_time.Location = new System.Drawing.Point(11, 31);
            this.labelRISO_time.Name = "labelRISO_time";
            this.labelRISO_time.Size = new System.Drawing.Size(92, 20);
            this.labelRISO_time.TabIndex = 2;
            this.labelRISO_time.Values.Text = "labelRISO_time";
            // 
            // textBoxRISO_time
            // 
            this.textBoxRISO_time.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxRISO_time.Location = new System.Drawing.Point(109, 30);
            this.textBoxRISO_time.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.textBoxRISO_time.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.textBoxRISO_time.Name = "textBoxRISO_time";
            this.textBoxRISO_time.Size = new System.Drawing.Size(113, 22);
            this.textBoxRISO_time.TabIndex = 3;
            this.textBoxRISO_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRISO_time.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelRISO_time_continuity
            // 
            this.labelRISO_time_continuity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRISO_time_continuity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelRISO_time_continuity.Location = new System.Drawing.Point(266, 31);
            this.labelRISO_time_continuity.Name = "labelRISO_time_continuity";
            this.labelRISO_time_continuity.Size = new System.Drawing.Size(165, 20);
            this.labelRISO_time_continuity.TabIndex = 4;
            this.labelRISO_time_continuity.Text = "labelRISO_time_continuity";
            this.labelRISO_time_continuity.Values.Text = "labelRISO_time_continuity";
            this.labelRISO_time_continuity.CheckedChanged += new System.EventHandler(this.labelRISO_time_continuity_CheckedChanged);
            // 
            // labelRISO_Limit
            // 
            this.labelRISO_Limit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRISO_Limit.Location = new System.Drawing.Point(8, 59);
            this.labelRISO_Limit.Name = "labelRISO_Limit";
            this.labelRISO_Limit.Size = new System.Drawing.Size(95, 20);
            this.labelRISO_Limit.TabIndex = 5;
            this.labelRISO_Limit.Values.Text = "labelRISO_Limit";
            // 
            // textBoxRISO_Limit
            // 
            this.textBoxRISO_Limit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxRISO_Limit.Location = new System.Drawing.Point(109, 59);
            this.textBoxRISO_Limit.Name = "textBoxRISO_Limit";
            this.textBoxRISO_Limit.Size = new System.Drawing.Size(113, 20);
            this.textBoxRISO_Limit.TabIndex = 7;
            // 
            // labelRISO_TimeError
            // 
            this.labelRISO_TimeError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRISO_TimeError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlternateControl;
            this.labelRISO_TimeError.Location = new System.Drawing.Point(437, 30);
            this.labelRISO_TimeError.Name = "labelRISO_TimeError";
            this.labelRISO_TimeError.Size = new System.Drawing.Size(136, 22);
            this.labelRISO_TimeError.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelRISO_TimeError.TabIndex = 10;
            this.labelRISO_TimeError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelRISO_TimeError.Values.Text = "labelRISO_TimeError";
            this.labelRISO_TimeError.Visible = false;
            // 
            // labelRISO_LimitError
            // 
            this.labelRISO_LimitError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRISO_LimitError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlternateControl;
            this.labelRISO_LimitError.Location = new System.Drawing.Point(437, 58);
            this.labelRISO_LimitError.Name = "labelRISO_LimitError";
            this.labelRISO_LimitError.Size = new System.Drawing.Size(136, 22);
            this.labelRISO_LimitError.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelRISO_LimitError.TabIndex = 11;
            this.labelRISO_LimitError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelRISO_LimitError.Values.Text = "labelRISO_LimitError";
            this.labelRISO_LimitError.Visible = false;
            // 
            // radioModeSocketProbe
            // 
            this.radioModeSocketProbe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioModeSocketProbe.Location = new System.Drawing.Point(109, 86);
            this.radioModeSocketProbe.Name = "radioModeSocketProbe";
            this.radioModeSocketProbe.Size = new System.Drawing.Size(151, 20);
            this.radioModeSocketProbe.TabIndex = 13;
            this.radioModeSocketProbe.Values.Text = "radioModeSocketProbe";
            this.radioModeSocketProbe.CheckedChanged += new System.EventHandler(this.radioMetodSocket_CheckedChanged);
            // 
            // radioModeProbeProbe
            // 
            this.radioModeProbeProbe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioModeProbeProbe.Location = new System.Drawing.Point(266, 86);
            this.radioModeProbeProbe.Name = "radioModeProbeProbe";
            this.radioModeProbeProbe.Size = new System.Drawing.Size(147, 20);
            this.radioModeProbeProbe.TabIndex = 14;
            this.radioModeProbeProbe.Values.Text = "radioModeProbeProbe";
            this.radioModeProbeProbe.CheckedChanged += new System.EventHandler(this.radioMetodProbe_CheckedChanged);
            // 
            // radioModeIEC
            // 
            this.radioModeIEC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioModeIEC.Location = new System.Drawing.Point(437, 86);
            this.radioModeIEC.Name = "radioModeIEC";
            this.radioModeIEC.Size = new System.Drawing.Size(100, 20);
            this.radioModeIEC.TabIndex = 15;
            this.radioModeIEC.Values.Text = "radioModeIEC";
            // 
            // controlRISOConfigurate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutRISO);
            this.Name = "controlRISOConfigurate";
            this.Size = new System.Drawing.Size(576, 138);
            this.Controls.SetChildIndex(this.tableLayoutRISO, 0);
            this.tableLayoutRISO.ResumeLayout(false);
            this.tableLayoutRISO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRISO_UISO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutRISO;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRISO_Uiso;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox textBoxRISO_UISO;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRISO_time;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown textBoxRISO_time;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox labelRISO_time_continuity;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRISO_Limit;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRISO_Limit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRISO_TimeError;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRISO_LimitError;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRISO_Mode;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioModeSocketProbe;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioModeProbeProbe;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioModeIEC;

    }
}
