/*
 * Drives pat10Configurator inside a hosted form. Each test builds a pat10Settings with SettingsFor
 * and assigns it to Settings before Ui.Host shows the control, because the pages are filled from
 * that object. The test then edits child controls found by name and reads Settings back to see
 * what the control returns. Rows are addressed by panel number and position through Row, and test
 * lists are compared as arrays of types through Types. Validation is checked with CheckValudate,
 * together with a message answer that must be registered before the call that shows it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using PATConfigurator.PAT10;
using Xunit;
using TestType = PATConfigurator.PAT10.pat10SettingsTest.TestType;

namespace PATConfigurator.Tests
{
    public class Pat10ConfiguratorTests
    {
        /// <summary>
        /// Builds the same test lists whatever the model, so each case shows what the configurator
        /// keeps or drops for the chosen model. PRCD_10mA holds two identical entries and PRCD_30mA
        /// is left empty. uiUn is set to 230 so the meter panel has a value other than the default
        /// to show.
        /// </summary>
        static pat10Settings SettingsFor(pat10Settings.meterModel model)
        {
            var s = new pat10Settings { Model = model };
            s.manual.AddRange(new[] { new pat10SettingsTest(TestType.Visual, 1, 0, false), new pat10SettingsTest(TestType.RPE200mA, 5, 0.3f, false), new pat10SettingsTest(TestType.ISUB, 5, 0.0005f, false) });
            s.CL_I.AddRange(new[] { new pat10SettingsTest(TestType.Visual, 1, 0, false), new pat10SettingsTest(TestType.RPE200mA, 5, 0.3f, true), new pat10SettingsTest(TestType.RISO500V, 5, 2000000, false), new pat10SettingsTest(TestType.ISUB, 5, 0.0005f, false), new pat10SettingsTest(TestType.IDELTA, 5, 0.00075f, false) });
            s.CL_II.AddRange(new[] { new pat10SettingsTest(TestType.Visual, 1, 0, false), new pat10SettingsTest(TestType.RISO250V, 5, 2000000, false), new pat10SettingsTest(TestType.IT, 5, 0.00025f, false) });
            s.IEC.AddRange(new[] { new pat10SettingsTest(TestType.IEC, 1, 0, false), new pat10SettingsTest(TestType.RPE10A, 5, 0.1f, false) });
            s.PRCD_10mA.AddRange(new[] { new pat10SettingsTest(TestType.PRCD_10mA, 1, 0, false), new pat10SettingsTest(TestType.PRCD_10mA, 1, 0, false) });
            s.meterSetting.uiUn = 230;
            return s;
        }

        /// <summary>
        /// Reduces a list to its types in order, so an assertion fails both on a missing test and
        /// on a reordered one.
        /// </summary>
        static TestType[] Types(List<pat10SettingsTest> tests)
        {
            return tests.Select(t => t.typ).ToArray();
        }

        /// <summary>
        /// Returns the control at position row in the panel named "flowLayoutPanel" plus page. For
        /// example, Row(c, 2, 3) is the fourth control of flowLayoutPanel2. Indexing throws if the
        /// panel holds fewer controls.
        /// </summary>
        static Control Row(pat10Configurator configurator, int page, int row)
        {
            return Ui.Find<FlowLayoutPanel>(configurator, "flowLayoutPanel" + page).Controls[row];
        }

        [Fact]
        public void Pat10_EveryPageListsItsTests_PairsAsOneRow_MeterSettingsShown()
        {
            var configurator = new pat10Configurator("EN") { Settings = SettingsFor(pat10Settings.meterModel.PAT10) };
            using (var form = Ui.Host(configurator))
            {
                pat10Settings s = configurator.Settings;
                // With the PAT10 model every list comes back with the same types and order it was
                // given.
                Assert.Equal(new[] { TestType.Visual, TestType.RPE200mA, TestType.ISUB }, Types(s.manual));
                Assert.Equal(new[] { TestType.Visual, TestType.RPE200mA, TestType.RISO500V, TestType.ISUB, TestType.IDELTA }, Types(s.CL_I));
                Assert.Equal(new[] { TestType.Visual, TestType.RISO250V, TestType.IT }, Types(s.CL_II));
                Assert.Equal(new[] { TestType.IEC, TestType.RPE10A }, Types(s.IEC));
                Assert.Equal(2, s.PRCD_10mA.Count);
                // Counts pat10SettingTestControlAgregat controls in flowLayoutPanel1 to
                // flowLayoutPanel5. Panels 1 and 5 have none, panel 2 has two, and panels 3 and 4
                // have one each.
                Assert.Equal(new[] { 0, 2, 1, 1, 0 }, Enumerable.Range(1, 5).Select(p => Ui.Find<FlowLayoutPanel>(configurator, "flowLayoutPanel" + p).Controls.OfType<pat10SettingTestControlAgregat>().Count()).ToArray());
                Assert.Equal("230", Ui.Find<NumericUpDown>(configurator, "uiUn").Text);
                Assert.Equal("Class I", Ui.Find<KryptonPage>(configurator, "pageCL_I").Text);
            }
        }

        [Fact]
        public void Pat1_NoPrcdPage_NoRowForTestsItDoesNotRun()
        {
            var configurator = new pat10Configurator("EN") { Settings = SettingsFor(pat10Settings.meterModel.PAT1) };
            using (var form = Ui.Host(configurator))
            {
                // PAT1 hides the PRCD page. On readback it drops IDELTA from CL_I, RISO250V and IT
                // from CL_II, RPE10A from IEC, and both PRCD entries.
                Assert.False(Ui.Find<KryptonPage>(configurator, "pagePRCD10mA").Visible);
                pat10Settings s = configurator.Settings;
                Assert.Equal(new[] { TestType.Visual, TestType.RPE200mA, TestType.RISO500V, TestType.ISUB }, Types(s.CL_I));
                Assert.Equal(new[] { TestType.Visual }, Types(s.CL_II));
                Assert.Equal(new[] { TestType.IEC }, Types(s.IEC));
                Assert.Empty(s.PRCD_10mA);
                // Panel 2 still lists four CL_I tests but has no aggregate row for PAT1.
                Assert.Empty(Ui.Find<FlowLayoutPanel>(configurator, "flowLayoutPanel2").Controls.OfType<pat10SettingTestControlAgregat>());
            }
        }

        [Fact]
        public void ChangedTimeLimitVoltageAndMeterSetting_AreReturned()
        {
            var configurator = new pat10Configurator("EN") { Settings = SettingsFor(pat10Settings.meterModel.PAT10) };
            using (var form = Ui.Host(configurator))
            {
                // Rows 1 to 3 of panel 2 correspond to CL_I[1] to CL_I[3], which the assertions
                // below read back by the same index.
                Ui.Find<NumericUpDown>(Row(configurator, 2, 1), "textBoxTime").Value = 20;
                // Index 0 of the type combo turns the RISO500V entry into RISO250V, and the
                // asserted limit of 2000000 shows the limit survives the type change.
                Ui.Find<ComboBox>(Row(configurator, 2, 2), "comboBoxTyp").SelectedIndex = 0;
                // The ISUB limit typed as 1.5 comes back as 0.0015, so this box shows the stored
                // value multiplied by 1000.
                Ui.Find<TextBox>(Row(configurator, 2, 3), "textBoxLimit").Text = "1.5";
                Ui.Find<NumericUpDown>(configurator, "uiUn").Value = 110;
                Ui.Find<CheckBox>(configurator, "SETUP_BEEP_OFF").Checked = true;

                pat10Settings s = configurator.Settings;
                Assert.Equal(20, s.CL_I[1].time);
                Assert.Equal(TestType.RISO250V, s.CL_I[2].typ);
                Assert.Equal(2000000f, s.CL_I[2].limit);
                // Compared to 6 decimal places, because 1.5 / 1000 as a float is not exactly
                // 0.0015.
                Assert.Equal(0.0015f, s.CL_I[3].limit, 6);
                Assert.Equal((ushort)110, s.meterSetting.uiUn);
                Assert.True(s.meterSetting.SETUP_BEEP_OFF);
                // PRCD_30mA was empty on input but comes back with two PRCD_30mA tests whose
                // limits equal those of PRCD_10mA.
                Assert.Equal(new[] { TestType.PRCD_30mA, TestType.PRCD_30mA }, Types(s.PRCD_30mA));
                Assert.Equal(s.PRCD_10mA.Select(t => t.limit), s.PRCD_30mA.Select(t => t.limit));
            }
        }

        [Fact]
        public void LimitOutOfRange_FailsValidationAndColoursTheTab()
        {
            var configurator = new pat10Configurator("EN") { Settings = SettingsFor(pat10Settings.meterModel.PAT10) };
            using (var form = Ui.Host(configurator))
            {
                var limit = Ui.Find<TextBox>(Row(configurator, 2, 3), "textBoxLimit");
                limit.Text = "50";
                // Registers an OK answer for the next message box and returns a function that
                // reports whether one appeared. It has to precede CheckValudate, which shows the
                // message.
                var messageShown = Ui.AnswerMessage("OK");
                Assert.False(configurator.CheckValudate());
                Assert.True(messageShown());
                // Looks the "Class I" tab button up again on each call, so each assertion reads
                // its current colour.
                Button tab() => Ui.Tab(Ui.Find<KryptonNavigator>(configurator, "kryptonNavigator1"), "Class I");
                Assert.Equal(Color.Red, tab().BackColor);

                // Putting the ISUB limit back to 1 lets validation pass and takes the red off the
                // tab.
                limit.Text = "1";
                Assert.True(configurator.CheckValudate());
                Assert.NotEqual(Color.Red, tab().BackColor);
            }
        }

        [Fact]
        public void LimitOnTheBoundsOfItsRange_IsAcceptedAndKept()
        {
            pat10Settings settings = SettingsFor(pat10Settings.meterModel.PAT10);
            // 10000 on the RISO500V entry is expected to display as "0.01", i.e. the stored value
            // divided by 1,000,000.
            settings.CL_I[2].limit = 10000;
            var configurator = new pat10Configurator("EN") { Settings = settings };
            using (var form = Ui.Host(configurator))
            {
                Assert.Equal("0.01", Ui.Find<TextBox>(Row(configurator, 2, 2), "textBoxLimit").Text);
                // 19.9 in the ISUB box, like 0.01 in the RISO box, must pass without any message.
                Ui.Find<TextBox>(Row(configurator, 2, 3), "textBoxLimit").Text = "19.9";
                var messageShown = Ui.AnswerMessage("OK");
                Assert.True(configurator.CheckValudate());
                Assert.False(messageShown());
                // Compared to 0 decimal places, so a float round trip through the "0.01" text
                // still counts as kept.
                Assert.Equal(10000f, configurator.Settings.CL_I[2].limit, 0);
            }
        }
    }
}
