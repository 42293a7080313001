/*
 * Dialog for the visual-inspection list shared by all procedures: each line of the multiline box
 * becomes one item. OK wraps the lines in a VisualInspection TestParameter stored in parametry
 * before closing with DialogResult.OK. After Cancel, parametry stays null, and the form itself
 * fills in no earlier items.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PAT815.ApplicationData;
using PATDataLink.CommunicationHandlers;

namespace PATConfigurator.Procedures
{
    /// <summary>
    /// Lista oględzin wspólna dla wszystkich procedur
    /// </summary>
    internal class frmGlobalVisualInspection : Form
    {
        /// <summary>
        /// Oględziny ustawione po zatwierdzeniu
        /// </summary>
        internal PAT815_TestProcedures.TestParameter parametry;

        public frmGlobalVisualInspection()
        {
            InitializeComponent();
            pat8xxConfigurator.lang.WczytajAutoDlaKontenera(this.Controls, true, "frmGlobalVisualInspection");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ApplicationSettingClass.defaultSettinTestParameterVisualityTest setting = new ApplicationSettingClass.defaultSettinTestParameterVisualityTest();
            // Lines keeps blank lines, so an empty line or a trailing line break gives an empty
            // item.
            setting.items = textBoxItems.Lines;
            parametry = new PAT815_TestProcedures.TestParameter();
            parametry.typ = CommunicationHandler.MeasurementType.VisualInspection;
            parametry.setting = setting;
            this.DialogResult = DialogResult.OK;
        }

        #region Kod generowany przez Projektanta

        private void InitializeComponent()
        {
            this.labelItems = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxItems = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelItems
            // 
            this.labelItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelItems.Name = "labelItems";
            this.labelItems.Values.Text = "labelItems";
            // 
            // textBoxItems
            // 
            this.textBoxItems.AcceptsReturn = true;
            this.textBoxItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxItems.Multiline = true;
            this.textBoxItems.Name = "textBoxItems";
            this.textBoxItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonOK, buttonCancel
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Values.Image = global::PATConfigurator.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Values.Image = global::PATConfigurator.Properties.Resources.close3_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmGlobalVisualInspection
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 360);
            this.Controls.Add(this.textBoxItems);
            this.Controls.Add(this.labelItems);
            this.Controls.Add(this.panelButtons);
            this.Name = "frmGlobalVisualInspection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmGlobalVisualInspection";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private KryptonLabel labelItems;
        private KryptonTextBox textBoxItems;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
    }
}
