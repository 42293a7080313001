/*
 * Base for the controls that configure one measurement test. A bold check box docked at the top
 * carries the test's name and switches the test on or off, and derived controls place their
 * setting fields below it. Toggling the box enables or disables every other direct child, then
 * calls the virtual ValidateConfiguration, so an override already sees the new state. Derived
 * controls assign _typPomiaru and override the four virtual methods; the base versions return
 * null, report valid and ignore the values.
 */
using System;
using System.Windows.Forms;
using PATDataLink.CommunicationHandlers;
using static PAT815.ApplicationData.PAT815_TestProcedures;

namespace PATConfigurator.Procedures.configurateTestMetod
{
    /// <summary>
    /// Bazowa kontrolka konfiguracji testu: przełącznik testu nad tabelą ustawień kontrolki pochodnej
    /// </summary>
    public class controlTestBaseConfigurate : UserControl
    {
        /// <summary>
        /// Typ pomiaru konfigurowanego przez kontrolkę
        /// </summary>
        protected CommunicationHandler.MeasurementType _typPomiaru = CommunicationHandler.MeasurementType.none;

        public controlTestBaseConfigurate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays none unless a derived control assigns _typPomiaru.
        /// </summary>
        internal CommunicationHandler.MeasurementType TypPomiaru { get { return _typPomiaru; } }

        /// <summary>
        /// Ustaw domyślne wartości: test wyłączony
        /// </summary>
        internal virtual void SetDefault()
        {
            checkBoxEnable.Checked = false;
        }

        /// <summary>
        /// Konfiguracja testu; null gdy test jest wyłączony
        /// </summary>
        internal virtual TestParameter GetConfiguration()
        {
            return null;
        }

        internal virtual bool ValidateConfiguration()
        {
            return true;
        }

        internal virtual void FillConfiguration(TestParameter values)
        {
        }

        /// <summary>
        /// Przełącznik testu nosi nazwę testu nadaną kontrolce
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Runs on every Text change, so a derived control's designer code that sets Text also
            // names the check box.
            checkBoxEnable.Text = this.Text;
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Only direct children are switched; controls nested inside a panel follow their
            // parent's Enabled state.
            foreach (Control control in this.Controls)
            {
                if (control != checkBoxEnable)
                    control.Enabled = checkBoxEnable.Checked;
            }
            ValidateConfiguration();
        }

        #region Kod generowany przez Projektanta składników

        private void InitializeComponent()
        {
            this.checkBoxEnable = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SuspendLayout();
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxEnable.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.checkBoxEnable.Location = new System.Drawing.Point(0, 0);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(526, 29);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Values.Text = "checkBoxEnable";
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // controlTestBaseConfigurate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxEnable);
            this.Name = "controlTestBaseConfigurate";
            this.Size = new System.Drawing.Size(526, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxEnable;
    }
}
