/*
 * Shows one test that can run in one of two variants, as a variant combo above an inner
 * pat10SettingTestControl. The variant pair is chosen from the incoming test's type: the two RISO
 * types get the RISO pair, and any other type gets the RPE pair. Changing the combo reads the
 * current settings from the inner control, changes only the type, rebuilds the inner control and
 * asks the configurator to recheck values. GetSettings and ValidateChildren pass straight through
 * to the inner control.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PATConfigurator.PAT10
{
    /// <summary>
    /// Test wykonywany przez miernik na jeden z dwóch sposobów (RISO 250V/500V, RPE 200mA/10A):
    /// wybór sposobu i pat10SettingTestControl dla wybranego typu
    /// </summary>
    public class pat10SettingTestControlAgregat : System.Windows.Forms.UserControl
    {
        private Lang _lang;
        private pat10Configurator _parentToValudate;
        private pat10SettingsTest.TestType[] _types;
        private pat10SettingTestControl _test;

        public pat10SettingTestControlAgregat()
        {
            InitializeComponent();
            this.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
        }

        internal pat10SettingTestControlAgregat(Lang lang, pat10SettingsTest test, pat10Configurator parentToValudate)
            : this()
        {
            _lang = lang;
            _parentToValudate = parentToValudate;
            _lang.WczytajAutoDlaKontenera(this.Controls, false, "pat10SettingTestControlAgregat");
            if (test.typ == pat10SettingsTest.TestType.RISO250V || test.typ == pat10SettingsTest.TestType.RISO500V)
                _types = new[] { pat10SettingsTest.TestType.RISO250V, pat10SettingsTest.TestType.RISO500V };
            else
                _types = new[] { pat10SettingsTest.TestType.RPE200mA, pat10SettingsTest.TestType.RPE10A };
            foreach (pat10SettingsTest.TestType typ in _types)
                comboBoxTyp.Items.Add(_lang.ReadString("pat10SettingTestControlAgregat", typ.ToString(), typ.ToString()));
            // ShowTest runs before SelectedIndex is set, so the change handler finds _test with a
            // matching type and returns without rebuilding. If test.typ is not in the pair,
            // IndexOf gives -1 and the combo stays empty.
            ShowTest(test);
            comboBoxTyp.SelectedIndex = Array.IndexOf(_types, test.typ);
        }

        private void ShowTest(pat10SettingsTest test)
        {
            // The old inner control is removed and disposed before the new one goes into row 1,
            // spanning both columns, so only one inner control exists at a time.
            if (_test != null)
            {
                tableLayoutPanel1.Controls.Remove(_test);
                _test.Dispose();
            }
            _test = new pat10SettingTestControl(_lang, test, _parentToValudate, true);
            _test.AutoSize = true;
            tableLayoutPanel1.Controls.Add(_test, 0, 1);
            tableLayoutPanel1.SetColumnSpan(_test, 2);
        }

        private void comboBoxTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_test == null || comboBoxTyp.SelectedIndex < 0)
                return;
            // The settings object read from the current inner control is reused with only typ
            // changed, so its other values are handed to the new control.
            pat10SettingsTest test = _test.GetSettings();
            if (test.typ == _types[comboBoxTyp.SelectedIndex])
                return;
            test.typ = _types[comboBoxTyp.SelectedIndex];
            ShowTest(test);
            if (_parentToValudate != null)
                _parentToValudate.CallCheckValue();
        }

        internal pat10SettingsTest GetSettings()
        {
            return _test.GetSettings();
        }

        public override bool ValidateChildren()
        {
            return _test.ValidateChildren();
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Row 0 holds the label and combo, and row 1 is left for ShowTest to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxTyp = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTyp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTyp, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // labelTyp
            // 
            this.labelTyp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Values.Text = "labelTyp";
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.Size = new System.Drawing.Size(120, 21);
            this.comboBoxTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxTyp_SelectedIndexChanged);
            // 
            // pat10SettingTestControlAgregat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "pat10SettingTestControlAgregat";
            this.Size = new System.Drawing.Size(560, 60);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelTyp;
        private KryptonComboBox comboBoxTyp;
    }
}
