namespace PATConfigurator
{
    partial class pat8xxConfigurator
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
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageSettings = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.meterSetingControl = new PATConfigurator.MeterSetting.meterSetingControl();
            this.pageDevelopSetting = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.developerMeterSettingControl = new PATConfigurator.MeterSetting.developerMeterSettingControl();
            this.pageAutoProcedure = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.controlAutoProceduresListViewer1 = new PATConfigurator.Procedures.controlAutoProceduresListViewer();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageSettings)).BeginInit();
            this.pageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageDevelopSetting)).BeginInit();
            this.pageDevelopSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageAutoProcedure)).BeginInit();
            this.pageAutoProcedure.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Bar.BarMapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.LargeMedium;
            this.kryptonNavigator1.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.SlantOutsizeFar;
            this.kryptonNavigator1.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.OneNote;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageSettings,
            this.pageDevelopSetting,
            this.pageAutoProcedure});
            this.kryptonNavigator1.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonNavigator1.SelectedIndex = 2;
            this.kryptonNavigator1.Size = new System.Drawing.Size(515, 336);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageSettings
            // 
            this.pageSettings.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageSettings.Controls.Add(this.meterSetingControl);
            this.pageSettings.Flags = 65534;
            this.pageSettings.ImageLarge = global::PATConfigurator.Properties.Resources.configureMeter_38;
            this.pageSettings.LastVisibleSet = true;
            this.pageSettings.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageSettings.Name = "pageSettings";
            this.pageSettings.Size = new System.Drawing.Size(513, 289);
            this.pageSettings.Text = "pageSettings";
            this.pageSettings.ToolTipTitle = "Page ToolTip";
            this.pageSettings.UniqueName = "ACBE754F90724BF46E850F0D270A2EA8";
            // 
            // meterSetingControl
            // 
            this.meterSetingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meterSetingControl.Location = new System.Drawing.Point(0, 0);
            this.meterSetingControl.Name = "meterSetingControl";
            this.meterSetingControl.Size = new System.Drawing.Size(513, 289);
            this.meterSetingControl.TabIndex = 0;
            // 
            // pageDevelopSetting
            // 
            this.pageDevelopSetting.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageDevelopSetting.Controls.Add(this.developerMeterSettingControl);
            this.pageDevelopSetting.Flags = 65534;
            this.pageDevelopSetting.ImageLarge = global::PATConfigurator.Properties.Resources.computer_38;
            this.pageDevelopSetting.LastVisibleSet = true;
            this.pageDevelopSetting.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageDevelopSetting.Name = "pageDevelopSetting";
            this.pageDevelopSetting.Size = new System.Drawing.Size(513, 289);
            this.pageDevelopSetting.Text = "pageDevelopSetting";
            this.pageDevelopSetting.ToolTipTitle = "Page ToolTip";
            this.pageDevelopSetting.UniqueName = "BA336DDF37124139499451DD8E8A96A5";
            // 
            // developerMeterSettingControl
            // 
            this.developerMeterSettingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.developerMeterSettingControl.Location = new System.Drawing.Point(0, 0);
            this.developerMeterSettingControl.Name = "developerMeterSettingControl";
            this.developerMeterSettingControl.Size = new System.Drawing.Size(513, 289);
            this.developerMeterSettingControl.TabIndex = 4;
            // 
            // pageAutoProcedure
            // 
            this.pageAutoProcedure.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageAutoProcedure.Controls.Add(this.controlAutoProceduresListViewer1);
            this.pageAutoProcedure.Flags = 65534;
            this.pageAutoProcedure.ImageLarge = global::PATConfigurator.Properties.Resources.autoTest_38;
            this.pageAutoProcedure.LastVisibleSet = true;
            this.pageAutoProcedure.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageAutoProcedure.Name = "pageAutoProcedure";
            this.pageAutoProcedure.Size = new System.Drawing.Size(513, 289);
            this.pageAutoProcedure.Text = "pageAutoProcedure";
            this.pageAutoProcedure.ToolTipTitle = "Page ToolTip";
            this.pageAutoProcedure.UniqueName = "A55D5E4DD7874113B19456C4A9C628FB";
            // 
            // controlAutoProceduresListViewer1
            // 
            this.controlAutoProceduresListViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlAutoProceduresListViewer1.Location = new System.Drawing.Point(0, 0);
            this.controlAutoProceduresListViewer1.Name = "controlAutoProceduresListViewer1";
            this.controlAutoProceduresListViewer1.Size = new System.Drawing.Size(513, 289);
            this.controlAutoProceduresListViewer1.TabIndex = 0;
            // 
            // pat8xxConfigurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonNavigator1);
            this.Name = "pat8xxConfigurator";
            this.Size = new System.Drawing.Size(515, 336);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageSettings)).EndInit();
            this.pageSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageDevelopSetting)).EndInit();
            this.pageDevelopSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageAutoProcedure)).EndInit();
            this.pageAutoProcedure.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageSettings;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageDevelopSetting;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageAutoProcedure;
        private PATConfigurator.Procedures.controlAutoProceduresListViewer controlAutoProceduresListViewer1;
        private PATConfigurator.MeterSetting.meterSetingControl meterSetingControl;
        private PATConfigurator.MeterSetting.developerMeterSettingControl developerMeterSettingControl;
    }
}
