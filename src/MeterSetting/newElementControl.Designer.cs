namespace PATConfigurator.MeterSetting
{
    partial class newElementControl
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonNewAutoProcedure = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonNewDeveloperConfig = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonNewCustomProcedure = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonNewConfigFile = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonNewAutoProcedure, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonNewDeveloperConfig, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonNewCustomProcedure, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonNewConfigFile, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(176, 120);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonNewAutoProcedure
            // 
            this.buttonNewAutoProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewAutoProcedure.AutoSize = true;
            this.buttonNewAutoProcedure.Location = new System.Drawing.Point(3, 3);
            this.buttonNewAutoProcedure.Name = "buttonNewAutoProcedure";
            this.buttonNewAutoProcedure.Size = new System.Drawing.Size(170, 24);
            this.buttonNewAutoProcedure.TabIndex = 0;
            this.buttonNewAutoProcedure.Values.Text = "buttonNewAutoProcedure";
            // 
            // buttonNewDeveloperConfig
            // 
            this.buttonNewDeveloperConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewDeveloperConfig.AutoSize = true;
            this.buttonNewDeveloperConfig.Location = new System.Drawing.Point(3, 63);
            this.buttonNewDeveloperConfig.Name = "buttonNewDeveloperConfig";
            this.buttonNewDeveloperConfig.Size = new System.Drawing.Size(170, 24);
            this.buttonNewDeveloperConfig.TabIndex = 2;
            this.buttonNewDeveloperConfig.Values.Text = "buttonNewDeveloperConfig";
            // 
            // buttonNewCustomProcedure
            // 
            this.buttonNewCustomProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewCustomProcedure.AutoSize = true;
            this.buttonNewCustomProcedure.Location = new System.Drawing.Point(3, 33);
            this.buttonNewCustomProcedure.Name = "buttonNewCustomProcedure";
            this.buttonNewCustomProcedure.Size = new System.Drawing.Size(170, 24);
            this.buttonNewCustomProcedure.TabIndex = 1;
            this.buttonNewCustomProcedure.Values.Text = "buttonNewCustomProcedure";
            // 
            // buttonNewConfigFile
            // 
            this.buttonNewConfigFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewConfigFile.AutoSize = true;
            this.buttonNewConfigFile.Location = new System.Drawing.Point(3, 93);
            this.buttonNewConfigFile.Name = "buttonNewConfigFile";
            this.buttonNewConfigFile.Size = new System.Drawing.Size(170, 24);
            this.buttonNewConfigFile.TabIndex = 3;
            this.buttonNewConfigFile.Values.Text = "buttonNewConfigFile";
            this.buttonNewConfigFile.Click += new System.EventHandler(this.buttonNewConfigFile_Click);
            // 
            // newElementControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "newElementControl";
            this.Size = new System.Drawing.Size(488, 385);
            this.Load += new System.EventHandler(this.newElementControl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNewAutoProcedure;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNewCustomProcedure;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNewDeveloperConfig;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNewConfigFile;
    }
}
