/*
 * Base user control for child views of the main form: subclasses override CanClose to refuse
 * closing, and components holds designer components so Dispose can release them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PATConfigurator
{
    class mainFormChildrenControl : UserControl
    {
        private IContainer components;

        public mainFormChildrenControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Metoda wywoływana przed zamknięciem kontrolki. Zwraca true gdy zamknięcie może nastąpić.
        /// </summary>
        /// <returns>bool, czy można zamknąć</returns>
        internal virtual bool CanClose()
        {
            // The default lets closing go ahead; a derived control returns false to keep itself
            // open.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
    
}
