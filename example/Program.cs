/*
 * Parses the command line, builds either a pat8xxConfigurator over the given files or a
 * pat10Configurator over a prefilled pat10Settings, then hosts it docked in a form and runs the
 * message loop until that form closes. For pat8xx the result is read from GetConfiguration as the
 * form starts closing, and each returned entry is printed on its own line. For pat10 an added OK
 * button prints the settings and closes the form, but only when CheckValudate returns true. Main
 * returns 0 after either window closes, and 2 when the first argument names neither mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaslFetcher.Structures;
using PATConfigurator;
using PATConfigurator.PAT10;
using TestType = PATConfigurator.PAT10.pat10SettingsTest.TestType;

/// <summary>
/// Does the host program's part: opens a configurator in a window and prints what it hands back.
///   pat8xx [--service] [--lang XX] FILE...
///   pat10 [--lang XX] [MODEL]
/// </summary>
static class Program
{
    /// <summary>
    /// Windows Forms needs its UI thread in a single-threaded apartment, and this attribute sets
    /// that for Main.
    /// </summary>
    [STAThread]
    static int Main(string[] args)
    {
        string lang = "EN";
        bool service = false;
        List<string> rest = new List<string>();
        // Index 0 is the mode word, so option parsing starts at 1. A trailing --lang with no value
        // after it is added to rest as an ordinary argument, and --service is accepted in pat10
        // mode but not used there. Example: pat10 --lang DE PAT10 gives lang DE and rest [PAT10].
        for (int i = 1; i < args.Length; i++)
        {
            if (args[i] == "--service") service = true;
            else if (args[i] == "--lang" && i + 1 < args.Length) lang = args[++i];
            else rest.Add(args[i]);
        }
        if (args.Length > 0 && args[0] == "pat8xx")
            return Pat8xx(rest.ToArray(), lang, service);
        // Only the first leftover argument is used as the model, and the name PAT10 is passed when
        // there is none.
        if (args.Length > 0 && args[0] == "pat10")
            return Pat10(rest.Count > 0 ? rest[0] : "PAT10", lang);
        Console.Error.WriteLine("usage: pat8xx [--service] [--lang XX] FILE... | pat10 [--lang XX] [MODEL]");
        return 2;
    }

    /// <summary>
    /// Dock Fill makes the configurator take the whole client area of the 900 by 700 form.
    /// </summary>
    static Form Window(Control configurator, string title)
    {
        Form form = new Form { Text = title, Width = 900, Height = 700 };
        configurator.Dock = DockStyle.Fill;
        form.Controls.Add(configurator);
        return form;
    }

    static int Pat8xx(string[] files, string lang, bool service)
    {
        pat8xxConfigurator configurator = new pat8xxConfigurator(files, lang);
        configurator.serviceMode = service;
        Form form = Window(configurator, "PAT-8xx");
        // FormClosing fires before the form and its controls are disposed, so GetConfiguration can
        // still read the configurator here. Null entries in the returned list are printed as the
        // word null.
        form.FormClosing += (s, e) =>
        {
            foreach (FilesStructure file in configurator.GetConfiguration())
            {
                if (file == null) Console.WriteLine("null");
                else Console.WriteLine("{0}\t{1}\tOverwrite={2}\tDelete={3}", file.FileInformation.Path, file.FileInformation.Type, file.Overwrite, file.Delete);
            }
        };
        Application.Run(form);
        return 0;
    }

    /// <summary>
    /// Builds one pat10SettingsTest for each given type, in order and keeping duplicates. The limit
    /// comes from the chained conditional by type pair, and any type not named there gets 0. The
    /// second constructor argument is 1 for Visual, IEC and any type whose enum value is at or
    /// above PRCD_10mA, and 5 otherwise. The last argument is false in every case. Example:
    /// RISO500V gives 5 and 2000000.
    /// </summary>
    static List<pat10SettingsTest> Tests(params TestType[] types)
    {
        List<pat10SettingsTest> tests = new List<pat10SettingsTest>();
        foreach (TestType typ in types)
        {
            float limit = typ == TestType.RPE200mA || typ == TestType.RPE10A ? 0.3f
                        : typ == TestType.RISO250V || typ == TestType.RISO500V ? 2000000f
                        : typ == TestType.ISUB || typ == TestType.IDELTA ? 0.0005f
                        : typ == TestType.IT ? 0.00025f : 0f;
            tests.Add(new pat10SettingsTest(typ, typ == TestType.Visual || typ == TestType.IEC || typ >= TestType.PRCD_10mA ? 1 : 5, limit, false));
        }
        return tests;
    }

    static int Pat10(string model, string lang)
    {
        pat10Settings settings = new pat10Settings();
        // With ignoreCase true, any casing of a meterModel member name is accepted. Enum.Parse
        // throws for a name that is not a member, which ends the program before any window opens.
        settings.Model = (pat10Settings.meterModel)Enum.Parse(typeof(pat10Settings.meterModel), model, true);
        settings.manual = Tests(TestType.Visual, TestType.RPE200mA, TestType.ISUB, TestType.IT);
        settings.CL_I = Tests(TestType.Visual, TestType.RPE200mA, TestType.RISO500V, TestType.ISUB, TestType.IDELTA);
        settings.CL_II = Tests(TestType.Visual, TestType.RISO250V, TestType.IT);
        settings.IEC = Tests(TestType.IEC, TestType.RPE10A);
        // Each PRCD page gets four entries of the same type, because Tests keeps duplicates.
        settings.PRCD_10mA = Tests(TestType.PRCD_10mA, TestType.PRCD_10mA, TestType.PRCD_10mA, TestType.PRCD_10mA);
        settings.PRCD_30mA = Tests(TestType.PRCD_30mA, TestType.PRCD_30mA, TestType.PRCD_30mA, TestType.PRCD_30mA);

        pat10Configurator configurator = new pat10Configurator(lang);
        configurator.Settings = settings;
        Form form = Window(configurator, settings.Model.ToString());
        Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, Name = "buttonOK" };
        ok.Click += (s, e) =>
        {
            // When validation fails the form stays open and nothing is printed.
            if (!configurator.CheckValudate())
                return;
            Print(configurator.Settings);
            form.Close();
        };
        form.Controls.Add(ok);
        Application.Run(form);
        return 0;
    }

    static void Print(pat10Settings settings)
    {
        // The two arrays are paired by index, so they must keep the same order and length.
        var pages = new[] { "manual", "CL_I", "CL_II", "IEC", "PRCD_10mA", "PRCD_30mA" };
        var lists = new[] { settings.manual, settings.CL_I, settings.CL_II, settings.IEC, settings.PRCD_10mA, settings.PRCD_30mA };
        for (int i = 0; i < pages.Length; i++)
            foreach (pat10SettingsTest test in lists[i])
                Console.WriteLine("{0}\t{1}\ttime={2}\tlimit={3}\tprobe={4}", pages[i], test.typ, test.time, test.limit, test.probe);
        // Reflection lists the public fields of pat10MeterSetting, and each one is read from
        // settings.meterSetting and printed as name=value.
        foreach (var field in typeof(pat10MeterSetting).GetFields())
            Console.WriteLine("{0}={1}", field.Name, field.GetValue(settings.meterSetting));
    }
}
