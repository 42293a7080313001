/*
 * Dialog that asks for the language of a new automatic-procedures file. The list shows a
 * translated default-language entry first, then each code from pat8xxConfigurator.subportedLang.
 * OK turns the choice into selectedLang and closes with DialogResult.OK, and the caller reads
 * selectedLang after ShowDialog.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PATConfigurator.Procedures
{
    /// <summary>
    /// Wybór języka pliku procedur automatycznych
    /// </summary>
    internal class frmCreateNewAutoprocedureLang : Form
    {
        /// <summary>
        /// "" dla języka domyślnego, kod wybranego języka, null gdy nic nie wybrano
        /// </summary>
        internal string selectedLang = null;

        public frmCreateNewAutoprocedureLang()
        {
            InitializeComponent();
            pat8xxConfigurator.lang.WczytajAutoDlaKontenera(this.Controls, true, "frmCreateNewAutoprocedureLang");
            comboBoxLang.Items.Add(pat8xxConfigurator.lang.ReadString("controlAutoProceduresListViewer", "defaultLanguage", "defaultLanguage"));
            comboBoxLang.Items.AddRange(pat8xxConfigurator.subportedLang);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Index 0 is the default entry added first in the constructor. With nothing picked
            // (index -1), selectedLang stays null although the dialog still closes with OK.
            if (comboBoxLang.SelectedIndex == 0)
                selectedLang = "";
            else if (comboBoxLang.SelectedIndex > 0)
                selectedLang = (string)comboBoxLang.SelectedItem;
            this.DialogResult = DialogResult.OK;
        }

        #region Kod generowany przez Projektanta

        private void InitializeComponent()
        {
            this.labelLang = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxLang = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLang
            // 
            this.labelLang.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLang.Name = "labelLang";
            this.labelLang.Values.Text = "labelLang";
            // 
            // comboBoxLang
            // 
            this.comboBoxLang.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLang.Name = "comboBoxLang";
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
            // frmCreateNewAutoprocedureLang
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.Controls.Add(this.comboBoxLang);
            this.Controls.Add(this.labelLang);
            this.Controls.Add(this.panelButtons);
            this.Name = "frmCreateNewAutoprocedureLang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmCreateNewAutoprocedureLang";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private KryptonLabel labelLang;
        private KryptonComboBox comboBoxLang;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
    }
}
