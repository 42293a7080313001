using PATConfigurator.Procedures.configurateTestMetod;
using PATDataLink.CommunicationHandlers;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    partial class controlRPEConfigurate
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
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutRPE = new System.Windows.Forms.TableLayoutPanel();
            this.labelRPE_I = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRPE_I = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelRPE_t = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRPE_time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelRPE_time_continuity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelRPE_limit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelRPE_TestMetod = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRPE_Limit = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelRPE_Metoda1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.labelRPE_Metoda2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.labelRPE_TimeError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelRPE_LimitError = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelRPE_Metoda3 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.tableLayoutRPE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRPE_I)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutRPE
            // 
            this.tableLayoutRPE.AutoSize = true;
            this.tableLayoutRPE.ColumnCount = 4;
            this.tableLayoutRPE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRPE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRPE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRPE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRPE.Controls.Add(this.labelRPE_I, 0, 0);
            this.tableLayoutRPE.Controls.Add(this.textBoxRPE_I, 1, 0);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_t, 0, 1);
            this.tableLayoutRPE.Controls.Add(this.textBoxRPE_time, 1, 1);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_time_continuity, 2, 1);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_limit, 0, 2);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_TestMetod, 0, 3);
            this.tableLayoutRPE.Controls.Add(this.textBoxRPE_Limit, 1, 2);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_Metoda1, 1, 3);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_Metoda2, 2, 3);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_TimeError, 3, 1);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_LimitError, 3, 2);
            this.tableLayoutRPE.Controls.Add(this.labelRPE_Metoda3, 3, 3);
            this.tableLayoutRPE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutRPE.Enabled = false;
            this.tableLayoutRPE.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutRPE.Name = "tableLayoutRPE";
            this.tableLayoutRPE.RowCount = 4;
            this.tableLayoutRPE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRPE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRPE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRPE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRPE.Size = new System.Drawing.Size(557, 109);
            this.tableLayoutRPE.TabIndex = 1;
            // 
            // labelRPE_I
            // 
            this.labelRPE_I.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRPE_I.Location = new System.Drawing.Point(59, 3);
            this.labelRPE_I.Name = "labelRPE_I";
            this.labelRPE_I.Size = new System.Drawing.Size(65, 20);
            this.labelRPE_I.TabIndex = 0;
            this.labelRPE_I.Values.Text = "labelRPE_I";
            // 
            // textBoxRPE_I
            // 
            this.textBoxRPE_I.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxRPE_I.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxRPE_I.DropDownWidth = 113;
            this.textBoxRPE_I.Items.AddRange(new object[] {
            "0.2A",
            "10A",
            "25A"});
            this.textBoxRPE_I.Location = new System.Drawing.Point(130, 3);
            this.textBoxRPE_I.Name = "textBoxRPE_I";
            this.textBoxRPE_I.Size = new System.Drawing.Size(113, 21);
            this.textBoxRPE_I.TabIndex = 1;
            // 
            // labelRPE_t
            // 
            this.labelRPE_t.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRPE_t.Location = new System.Drawing.Point(58, 31);
            this.labelRPE_t.Name = "labelRPE_t";
            this.labelRPE_t.Size = new System.Drawing.Size(66, 20);
            this.labelRPE_t.TabIndex = 2;
            this.labelRPE_t.Values.Text = "labelRPE_t";
            // 
            // textBoxRPE_time
            // 
            this.textBoxRPE_time.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxRPE_time.Location = new System.Drawing.Point(130, 30);
            this.textBoxRPE_time.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.textBoxRPE_time.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.textBoxRPE_time.Name = "textBoxRPE_time";
            this.textBoxRPE_time.Size = new System.Drawing.Size(113, 22);
            this.textBoxRPE_time.TabIndex = 3;
            this.textBoxRPE_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRPE_time.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelRPE_time_continuity
            // 
            this.labelRPE_time_continuity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRPE_time_continuity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelRPE_time_continuity.Location = new System.Drawing.Point(259, 31);
            this.labelRPE_time_continuity.Name = "labelRPE_time_continuity";
            this.labelRPE_time_continuity.Size = new System.Drawing.Size(159, 20);
            this.labelRPE_time_continuity.TabIndex = 4;
            this.labelRPE_time_continuity.Text = "labelRPE_time_continuity";
            this.labelRPE_time_continuity.Values.Text = "labelRPE_time_continuity";
            // 
            // labelRPE_limit
            // 
            this.labelRPE_limit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRPE_limit.Location = new System.Drawing.Point(38, 59);
            this.labelRPE_limit.Name = "labelRPE_limit";
            this.labelRPE_limit.Size = new System.Drawing.Size(86, 20);
            this.labelRPE_limit.TabIndex = 5;
            this.labelRPE_limit.Values.Text = "labelRPE_limit";
            // 
            // labelRPE_TestMetod
            // 
            this.labelRPE_TestMetod.Location = new System.Drawing.Point(3, 86);
            this.labelRPE_TestMetod.Name = "labelRPE_TestMetod";
            this.labelRPE_TestMetod.Size = new System.Drawing.Size(121, 20);
            this.labelRPE_TestMetod.TabIndex = 6;
            this.labelRPE_TestMetod.Values.Text = "labelRPE_TestMetod";
            // 
            // textBoxRPE_Limit
            // 
            this.textBoxRPE_Limit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxRPE_Limit.Location = new System.Drawing.Point(130, 59);
            this.textBoxRPE_Limit.Name = "textBoxRPE_Limit";
            this.textBoxRPE_Limit.Size = new System.Drawing.Size(113, 20);
            this.textBoxRPE_Limit.TabIndex = 7;
            // 
            // labelRPE_Metoda1
            // 
            this.labelRPE_Metoda1.Checked = true;
            this.labelRPE_Metoda1.Location = new System.Drawing.Point(130, 86);
            this.labelRPE_Metoda1.Name = "labelRPE_Metoda1";
            this.labelRPE_Metoda1.Size = new System.Drawing.Size(123, 20);
            this.labelRPE_Metoda1.TabIndex = 8;
            this.labelRPE_Metoda1.Values.Text = "labelRPE_Metoda1";
            // 
            // labelRPE_Metoda2
            // 
            this.labelRPE_Metoda2.Location = new System.Drawing.Point(259, 86);
            this.labelRPE_Metoda2.Name = "labelRPE_Metoda2";
            this.labelRPE_Metoda2.Size = new System.Drawing.Size(123, 20);
            this.labelRPE_Metoda2.TabIndex = 9;
            this.labelRPE_Metoda2.Values.Text = "labelRPE_Metoda2";
            // 
            // labelRPE_TimeError
            // 
            this.labelRPE_TimeError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRPE_TimeError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlertHighPriority;
            this.labelRPE_TimeError.Location = new System.Drawing.Point(424, 30);
            this.labelRPE_TimeError.Name = "labelRPE_TimeError";
            this.labelRPE_TimeError.Size = new System.Drawing.Size(130, 22);
            this.labelRPE_TimeError.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelRPE_TimeError.TabIndex = 10;
            this.labelRPE_TimeError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelRPE_TimeError.Values.Text = "labelRPE_TimeError";
            this.labelRPE_TimeError.Visible = false;
            // 
            // labelRPE_LimitError
            // 
            this.labelRPE_LimitError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRPE_LimitError.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlertHighPriority;
            this.labelRPE_LimitError.Location = new System.Drawing.Point(424, 58);
            this.labelRPE_LimitError.Name = "labelRPE_LimitError";
            this.labelRPE_LimitError.Size = new System.Drawing.Size(130, 22);
            this.labelRPE_LimitError.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelRPE_LimitError.TabIndex = 11;
            this.labelRPE_LimitError.Values.Image = global::PATConfigurator.Properties.Resources.info_16_3;
            this.labelRPE_LimitError.Values.Text = "labelRPE_LimitError";
            this.labelRPE_LimitError.Visible = false;
            // 
            // labelRPE_Metoda3
            // 
            this.labelRPE_Metoda3.Location = new System.Drawing.Point(424, 86);
            this.labelRPE_Metoda3.Name = "labelRPE_Metoda3";
            this.labelRPE_Metoda3.Size = new System.Drawing.Size(123, 20);
            this.labelRPE_Metoda3.TabIndex = 12;
            this.labelRPE_Metoda3.Values.Text = "labelRPE_Metoda3";
            // 
            // controlRPEConfigurate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutRPE);
            this.Name = "controlRPEConfigurate";
            this.Size = new System.Drawing.Size(557, 138);
            this.Controls.SetChildIndex(this.tableLayoutRPE, 0);
            this.tableLayoutRPE.ResumeLayout(false);
            this.tableLayoutRPE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRPE_I)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutRPE;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRPE_I;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox textBoxRPE_I;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRPE_t;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown textBoxRPE_time;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox labelRPE_time_continuity;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRPE_limit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRPE_TestMetod;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRPE_Limit;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton labelRPE_Metoda1;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton labelRPE_Metoda2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRPE_TimeError;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRPE_LimitError;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton labelRPE_Metoda3;
    }
}
