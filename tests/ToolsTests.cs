/*
 * Exercises helper classes of the configurator. The Lang text loader is tested for section lookup,
 * filling control texts and context menus, and failing on a damaged file. Napisy is tested for
 * creating a missing file. xmlConfiguration is tested for loading global info and for naming the
 * meter from a serial number prefix. Its results live in static members, read after each call.
 * BraroraUnit prefix conversion and the printer image converter are also covered. Most inputs are
 * inline XML or files written into a TempDir.
 */
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PSCADConfigurator.DataStructures.Units;
using Xunit;

namespace PATConfigurator.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void Lang_EnglishAndUnknownLanguageGiveEnglishTexts_ControlTextsComeFromTheirSection()
        {
            var en = new Lang(Zasoby.LoadLang("EN"));
            // An unknown code must give the same text as English; the differing defaults "?" and
            // "!" show the text came from the file.
            var unknown = new Lang(Zasoby.LoadLang("XX"));
            Assert.Equal("Delete the selected procedure?", en.ReadString("controlProcedureBuilder", "confirmDelete", "?"));
            Assert.Equal(en.ReadString("controlProcedureBuilder", "confirmDelete", "?"), unknown.ReadString("controlProcedureBuilder", "confirmDelete", "!"));
            Assert.Equal("default", en.ReadString("controlProcedureBuilder", "noSuchKey", "default"));

            var panel = new Panel();
            var button = new KryptonButton { Name = "buttonAddNew" };
            var inner = new KryptonCheckBox { Name = "editDeviceControl_descriptionHide" };
            var table = new TableLayoutPanel { Name = "tableLayoutPanel1" };
            // The check box sits inside a TableLayoutPanel, so the fill must reach nested
            // controls, and only the section named in each call applies.
            table.Controls.Add(inner);
            panel.Controls.Add(button);
            panel.Controls.Add(table);
            en.WczytajAutoDlaKontenera(panel.Controls, false, "controlProcedureBuilder");
            Assert.Equal("Add", button.Text);
            en.WczytajAutoDlaKontenera(panel.Controls, false, "developerMeterSettingControl");
            Assert.Equal("Hide description", inner.Text);

            var xml = new System.Xml.XmlDocument();
            // The box entry has only a Text1 attribute, while go and menuItem use value; go must
            // still get "Go" from its entry.
            xml.LoadXml("<Settings><form><box Text1=\"Hint\" /><go value=\"Go\" /><menuItem value=\"Item\" /></form></Settings>");
            var texts = new Lang(xml);
            var controls = new Panel();
            var go = new KryptonButton { Name = "go" };
            controls.Controls.Add(new KryptonTextBox { Name = "box" });
            controls.Controls.Add(go);
            texts.WczytajAutoDlaKontenera(controls.Controls, false, "form");
            Assert.Equal("Go", go.Text);

            var menu = new KryptonContextMenu();
            var group = new KryptonContextMenuItems();
            group.Items.Add(new KryptonContextMenuItem { Tag = "menuItem" });
            menu.Items.Add(group);
            menu.Items.Add(new KryptonContextMenuItem { Tag = "menuItem" });
            // The first read runs while the menu has no Tag. Once Tag names the section, the
            // second read must reach the item nested in the group.
            texts.ReadKryptonContextMenu(menu);
            menu.Tag = "form";
            texts.ReadKryptonContextMenu(menu);
            Assert.Equal("Item", ((KryptonContextMenuItem)group.Items[0]).Text);
        }

        [Fact]
        public void LanguageFile_DamagedFileFailsAtOnce_MissingFileIsCreatedWhenAllowed()
        {
            using (var dir = new TempDir())
            {
                string damaged = dir.File("damaged.xml");
                File.WriteAllText(damaged, "<Settings><unclosed>");
                Task load = Task.Run(() => new Lang(damaged));
                // Wait throws an AggregateException when the constructor faults. If loading runs
                // past five seconds, Wait returns false and the assertion fails, so a hang cannot
                // stall the run.
                Assert.ThrowsAny<System.Exception>(() => load.Wait(5000));

                string missing = dir.File("missing.xml");
                // Saving to a path that does not exist must write a file whose root is Settings.
                new PATConfigurator2.Napisy(missing, "Settings", false, true).Save();
                Assert.Contains("<Settings", File.ReadAllText(missing));
            }
        }

        [Fact]
        public void XmlConfiguration_LoadsGlobalInfoAndModelFromSerialNumber()
        {
            using (var dir = new TempDir())
            {
                var file = dir.File("globalInfo.xml");
                File.WriteAllText(file, "<root><version><familyName>AFE820</familyName><intefaceVersion>2.2.6</intefaceVersion><PCB>3</PCB></version>" +
                    "<mainInterface><autoProcedureFile>a.proc</autoProcedureFile><autoProcedureCustomFile>u.proc</autoProcedureCustomFile>" +
                    "<settingsFilePath>s.db</settingsFilePath><meterConfigurationFile>m.sqlite</meterConfigurationFile><usersFilePath>u.db</usersFilePath></mainInterface></root>");
                // A file with version and mainInterface sections must load; the later file with
                // another family and no mainInterface, and the cut-off file, must both return
                // false.
                using (var reader = new StreamReader(file))
                    Assert.True(xmlConfiguration.LoadXMLConfigurator(reader));
                Assert.Equal("AFE820", xmlConfiguration.familyName);
                Assert.Equal("2.2.6", xmlConfiguration.interfaceVersion);
                Assert.Equal("m.sqlite", xmlConfiguration.meterConfigurationFile);

                File.WriteAllText(file, "<root><version><familyName>AFE815</familyName><intefaceVersion>2.2.7</intefaceVersion></version></root>");
                using (var reader = new StreamReader(file))
                    Assert.False(xmlConfiguration.LoadXMLConfigurator(reader));
                File.WriteAllText(file, "<root><version>");
                using (var reader = new StreamReader(file))
                    Assert.False(xmlConfiguration.LoadXMLConfigurator(reader));
            }
            // Each two-letter prefix before the digits maps to the name at the same index. The
            // unknown ZZ gives PAT-820, and PAT_Model is then PAT820.
            var models = new[] { "BN", "BO", "BP", "BJ", "DL", "DM", "DN", "DO", "ZZ" };
            var names = new[] { "PAT-810", "METROiPAT", "PAT-815", "PAT-820", "PAT-810+", "PAT-815+", "PAT-820+", "METROiPAT+", "PAT-820" };
            for (int i = 0; i < models.Length; i++)
            {
                xmlConfiguration.GenerateMeterModel(models[i] + "12345");
                Assert.Equal(names[i], xmlConfiguration.meterNameText);
            }
            Assert.Equal(xmlConfiguration.PAT8XX.PAT820, xmlConfiguration.PAT_Model);
        }

        [Fact]
        public void Units_ConvertAcrossPrefixes_RejectTextThatIsNoValue()
        {
            // Example: 1000 μA at prefix m gives 1 mA, and 1 μA gives 0.001 mA, since 0.### keeps
            // up to three decimals.
            Assert.Equal("1 mA", BraroraUnit.ConvertString("1000 μA", EnumPrefix.m, "0.###", "x"));
            Assert.Equal("0.001 mA", BraroraUnit.ConvertString("1 μA", EnumPrefix.m, "0.###", "x"));
            // With a null format, 2000 Ω at k gives 2 kΩ. Text with no number returns the fallback
            // "x", and NaN converts to the base unit, so 5 dm gives 0.5 m.
            Assert.Equal("2 kΩ", BraroraUnit.ConvertString("2000 Ω", EnumPrefix.k, null, "x"));
            Assert.Equal("x", BraroraUnit.ConvertString("abc", EnumPrefix.m, null, "x"));
            Assert.Equal("0.5 m", BraroraUnit.ConvertString("5 dm", EnumPrefix.NaN, "0.###", "x"));

            // A comma currency separator must not affect parsing "1.5"; the finally restores the
            // thread culture for later tests.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var currencyComma = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture.Clone();
            currencyComma.NumberFormat.CurrencyDecimalSeparator = ",";
            System.Threading.Thread.CurrentThread.CurrentCulture = currencyComma;
            try
            {
                Assert.Equal("1.5 A", BraroraUnit.ConvertString("1.5 A", EnumPrefix.NaN, "0.###", "x"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ImageConverter_BitmapBecomesOneBitPrinterImage()
        {
            var bitmap = new Bitmap(2, 2);
            bitmap.SetPixel(0, 0, Color.Black);
            bitmap.SetPixel(1, 0, Color.White);
            bitmap.SetPixel(0, 1, Color.White);
            bitmap.SetPixel(1, 1, Color.Black);
            byte[] data = PrinterImageConverter.ImageConverter.GetByteArray(bitmap);
            Assert.Equal((byte)'B', data[0]);
            Assert.Equal((byte)'M', data[1]);
            // Bytes 10 to 13 of a BMP hold the pixel data offset. 62 = 14-byte file header +
            // 40-byte info header + two 4-byte palette entries of a one-bit image.
            int offset = System.BitConverter.ToInt32(data, 10);
            Assert.Equal(62, offset);
            Assert.Equal(0x80, data[offset] & 0xC0);     // bottom row first: white (set), black
            // The second row starts four bytes later because each one-bit row is padded to four
            // bytes.
            Assert.Equal(0x40, data[offset + 4] & 0xC0); // top row: black, white (set)
        }
    }
}
