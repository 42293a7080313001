using System.ComponentModel;
namespace PATConfigurator.MeterSetting
{
    partial class developerMeterSettingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageDeviceEditControl = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.editDeviceControl_descriptionHide = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.editDeviceControl_descriptionName = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.editDeviceControl_description1Hide = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.editDeviceControl_description1Name = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.editDeviceControl_description2Hide = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.editDeviceControl_description2Name = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.editDeviceControl_descriptionName_Value = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.editDeviceControl_description1Name_Value = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.editDeviceControl_description2Name_Value = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.editDeviceControl_description3Hide = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.editDeviceControl_description3Name = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.editDeviceControl_description3Name_Value = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageDeviceEditControl)).BeginInit();
            this.pageDeviceEditControl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageDeviceEditControl});
            this.kryptonNavigator1.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCluster;
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(529, 275);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageDeviceEditControl
            // 
            this.pageDeviceEditControl.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageDeviceEditControl.Controls.Add(this.tableLayoutPanel1);
            this.pageDeviceEditControl.Flags = 65534;
            this.pageDeviceEditControl.LastVisibleSet = true;
            this.pageDeviceEditControl.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageDeviceEditControl.Name = "pageDeviceEditControl";
            this.pageDeviceEditControl.Size = new System.Drawing.Size(527, 248);
            this.pageDeviceEditControl.Text = "pageDeviceEditControl";
            this.pageDeviceEditControl.ToolTipTitle = "Page ToolTip";
            this.pageDeviceEditControl.UniqueName = "962993C2C3844962D58ECAFE66E78C68";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_descriptionHide, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_descriptionName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description1Hide, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description1Name, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description2Hide, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description2Name, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_descriptionName_Value, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description1Name_Value, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description2Name_Value, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description3Hide, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description3Name, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.editDeviceControl_description3Name_Value, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 208);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // editDeviceControl_descriptionHide
            // 
            this.editDeviceControl_descriptionHide.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.editDeviceControl_descriptionHide.Location = new System.Drawing.Point(3, 3);
            this.editDeviceControl_descriptionHide.Name = "editDeviceControl_descriptionHide";
            this.editDeviceControl_descriptionHide.Size = new System.Drawing.Size(213, 20);
            this.editDeviceControl_descriptionHide.TabIndex = 0;
            this.editDeviceControl_descriptionHide.Text = "editDeviceControl_descriptionHide";
            this.editDeviceControl_descriptionHide.Values.Text = "editDeviceControl_descriptionHide";
            // 
            // editDeviceControl_descriptionName
            // 
            this.editDeviceControl_descriptionName.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.editDeviceControl_descriptionName.Location = new System.Drawing.Point(3, 29);
            this.editDeviceControl_descriptionName.Name = "editDeviceControl_descriptionName";
            this.editDeviceControl_descriptionName.Size = new System.Drawing.Size(220, 20);
            this.editDeviceControl_descriptionName.TabIndex = 1;
            this.editDeviceControl_descriptionName.Text = "editDeviceControl_descriptionName";
            this.editDeviceControl_descriptionName.Values.Text = "editDeviceControl_descriptionName";
            // 
            // editDeviceControl_description1Hide
            // 
            this.editDeviceControl_description1Hide.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.editDeviceControl_description1Hide.Location = new System.Drawing.Point(3, 55);
            this.editDeviceControl_description1Hide.Name = "editDeviceControl_description1Hide";
            this.editDeviceControl_description1Hide.Size = new System.Drawing.Size(219, 20);
            this.editDeviceControl_description1Hide.TabIndex = 2;
            this.editDeviceControl_description1Hide.Text = "editDeviceControl_description1Hide";
            this.editDeviceControl_description1Hide.Values.Text = "editDeviceControl_description1Hide";
            // 
            // editDeviceControl_description1Name
            // 
            this.editDeviceControl_description1Name.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.editDeviceControl_description1Name.Location = new System.Drawing.Point(3, 81);
            this.editDeviceControl_description1Name.Name = "editDeviceControl_description1Name";
            this.editDeviceControl_description1Name.Size = new System.Drawing.Size(226, 20);
            this.editDeviceControl_description1Name.TabIndex = 3;
            this.editDeviceControl_description1Name.Text = "editDeviceControl_description1Name";
            this.editDeviceControl_description1Name.Values.Text = "editDeviceControl_description1Name";
            // 
            // editDeviceControl_description2Hide
            // 
            this.editDeviceControl_description2Hide.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.editDeviceControl_description2Hide.Location = new System.Drawing.Point(3, 107);
            this.editDeviceControl_description2Hide.Name = "editDeviceControl_description2Hide";
            this.editDeviceControl_description2Hide.Size = new System.Drawing.Size(219, 20);
            this.editDeviceControl_description2Hide.TabIndex = 4;
            this.editDeviceControl_description2Hide.Text = "editDeviceControl_description2Hide";
            this.editDeviceControl_description2Hide.Values.Text = "editDeviceControl_description2Hide";
            // 
            // editDeviceControl_description2Name
            // 
            this.editDeviceControl_description2Name.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.editDeviceControl_description2Name.Location = new System.Drawing.Point(3, 133);
            this.editDeviceControl_description2Name.Name = "editDeviceControl_description2Name";
            this.editDeviceControl_description2Name.Size = new System.Drawing.Size(226, 20);
            this.editDeviceControl_description2Name.TabIndex = 5;
            this.editDeviceControl_description2Name.Text = "editDeviceControl_description2Name";
            this.editDeviceControl_description2Name.Values.Text = "editDeviceControl_description2Name";
            // 
            // editDeviceControl_descriptionName_Value
            // 
            this.editDeviceControl_descriptionName_Value.Location = new System.Drawing.Point(235, 29);
            this.editDeviceControl_descriptionName_Value.Name = "editDeviceControl_descriptionName_Value";
            this.editDeviceControl_descriptionName_Value.Size = new System.Drawing.Size(100, 20);
            this.editDeviceControl_descriptionName_Value.TabIndex = 6;
            // 
            // editDeviceControl_description1Name_Value
            // 
            this.editDeviceControl_description1Name_Value.Location = new System.Drawing.Point(235, 81);
            this.editDeviceControl_description1Name_Value.Name = "editDeviceControl_description1Name_Value";
            this.editDeviceControl_description1Name_Value.Size = new System.Drawing.Size(100, 20);
            this.editDeviceControl_description1Name_Value.TabIndex = 7;
            // 
            // editDeviceControl_description2Name_Value
            // 
            this.editDeviceControl_description2Name_Value.Location = new System.Drawing.Point(235, 133);
            this.editDeviceControl_description2Name_Value.Name = "editDeviceControl_description2Name_Value";
            this.editDeviceControl_description2Name_Value.Size = new System.Drawing.Size(100, 20);
            this.editDeviceControl_description2Name_Value.TabIndex = 8;
            // 
            // editDeviceControl_description3Hide
            // 
            this.editDeviceControl_description3Hide.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.editDeviceControl_description3Hide.Location = new System.Drawing.Point(3, 159);
            this.editDeviceControl_description3Hide.Name = "editDeviceControl_description3Hide";
            this.editDeviceControl_description3Hide.Size = new System.Drawing.Size(219, 20);
            this.editDeviceControl_description3Hide.TabIndex = 9;
            this.editDeviceControl_description3Hide.Text = "editDeviceControl_description3Hide";
            this.editDeviceControl_description3Hide.Values.Text = "editDeviceControl_description3Hide";
            // 
            // editDeviceControl_description3Name
            // 
            this.editDeviceControl_description3Name.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.editDeviceControl_description3Name.Location = new System.Drawing.Point(3, 185);
            this.editDeviceControl_description3Name.Name = "editDeviceControl_description3Name";
            this.editDeviceControl_description3Name.Size = new System.Drawing.Size(226, 20);
            this.editDeviceControl_description3Name.TabIndex = 10;
            this.editDeviceControl_description3Name.Text = "editDeviceControl_description3Name";
            this.editDeviceControl_description3Name.Values.Text = "editDeviceControl_description3Name";
            // 
            // editDeviceControl_description3Name_Value
            // 
            this.editDeviceControl_description3Name_Value.Location = new System.Drawing.Point(235, 185);
            this.editDeviceControl_description3Name_Value.Name = "editDeviceControl_description3Name_Value";
            this.editDeviceControl_description3Name_Value.Size = new System.Drawing.Size(100, 20);
            this.editDeviceControl_description3Name_Value.TabIndex = 11;
            // 
            // developerMeterSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonNavigator1);
            this.Name = "developerMeterSettingControl";
            this.Size = new System.Drawing.Size(529, 275);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageDeviceEditControl)).EndInit();
            this.pageDeviceEditControl.ResumeLayout(false);
            this.pageDeviceEditControl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageDeviceEditControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox editDeviceControl_descriptionHide;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox editDeviceControl_descriptionName;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox editDeviceControl_description1Hide;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox editDeviceControl_description1Name;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox editDeviceControl_description2Hide;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox editDeviceControl_description2Name;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox editDeviceControl_descriptionName_Value;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox editDeviceControl_description1Name_Value;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox editDeviceControl_description2Name_Value;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox editDeviceControl_description3Hide;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox editDeviceControl_description3Name;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox editDeviceControl_description3Name_Value;
    }
}
