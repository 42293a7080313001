/*
 * Lays out four stacked buttons; the four-argument constructor runs the parameterless one first,
 * so the KryptonManager created there is replaced by the caller's, and then takes the background
 * colour from that palette and loads the labels for the given language.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;
using PATConfigurator;

namespace PATConfigurator.MeterSetting
{
    internal partial class newElementControl : mainFormChildrenControl
    {
        private Lang lang;
        ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;
        private bool serviceMode;
        private string _file;
        public newElementControl()
        {
            InitializeComponent();
            _kryptonManager = new KryptonManager();
        }

        public newElementControl(string file, string langName, KryptonManager kryptonManager, string serviceCode)
            : this()
        {
            _file = file;
            _kryptonManager = kryptonManager;
            lang = new Lang(Zasoby.LoadLang(langName));

            // The chained assignment gives the control and its panel the same palette colour, so
            // the panel blends in.
            tableLayoutPanel1.BackColor = BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.TabCustom2, PaletteState.Normal);
            lang.WczytajAutoDlaKontenera(Controls, false, "meterSetingControl");
            // Any other code, including null, leaves serviceMode false.
            if (serviceCode == "12344321")
                serviceMode = true;

        }

        private void newElementControl_Load(object sender, EventArgs e)
        {

        }

        private void buttonNewConfigFile_Click(object sender, EventArgs e)
        {

        }
    }
}
