/*
 * Maps a pat10MeterSetting to one edit control per field and back again. The Configuration setter
 * copies each field into a numeric box, text box or check box, and the getter builds a new
 * pat10MeterSetting from the current control values. Each editor is named like the field it holds,
 * and its label is named label_ plus that name. setLang passes the controls to the Lang object
 * under the pat10meterControl section. The layout is a two-column table with labels on the left
 * and editors or check boxes on the right.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PATConfigurator.PAT10
{
    /// <summary>
    /// Ustawienia miernika PAT-10: pole edycji dla każdego ustawienia pat10MeterSetting
    /// </summary>
    public class pat10meterControl : System.Windows.Forms.UserControl
    {
        public pat10meterControl()
        {
            InitializeComponent();
            // The control and its table take their back color from the current global Krypton
            // palette.
            this.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
        }

        internal void setLang(Lang lang)
        {
            lang.WczytajAutoDlaKontenera(this.Controls, false, "pat10meterControl");
        }

        public pat10MeterSetting Configuration
        {
            // Each get returns a new object. Changing that object does not reach the controls
            // until it is assigned back through the setter.
            get
            {
                pat10MeterSetting c = new pat10MeterSetting();
                // Each numeric box has Maximum 65535, the largest UInt16, and no Minimum is set,
                // so Convert.ToUInt16 gets a value in range.
                c.uiAutoOffTimeout = Convert.ToUInt16(this.uiAutoOffTimeout.Value);
                c.uiUn = Convert.ToUInt16(this.uiUn.Value);
                // Text fields are copied exactly as typed, with no trimming or length check.
                c.ucLanguage = this.ucLanguage.Text;
                c.SETUP_BEEP_OFF = this.SETUP_BEEP_OFF.Checked;
                c.SETUP_FREQ_60HZ = this.SETUP_FREQ_60HZ.Checked;
                c.SETUP_RF_OFF = this.SETUP_RF_OFF.Checked;
                c.uiExpirationDateMonthTest = Convert.ToUInt16(this.uiExpirationDateMonthTest.Value);
                c.SETUP_APRNT_OFF = this.SETUP_APRNT_OFF.Checked;
                c.SETUP_PRNT_OFF = this.SETUP_PRNT_OFF.Checked;
                c.SETUP_PRNT_FULL_OFF = this.SETUP_PRNT_FULL_OFF.Checked;
                c.uiPrinterSN = this.uiPrinterSN.Text;
                c.SETUP_RLN_OFF = this.SETUP_RLN_OFF.Checked;
                c.SETUP_ATST_OFF = this.SETUP_ATST_OFF.Checked;
                c.TestPrinterUserName = this.TestPrinterUserName.Text;
                c.TestPrinterAdditionalInfo1 = this.TestPrinterAdditionalInfo1.Text;
                c.TestPrinterAdditionalInfo2 = this.TestPrinterAdditionalInfo2.Text;
                c.TestPrinterAdditionalInfo3 = this.TestPrinterAdditionalInfo3.Text;
                c.TestPrinterExtraInfo = this.TestPrinterExtraInfo.Text;
                c.SETUP_IEC_INV_FAIL = this.SETUP_IEC_INV_FAIL.Checked;
                return c;
            }
            set
            {
                // Assigning a NumericUpDown Value outside its Minimum and Maximum throws, so a
                // field value above 65535 stops the setter part-way. Fields already copied keep
                // their new values.
                this.uiAutoOffTimeout.Value = value.uiAutoOffTimeout;
                this.uiUn.Value = value.uiUn;
                this.ucLanguage.Text = value.ucLanguage;
                this.SETUP_BEEP_OFF.Checked = value.SETUP_BEEP_OFF;
                this.SETUP_FREQ_60HZ.Checked = value.SETUP_FREQ_60HZ;
                this.SETUP_RF_OFF.Checked = value.SETUP_RF_OFF;
                this.uiExpirationDateMonthTest.Value = value.uiExpirationDateMonthTest;
                this.SETUP_APRNT_OFF.Checked = value.SETUP_APRNT_OFF;
                this.SETUP_PRNT_OFF.Checked = value.SETUP_PRNT_OFF;
                this.SETUP_PRNT_FULL_OFF.Checked = value.SETUP_PRNT_FULL_OFF;
                this.uiPrinterSN.Text = value.uiPrinterSN;
                this.SETUP_RLN_OFF.Checked = value.SETUP_RLN_OFF;
                this.SETUP_ATST_OFF.Checked = value.SETUP_ATST_OFF;
                this.TestPrinterUserName.Text = value.TestPrinterUserName;
                this.TestPrinterAdditionalInfo1.Text = value.TestPrinterAdditionalInfo1;
                this.TestPrinterAdditionalInfo2.Text = value.TestPrinterAdditionalInfo2;
                this.TestPrinterAdditionalInfo3.Text = value.TestPrinterAdditionalInfo3;
                this.TestPrinterExtraInfo.Text = value.TestPrinterExtraInfo;
                this.SETUP_IEC_INV_FAIL.Checked = value.SETUP_IEC_INV_FAIL;
            }
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Rows follow the field order of Configuration, and RowCount 19 covers rows 0 to 18. Check
        /// boxes sit in column 1 with no label in column 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_uiAutoOffTimeout = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.uiAutoOffTimeout = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label_uiUn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.uiUn = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label_ucLanguage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ucLanguage = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.SETUP_BEEP_OFF = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SETUP_FREQ_60HZ = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SETUP_RF_OFF = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label_uiExpirationDateMonthTest = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.uiExpirationDateMonthTest = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.SETUP_APRNT_OFF = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SETUP_PRNT_OFF = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SETUP_PRNT_FULL_OFF = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label_uiPrinterSN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.uiPrinterSN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.SETUP_RLN_OFF = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SETUP_ATST_OFF = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label_TestPrinterUserName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TestPrinterUserName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label_TestPrinterAdditionalInfo1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TestPrinterAdditionalInfo1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label_TestPrinterAdditionalInfo2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TestPrinterAdditionalInfo2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label_TestPrinterAdditionalInfo3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TestPrinterAdditionalInfo3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label_TestPrinterExtraInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TestPrinterExtraInfo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.SETUP_IEC_INV_FAIL = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_uiAutoOffTimeout, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uiAutoOffTimeout, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_uiUn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uiUn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_ucLanguage, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucLanguage, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_BEEP_OFF, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_FREQ_60HZ, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_RF_OFF, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label_uiExpirationDateMonthTest, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.uiExpirationDateMonthTest, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_APRNT_OFF, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_PRNT_OFF, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_PRNT_FULL_OFF, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.label_uiPrinterSN, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.uiPrinterSN, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_RLN_OFF, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_ATST_OFF, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.label_TestPrinterUserName, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.TestPrinterUserName, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.label_TestPrinterAdditionalInfo1, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.TestPrinterAdditionalInfo1, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.label_TestPrinterAdditionalInfo2, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.TestPrinterAdditionalInfo2, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.label_TestPrinterAdditionalInfo3, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.TestPrinterAdditionalInfo3, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.label_TestPrinterExtraInfo, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.TestPrinterExtraInfo, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.SETUP_IEC_INV_FAIL, 1, 18);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 19;
            // 
            // label_uiAutoOffTimeout
            // 
            this.label_uiAutoOffTimeout.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_uiAutoOffTimeout.Name = "label_uiAutoOffTimeout";
            this.label_uiAutoOffTimeout.Values.Text = "label_uiAutoOffTimeout";
            // 
            // uiAutoOffTimeout
            // 
            this.uiAutoOffTimeout.Name = "uiAutoOffTimeout";
            this.uiAutoOffTimeout.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // label_uiUn
            // 
            this.label_uiUn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_uiUn.Name = "label_uiUn";
            this.label_uiUn.Values.Text = "label_uiUn";
            // 
            // uiUn
            // 
            this.uiUn.Name = "uiUn";
            this.uiUn.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // label_ucLanguage
            // 
            this.label_ucLanguage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_ucLanguage.Name = "label_ucLanguage";
            this.label_ucLanguage.Values.Text = "label_ucLanguage";
            // 
            // ucLanguage
            // 
            this.ucLanguage.Name = "ucLanguage";
            this.ucLanguage.Size = new System.Drawing.Size(160, 20);
            // 
            // SETUP_BEEP_OFF
            // 
            this.SETUP_BEEP_OFF.Name = "SETUP_BEEP_OFF";
            this.SETUP_BEEP_OFF.Values.Text = "SETUP_BEEP_OFF";
            // 
            // SETUP_FREQ_60HZ
            // 
            this.SETUP_FREQ_60HZ.Name = "SETUP_FREQ_60HZ";
            this.SETUP_FREQ_60HZ.Values.Text = "SETUP_FREQ_60HZ";
            // 
            // SETUP_RF_OFF
            // 
            this.SETUP_RF_OFF.Name = "SETUP_RF_OFF";
            this.SETUP_RF_OFF.Values.Text = "SETUP_RF_OFF";
            // 
            // label_uiExpirationDateMonthTest
            // 
            this.label_uiExpirationDateMonthTest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_uiExpirationDateMonthTest.Name = "label_uiExpirationDateMonthTest";
            this.label_uiExpirationDateMonthTest.Values.Text = "label_uiExpirationDateMonthTest";
            // 
            // uiExpirationDateMonthTest
            // 
            this.uiExpirationDateMonthTest.Name = "uiExpirationDateMonthTest";
            this.uiExpirationDateMonthTest.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // SETUP_APRNT_OFF
            // 
            this.SETUP_APRNT_OFF.Name = "SETUP_APRNT_OFF";
            this.SETUP_APRNT_OFF.Values.Text = "SETUP_APRNT_OFF";
            // 
            // SETUP_PRNT_OFF
            // 
            this.SETUP_PRNT_OFF.Name = "SETUP_PRNT_OFF";
            this.SETUP_PRNT_OFF.Values.Text = "SETUP_PRNT_OFF";
            // 
            // SETUP_PRNT_FULL_OFF
            // 
            this.SETUP_PRNT_FULL_OFF.Name = "SETUP_PRNT_FULL_OFF";
            this.SETUP_PRNT_FULL_OFF.Values.Text = "SETUP_PRNT_FULL_OFF";
            // 
            // label_uiPrinterSN
            // 
            this.label_uiPrinterSN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_uiPrinterSN.Name = "label_uiPrinterSN";
            this.label_uiPrinterSN.Values.Text = "label_uiPrinterSN";
            // 
            // uiPrinterSN
            // 
            this.uiPrinterSN.Name = "uiPrinterSN";
            this.uiPrinterSN.Size = new System.Drawing.Size(160, 20);
            // 
            // SETUP_RLN_OFF
            // 
            this.SETUP_RLN_OFF.Name = "SETUP_RLN_OFF";
            this.SETUP_RLN_OFF.Values.Text = "SETUP_RLN_OFF";
            // 
            // SETUP_ATST_OFF
            // 
            this.SETUP_ATST_OFF.Name = "SETUP_ATST_OFF";
            this.SETUP_ATST_OFF.Values.Text = "SETUP_ATST_OFF";
            // 
            // label_TestPrinterUserName
            // 
            this.label_TestPrinterUserName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_TestPrinterUserName.Name = "label_TestPrinterUserName";
            this.label_TestPrinterUserName.Values.Text = "label_TestPrinterUserName";
            // 
            // TestPrinterUserName
            // 
            this.TestPrinterUserName.Name = "TestPrinterUserName";
            this.TestPrinterUserName.Size = new System.Drawing.Size(160, 20);
            // 
            // label_TestPrinterAdditionalInfo1
            // 
            this.label_TestPrinterAdditionalInfo1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_TestPrinterAdditionalInfo1.Name = "label_TestPrinterAdditionalInfo1";
            this.label_TestPrinterAdditionalInfo1.Values.Text = "label_TestPrinterAdditionalInfo1";
            // 
            // TestPrinterAdditionalInfo1
            // 
            this.TestPrinterAdditionalInfo1.Name = "TestPrinterAdditionalInfo1";
            this.TestPrinterAdditionalInfo1.Size = new System.Drawing.Size(160, 20);
            // 
            // label_TestPrinterAdditionalInfo2
            // 
            this.label_TestPrinterAdditionalInfo2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_TestPrinterAdditionalInfo2.Name = "label_TestPrinterAdditionalInfo2";
            this.label_TestPrinterAdditionalInfo2.Values.Text = "label_TestPrinterAdditionalInfo2";
            // 
            // TestPrinterAdditionalInfo2
            // 
            this.TestPrinterAdditionalInfo2.Name = "TestPrinterAdditionalInfo2";
            this.TestPrinterAdditionalInfo2.Size = new System.Drawing.Size(160, 20);
            // 
            // label_TestPrinterAdditionalInfo3
            // 
            this.label_TestPrinterAdditionalInfo3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_TestPrinterAdditionalInfo3.Name = "label_TestPrinterAdditionalInfo3";
            this.label_TestPrinterAdditionalInfo3.Values.Text = "label_TestPrinterAdditionalInfo3";
            // 
            // TestPrinterAdditionalInfo3
            // 
            this.TestPrinterAdditionalInfo3.Name = "TestPrinterAdditionalInfo3";
            this.TestPrinterAdditionalInfo3.Size = new System.Drawing.Size(160, 20);
            // 
            // label_TestPrinterExtraInfo
            // 
            this.label_TestPrinterExtraInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_TestPrinterExtraInfo.Name = "label_TestPrinterExtraInfo";
            this.label_TestPrinterExtraInfo.Values.Text = "label_TestPrinterExtraInfo";
            // 
            // TestPrinterExtraInfo
            // 
            this.TestPrinterExtraInfo.Name = "TestPrinterExtraInfo";
            this.TestPrinterExtraInfo.Size = new System.Drawing.Size(160, 20);
            // 
            // SETUP_IEC_INV_FAIL
            // 
            this.SETUP_IEC_INV_FAIL.Name = "SETUP_IEC_INV_FAIL";
            this.SETUP_IEC_INV_FAIL.Values.Text = "SETUP_IEC_INV_FAIL";
            // 
            // pat10meterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "pat10meterControl";
            this.Size = new System.Drawing.Size(584, 387);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel label_uiAutoOffTimeout;
        private KryptonNumericUpDown uiAutoOffTimeout;
        private KryptonLabel label_uiUn;
        private KryptonNumericUpDown uiUn;
        private KryptonLabel label_ucLanguage;
        private KryptonTextBox ucLanguage;
        private KryptonCheckBox SETUP_BEEP_OFF;
        private KryptonCheckBox SETUP_FREQ_60HZ;
        private KryptonCheckBox SETUP_RF_OFF;
        private KryptonLabel label_uiExpirationDateMonthTest;
        private KryptonNumericUpDown uiExpirationDateMonthTest;
        private KryptonCheckBox SETUP_APRNT_OFF;
        private KryptonCheckBox SETUP_PRNT_OFF;
        private KryptonCheckBox SETUP_PRNT_FULL_OFF;
        private KryptonLabel label_uiPrinterSN;
        private KryptonTextBox uiPrinterSN;
        private KryptonCheckBox SETUP_RLN_OFF;
        private KryptonCheckBox SETUP_ATST_OFF;
        private KryptonLabel label_TestPrinterUserName;
        private KryptonTextBox TestPrinterUserName;
        private KryptonLabel label_TestPrinterAdditionalInfo1;
        private KryptonTextBox TestPrinterAdditionalInfo1;
        private KryptonLabel label_TestPrinterAdditionalInfo2;
        private KryptonTextBox TestPrinterAdditionalInfo2;
        private KryptonLabel label_TestPrinterAdditionalInfo3;
        private KryptonTextBox TestPrinterAdditionalInfo3;
        private KryptonLabel label_TestPrinterExtraInfo;
        private KryptonTextBox TestPrinterExtraInfo;
        private KryptonCheckBox SETUP_IEC_INV_FAIL;
    }
}
