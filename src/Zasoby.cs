/*
 * Loads a language table, as XML, from the resources embedded in this assembly. A name such as
 * "PL" is looked up as "PATConfigurator.Lang.PL.xml", and EN is used when that resource is absent.
 */
namespace PATConfigurator
{
    using System.Reflection;
    using System;
    using System.IO;
    using System.Xml;

    public class Zasoby
    {
        private static Assembly executingAssembly;

        static Zasoby()
        {
            executingAssembly = Assembly.GetExecutingAssembly();
        }

        public static XmlDocument LoadLang(string langName)
        {
            try
            {
                string str = "PATConfigurator.Lang." + langName + ".xml";
                Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(str);

                // A null stream means no resource has that name, so the EN table is tried before
                // giving up.
                if (manifestResourceStream == null)
                {
                    str = "PATConfigurator.Lang.EN.xml";
                    manifestResourceStream = executingAssembly.GetManifestResourceStream(str);
                }
                if (manifestResourceStream != null)
                {

                    XmlDocument document = new XmlDocument();
                    document.Load(manifestResourceStream);
                    manifestResourceStream.Close();
                    return document;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }
    }
}
