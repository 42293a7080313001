/*
 * Runs xUnit theories over WinForms test-configuration controls. Each control is hosted on a shown
 * Form and reset with SetDefault before use. The theories enable a control and read it with
 * GetConfiguration, pass its setting through ApplicationSettingClass serialization, and fill the
 * result into a second instance with FillConfiguration. Other theories type limit text and check
 * ValidateConfiguration and whether the error label is visible. Controls are found by name through
 * a recursive search, so every name in the data rows must match a child control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PAT815.ApplicationData;
using PATConfigurator.Procedures.configurateTestMetod;
using PATDataLink.CommunicationHandlers;
using Xunit;

namespace PATConfigurator.Tests
{
    public class TestControlsTests
    {
        /// <summary>
        /// Each row gives the control type, the limit box name, a text that must fail validation,
        /// one that must pass, and the error label. The RCD rows have no box; the validation theory
        /// makes them invalid by clearing their check boxes instead.
        /// </summary>
        public static IEnumerable<object[]> Controls()
        {
            yield return new object[] { typeof(controlRPEConfigurate), "textBoxRPE_Limit", "5", "0.5", "labelRPE_LimitError" };
            yield return new object[] { typeof(controlRISOConfigurate), "textBoxRISO_Limit", "700", "1", "labelRISO_LimitError" };
            yield return new object[] { typeof(controlIdeltaConfigurate), "textBoxIdelta_Limit", "20", "1", "labelIdelta_LimitError" };
            yield return new object[] { typeof(controlISUBConfigurate), "textBoxISUB_Limit", "20", "1", "labelISUB_LimitError" };
            yield return new object[] { typeof(controlItConfigurate), "textBoxIt_Limit", "3", "1", "labelIt_LimitError" };
            yield return new object[] { typeof(controlIPEControls), "textBoxIPE_Limit", "20", "1", "labelIPE_LimitError" };
            yield return new object[] { typeof(controlPowerTestConfigurate), "textBoxPowerTest_time", "x", "5", "labelPowerTest_TimeError" };
            yield return new object[] { typeof(controlHVConfigurate), "textBoxHV_Limit", "3", "1", "labelHV_LimitError" };
            yield return new object[] { typeof(controlRCDControls), null, null, null, "labelTestTypInfo" };
            yield return new object[] { typeof(controlRCD_IECControls), null, null, null, "labelTestTypInfo" };
        }

        /// <summary>
        /// The control is created by reflection, so the type needs a public parameterless
        /// constructor and must derive from controlTestBaseConfigurate, or the cast throws.
        /// </summary>
        static controlTestBaseConfigurate Shown(Type type, Form form)
        {
            var control = (controlTestBaseConfigurate)Activator.CreateInstance(type);
            form.Controls.Add(control);
            form.Show();
            control.SetDefault();
            return control;
        }

        static T Find<T>(Control control, string name) where T : Control
        {
            // Searches all descendants and takes the first match; with no match, indexing the
            // empty result throws.
            return (T)control.Controls.Find(name, true)[0];
        }

        /// <summary>Types into the box as a user does (an up-down box takes the text in its edit field).</summary>
        static void Type(Control control, string name, string text)
        {
            Control box = Find<Control>(control, name);
            // The Text of a plain box is set directly; for an up-down box, the last TextBox child
            // found is used.
            if (box is UpDownBase)
                foreach (Control part in box.Controls)
                    if (part is TextBox) box = part;
            box.Text = text;
        }

        static void AssertSameFields(object expected, object actual)
        {
            // Compares each public field of the expected object's type with Assert.Equal.
            // Properties are not checked, and GetValue throws if actual lacks those fields.
            foreach (var field in expected.GetType().GetFields())
                Assert.Equal(field.GetValue(expected), field.GetValue(actual));
        }

        [Theory]
        [MemberData(nameof(Controls))]
        public void Control_ConfigurationIsStoredAndFilledBack(Type type, string box, string bad, string good, string errorLabel)
        {
            using (var form = new Form())
            {
                var control = Shown(type, form);
                Find<CheckBox>(control, "checkBoxEnable").Checked = true;
                PAT815_TestProcedures.TestParameter test = control.GetConfiguration();
                Assert.NotNull(test);
                string stored = ApplicationSettingClass.SerializeDefaulSettng(test.setting);

                // The measurement type is recovered by case-insensitive parsing of test.typ's
                // text, so that name must match a MeasurementType member.
                var typ = (CommunicationHandler.MeasurementType)Enum.Parse(typeof(CommunicationHandler.MeasurementType), test.typ.ToString(), true);
                // The second argument is a fresh setting object that CreateSpecyficSetting builds
                // for the parsed type; the type check confirms the matching settings class came
                // back.
                var readBack = new PAT815_TestProcedures.TestParameter { typ = typ, setting = ApplicationSettingClass.DeserializeDefaultSetting(stored, ApplicationSettingClass.CreateSpecyficSetting(typ)) };
                Assert.Equal(test.setting.GetType(), readBack.setting.GetType());

                // A second instance on the same form takes the read-back setting, so matching
                // fields show that FillConfiguration and GetConfiguration mirror each other.
                var second = Shown(type, form);
                second.FillConfiguration(readBack);
                AssertSameFields(test.setting, second.GetConfiguration().setting);
            }
        }

        [Theory]
        [MemberData(nameof(Controls))]
        public void Control_ValueOutOfRangeFailsValidationAndShowsError(Type type, string box, string bad, string good, string errorLabel)
        {
            using (var form = new Form())
            {
                var control = Shown(type, form);
                var enable = Find<CheckBox>(control, "checkBoxEnable");
                enable.Checked = true;
                // These names serve only the RCD rows: clearing all five must fail validation, and
                // checking checks[2] alone must pass it.
                var checks = new[] { "checkBoxIa", "checkBoxt05", "checkBoxt1", "checkBoxt2", "checkBoxt5" };
                if (box != null) Type(control, box, bad);
                else foreach (var name in checks) Find<CheckBox>(control, name).Checked = false;
                Assert.False(control.ValidateConfiguration());
                Assert.True(Find<Label>(control, errorLabel).Visible);

                if (box != null) Type(control, box, good);
                else Find<CheckBox>(control, checks[2]).Checked = true;
                Assert.True(control.ValidateConfiguration());
                Assert.False(Find<Label>(control, errorLabel).Visible);

                // The bad value is typed again, but with Enable cleared, validation must pass and
                // GetConfiguration must return null.
                if (box != null) Type(control, box, bad);
                enable.Checked = false;
                Assert.True(control.ValidateConfiguration());
                Assert.Null(control.GetConfiguration());
            }
        }

        [Theory]
        [InlineData(typeof(controlIdeltaConfigurate), "textBoxIdelta_Limit")]
        [InlineData(typeof(controlISUBConfigurate), "textBoxISUB_Limit")]
        [InlineData(typeof(controlItConfigurate), "textBoxIt_Limit")]
        [InlineData(typeof(controlIPEControls), "textBoxIPE_Limit")]
        public void CurrentLimit_KeepsTheTwoDecimalsThatValidationAccepts(Type type, string box)
        {
            using (var form = new Form())
            {
                var control = Shown(type, form);
                Find<CheckBox>(control, "checkBoxEnable").Checked = true;
                // Example: 0.03 passes validation and must come back from a fill into a second
                // instance as exactly "0.03", not rounded to fewer decimals.
                Type(control, box, "0.03");
                Assert.True(control.ValidateConfiguration());
                var second = Shown(type, form);
                second.FillConfiguration(control.GetConfiguration());
                Assert.Equal("0.03", Find<Control>(second, box).Text);
            }
        }

        [Theory]
        [InlineData(typeof(controlRPEConfigurate))]
        [InlineData(typeof(controlItConfigurate))]
        public void FiniteTime_FilledAfterAContinuousOne_IsTheTimeReturned(Type type)
        {
            using (var form = new Form())
            {
                var control = Shown(type, form);
                Find<CheckBox>(control, "checkBoxEnable").Checked = true;
                PAT815_TestProcedures.TestParameter test = control.GetConfiguration();
                var time = test.setting.GetType().GetField("time");
                // Convert.ChangeType lets one test set the time field whatever its numeric type.
                // The setting is filled first with -1 and then with 7, and the later fill must
                // win. The result is read back as float 7.
                time.SetValue(test.setting, Convert.ChangeType(-1, time.FieldType));
                control.FillConfiguration(test);
                time.SetValue(test.setting, Convert.ChangeType(7, time.FieldType));
                control.FillConfiguration(test);
                Assert.Equal(7f, Convert.ToSingle(time.GetValue(control.GetConfiguration().setting)));
            }
        }
    }
}
