/*
 * Holds device configuration in static fields shared by the whole program. GenerateMeterModel
 * derives the meter model and its display name from a serial number prefix. The
 * LoadXMLConfigurator overloads load an XML document from a stream or from a fixed storage-card
 * file and pass its root to Parse, which copies the text of known child elements into the fields.
 * Loading reports success as a bool and never throws; fields keep their earlier values for any
 * section the document lacks.
 */
using System;
using System.IO;
using System.Xml;

public class xmlConfiguration
{
    public static string meterNameText;
    public static string interfaceVersion;
    public static string pcbVersion;
    public static string familyName;
    public static string MainInterface;
    public static string ClientsList;
    public static string PCConnectionProvider;
    public static string Watchdog;
    public static string autoProcedureFile;
    public static string autoProcedureCustomFile;
    public static string settingsFilePath;
    public static string meterConfigurationFile;
    public static string usersFilePath;
    public static string SerialPort_Name;
    public static string SerialPort_BaudRate;
    public static string SerialPort_Parity;
    public static string SerialPort_DataBits;
    public static string SerialPort_StopBits;
    public static string SN;
    public static DateTime nextCalibrationDate;
    /// <summary>
    /// These values stand until Parse or GenerateMeterModel overwrite them.
    /// </summary>
    public static string UpdateInterface = "updateInterface.exe";
    public static PAT8XX PAT_Model = PAT8XX.PAT820;

    public enum PAT8XX : int
    {
        NaN = 0,
        METROiPAT = 1,
        PAT810 = 2,
        PAT815 = 3,
        PAT820 = 4,
        PAT810plus = 5,
        PAT815plus = 6,
        PAT820plus = 7,
        METROiPATplus = 8,
        /// <summary>
        /// Has the same value 0 as NaN, so it is a second name for that member.
        /// </summary>
        Universalne = NaN
    }

    public static void GenerateMeterModel(string _SN)
    {
        SN = _SN;
        // Only the first two characters decide the model, and an unknown prefix falls back to
        // PAT820; a serial starting "DM" gives PAT815plus. A null serial throws here after SN is
        // already set.
        if (SN.StartsWith("BN"))
            PAT_Model = PAT8XX.PAT810;
        else if (SN.StartsWith("BO"))
            PAT_Model = PAT8XX.METROiPAT;
        else if (SN.StartsWith("BP"))
            PAT_Model = PAT8XX.PAT815;
        else if (SN.StartsWith("BJ"))
            PAT_Model = PAT8XX.PAT820;
        else if (SN.StartsWith("DL"))
            PAT_Model = PAT8XX.PAT810plus;
        else if (SN.StartsWith("DM"))
            PAT_Model = PAT8XX.PAT815plus;
        else if (SN.StartsWith("DN"))
            PAT_Model = PAT8XX.PAT820plus;
        else if (SN.StartsWith("DO"))
            PAT_Model = PAT8XX.METROiPATplus;
        else
            PAT_Model = PAT8XX.PAT820;

        // The display name follows the chosen model; the default branch gives the same name as the
        // PAT820 fallback.
        switch (PAT_Model)
        {
            case PAT8XX.METROiPAT:
                meterNameText = "METROiPAT";
                break;
            case PAT8XX.PAT810:
                meterNameText = "PAT-810";
                break;
            case PAT8XX.PAT815:
                meterNameText = "PAT-815";
                break;
            case PAT8XX.PAT820:
                meterNameText = "PAT-820";
                break;
            case PAT8XX.METROiPATplus:
                meterNameText = "METROiPAT+";
                break;
            case PAT8XX.PAT810plus:
                meterNameText = "PAT-810+";
                break;
            case PAT8XX.PAT815plus:
                meterNameText = "PAT-815+";
                break;
            case PAT8XX.PAT820plus:
                meterNameText = "PAT-820+";
                break;
            default:
                meterNameText = "PAT-820";
                break;
        }
    }

    public static bool LoadXMLConfigurator(StreamReader memory)
    {
        bool parsed = false;
        try
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, external resources the document refers to are not fetched during
            // Load.
            document.XmlResolver = null;
            document.Load(memory);
            parsed = Parse(document.DocumentElement);
        }
        catch (Exception)
        {
        }
        // Reached whether Load or Parse succeeded or threw; any exception leaves parsed false.
        GC.Collect();
        return parsed;
    }

    public static bool LoadXMLConfigurator()
    {
        try
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            // Fixed path of the configuration file on the device's storage card.
            document.Load("\\Storage Card\\globalInfo.xml");
            bool parsed = Parse(document.DocumentElement);
            GC.Collect();
            return parsed;
        }
        catch (Exception)
        {
        }
        GC.Collect();
        return false;
    }

    /// <summary>
    /// Each of the four sections is optional, but inside a present section every listed child
    /// except familyName must exist. If one is missing, SelectSingleNode returns null, reading
    /// InnerText throws, and Parse returns false with the fields assigned before the failure
    /// already changed.
    /// </summary>
    private static bool Parse(XmlNode root)
    {
        try
        {
            XmlNode node = root.SelectSingleNode("version");
            if (node != null)
            {
                try
                {
                    familyName = node.SelectSingleNode("familyName").InnerText;
                }
                catch
                {
                    // familyName is the only element with a fallback when missing.
                    familyName = "AFE815";
                }
                // The element name is read as intefaceVersion, so the XML must use that spelling.
                interfaceVersion = node.SelectSingleNode("intefaceVersion").InnerText;
                pcbVersion = node.SelectSingleNode("PCB").InnerText;
            }

            node = root.SelectSingleNode("path");
            if (node != null)
            {
                MainInterface = node.SelectSingleNode("mainInterface").InnerText;
                ClientsList = node.SelectSingleNode("clientsList").InnerText;
                // Replaces the updateInterface.exe default set on the field.
                UpdateInterface = node.SelectSingleNode("updateInterface").InnerText;
                PCConnectionProvider = node.SelectSingleNode("PCConnectionProvider").InnerText;
                Watchdog = node.SelectSingleNode("Watchdog").InnerText;
            }

            node = root.SelectSingleNode("SerialPort");
            if (node != null)
            {
                SerialPort_Name = node.SelectSingleNode("PortName").InnerText;
                SerialPort_BaudRate = node.SelectSingleNode("BaudRate").InnerText;
                SerialPort_Parity = node.SelectSingleNode("Parity").InnerText;
                SerialPort_DataBits = node.SelectSingleNode("DataBits").InnerText;
                SerialPort_StopBits = node.SelectSingleNode("StopBits").InnerText;
            }

            node = root.SelectSingleNode("mainInterface");
            if (node != null)
            {
                autoProcedureFile = node.SelectSingleNode("autoProcedureFile").InnerText;
                autoProcedureCustomFile = node.SelectSingleNode("autoProcedureCustomFile").InnerText;
                settingsFilePath = node.SelectSingleNode("settingsFilePath").InnerText;
                meterConfigurationFile = node.SelectSingleNode("meterConfigurationFile").InnerText;
                usersFilePath = node.SelectSingleNode("usersFilePath").InnerText;
            }
            // True means every present section was read in full; absent sections are not treated
            // as errors.
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
}
