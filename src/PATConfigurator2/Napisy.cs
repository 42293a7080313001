/*
 * Wraps one XmlDocument of settings under a single root element, named by rootName and "Settings"
 * unless a constructor is given another name. Sections are addressed by slash-separated paths
 * appended to that root. Constructors load the tree from a file path or a stream, or adopt an
 * existing XmlDocument; some build an empty document when loading fails and creating one is
 * allowed. Readers build an absolute XPath such as /Settings/section, select an element and take
 * values from its attributes, mostly one named "value", and return caller defaults when anything
 * is absent. Writers create missing elements along the path and set attributes in memory only;
 * nothing reaches disk until Flush or Save writes the tree back to the file name given at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
namespace PATConfigurator2
{
	/// <summary>
	/// Each instance owns one in-memory XmlDocument. Every path here is absolute and starts at
	/// rootName, so rootName must match the document element's name; otherwise lookups find nothing
	/// and return their defaults or empty results.
	/// </summary>
	class Napisy
	{
        /// <summary>
        /// The settings tree; all reads and edits act on it, and edits persist only when Flush
        /// saves it.
        /// </summary>
        XmlDocument doc;
        /// <summary>
        /// Set only by the file-path constructors; Flush saves the document to this path.
        /// </summary>
        string fileName;
        /// <summary>
        /// First step of every XPath this class builds.
        /// </summary>
        string rootName;
        /// <summary>
        /// Serializes the current tree into a new MemoryStream that the caller owns; after Save the
        /// stream's position sits at the end, so a reader must rewind it first.
        /// </summary>
        internal MemoryStream CreateMemoryStream()
        {
            MemoryStream memoryStream = new MemoryStream();
            doc.Save(memoryStream);
            return memoryStream;
        }

		/// <summary>
		/// Loads the file inside a retry loop. An IOException, which includes file-not-found,
		/// builds a fresh document when canCreateNew is set; otherwise it throws unless the
		/// designer is running, in which case doc stays empty. Any other load error, such as
		/// malformed XML, deletes the file when canCreateNew is set and tries again, so the next
		/// pass hits the IOException branch and creates a new document. Without canCreateNew that
		/// error is rethrown as a plain Exception.
		/// </summary>
		internal Napisy(string fileName, string rootSectionName, bool canCreateNew)
		{
            // Left only through the break after a load attempt, or through a thrown exception.
            while (true)
            {
                this.fileName = fileName;
                rootName = rootSectionName;
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.CloseInput = true;
                settings.IgnoreComments = true;
                doc = new XmlDocument();
                // With no resolver the document does not fetch external resources, such as DTDs,
                // referenced by the file.
                doc.XmlResolver = null;

                try
                {
                    doc.Load(fileName);
                }
                catch (System.IO.IOException e)
                {
                    // LicenseManager reports Designtime inside the Windows Forms designer; there a
                    // missing file leaves an empty document instead of failing the form.
                    if (canCreateNew)
                        CreateSettingsDocument();
                    else
                        if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
                            throw new Exception("File [" + fileName + "] not found or is damage");
                }
                catch
                {
                    // Deleting the unreadable file turns the next pass into the IOException
                    // branch, which creates a new document.
                    if (canCreateNew)
                        File.Delete(fileName);
                    else
                        throw new Exception("File [" + fileName + "] not found or is damage");
                    // Lets pending window messages run before the next load attempt.
                    Application.DoEvents();
                    continue;
                }
                // Reached after a successful load or after the IOException branch has run.
                break;
            }
			
		}

        /// <summary>
        /// With readOnly the file is read through an XmlReader that skips comments and closes its
        /// input; otherwise it is loaded by path, keeping comments. Only FileNotFoundException can
        /// lead to a new document. Every other failure is logged and rethrown as an Exception
        /// carrying the original message. An exception thrown inside the FileNotFoundException
        /// handler is not caught by the general handler below it, because both belong to the same
        /// try.
        /// </summary>
        internal Napisy(string fileName, string rootSectionName, bool readOnly, bool canCreateNew)
        {
            this.fileName = fileName;
            rootName = rootSectionName;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = true;
            // Skipping comments matters to the index-based readers, such as ReadSectionOpcje(int)
            // and GetSectionName, which count every child node, so a comment would take a slot.
            settings.IgnoreComments = true;
            doc = new XmlDocument();
            doc.XmlResolver = null;

            XmlReader r = null;

            try
            {
                if (readOnly)
                {
                    r = XmlReader.Create(fileName, settings);
                    doc.Load(r);
                }
                else
                    doc.Load(fileName);
            }
            catch (FileNotFoundException e)
            {
                if (canCreateNew)
                    CreateSettingsDocument();
                else
                    throw new Exception("File [" + fileName + "] not found or is damage");
            }
            catch (Exception e)
            {
                // Closes the reader before rethrowing so the file handle is released.
                if (r != null)
                    r.Close();
                Logger.LogError("Problem z utworzeniem Napisów\n" + e.Message);
                Logger.LogError(e);
                throw new Exception("Can't laod [" + fileName + "] error:" + e.Message);
            }
            // On success the reader is closed here as well.
            if (r != null)
            {
                r.Close();
                r = null;
            }

        }

        /// <summary>
        /// Loads from a stream and never sets fileName. A null stream leaves doc without a root
        /// element. Then DocumentElement is null, so ReadString returns its default and
        /// GetSectionCount returns 0, while methods that call DocumentElement.SelectSingleNode
        /// directly throw NullReferenceException.
        /// </summary>
        internal Napisy(Stream stream, string rootName)
        {
            this.rootName = rootName;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            if (stream != null)
            {
                try
                {
                    doc.Load(stream);
                }
                catch (FileNotFoundException e)
                {
                    CreateSettingsDocument();
                }
            }
        }

        /// <summary>
        /// Uses "Settings" as the root element name.
        /// </summary>
        internal Napisy(string fileName, bool canCreateNew)
            : this(fileName, "Settings", canCreateNew)
        {
        }
        /// <summary>
        /// Uses "Settings" as the root element name.
        /// </summary>
        internal Napisy(Stream stream)
            : this(stream, "Settings")
        {
        }


        /// <summary>
        /// Adopts the caller's document by reference without copying it, so writes through this
        /// instance change that document; the root name is fixed at "Settings".
        /// </summary>
        internal Napisy(XmlDocument documentXML)
        {
            try
            {
                rootName = "Settings";
                doc = documentXML;
            }
            catch (FileNotFoundException e)
            {
                CreateSettingsDocument();
            }
        }

        /// <summary>
        /// Replaces newlines, tabs and the markers /w/, /k/ and /m/ with one separator. For example
        /// "a/w/b\nc" with " | " becomes "a | b | c". The "/n/" marker is left as it is.
        /// </summary>
        internal static string BezFormatowania(string tekst, string separator)
        {
            tekst = tekst.Replace("\n", separator);
            tekst = tekst.Replace("\t", separator);
            tekst = tekst.Replace("/w/", separator);
            tekst = tekst.Replace("/k/", separator);
            tekst = tekst.Replace("/m/", separator);
            return tekst;
        }
        /// <summary>
        /// Newlines and tabs become spaces while the three markers are removed. For example
        /// "x/k/y\tz" becomes "xy z".
        /// </summary>
        internal static string BezFormatowania(string tekst)
        {
            string a = tekst;
            a = a.Replace("\n", " ");
            a = a.Replace("\t", " ");
            a = a.Replace("/w/", "");
            a = a.Replace("/k/", "");
            a = a.Replace("/m/", "");
            return a;
        }
        /// <summary>
        /// Newlines get their own separator; tabs and the three markers share the other one. The
        /// "/n/" marker, replaced last, collapses to a single slash. For example "A\nB/w/C/n/D"
        /// with "|" and " " becomes "A|B C/D".
        /// </summary>
        internal static string BezFormatowania(string tekst, string separator_dla_nowejlini, string separator_dla_pozostalych)
        {
            string a = tekst;
            a = a.Replace("\n", separator_dla_nowejlini);
            a = a.Replace("\t", separator_dla_pozostalych);
            a = a.Replace("/w/", separator_dla_pozostalych);
            a = a.Replace("/k/", separator_dla_pozostalych);
            a = a.Replace("/m/", separator_dla_pozostalych);
            a = a.Replace("/n/", "/");

            return a;
        }


        /// <summary>
        /// Returns true as soon as any of /w/, /k/ or /m/ appears. Tabs, newlines and "/n/" do not
        /// count.
        /// </summary>
        internal static bool CzyZawieraFormatowanie(string tekst)
        {
            bool czyZaw = false;
            if (tekst.Contains("/w/"))
            {
                czyZaw = true; return czyZaw;
            }
            if (tekst.Contains("/k/"))
            {
                czyZaw = true; return czyZaw;
            }
            if (tekst.Contains("/m/"))
            {
                czyZaw = true; return czyZaw;
            }
            return czyZaw;
        }

        /// <summary>
        /// XmlNode.RemoveAll drops the section's children and its own attributes but keeps the
        /// empty element in place. The section may be a nested path such as "a/b".
        /// </summary>
        internal void ClearSection(string section)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null) return;
            s.RemoveAll();
        }

        /// <summary>
        /// Removes only the first child that matches pole; a missing section or child is ignored.
        /// </summary>
        internal void DeletePoleWSekcji(string section, string pole)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null) return;
            XmlNode z = s.SelectSingleNode(pole);
            if (z != null) s.RemoveChild(z);
        }
        /// <summary>
        /// Adds the XML declaration and the root element. A document may have only one root
        /// element, so this is meant for a document that has no element yet, as each constructor's
        /// freshly created XmlDocument is.
        /// </summary>
        protected void CreateSettingsDocument()
        {
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateElement(rootName));
        }
        /// <summary>
        /// Save errors are logged and swallowed, so callers cannot tell from the return whether the
        /// file was written.
        /// </summary>
        internal void Flush()
        {
            try
            {
                doc.Save(fileName);
            }
            catch (System.Exception e)
            {
                Logger.LogError("Can not save xml file. Exception is: " + e.Message);
                Logger.LogError(e);
            }
        }
        /// <summary>
        /// For a one-level section the root is the parent and RemoveChild succeeds. For a nested
        /// path such as "a/b" the node is not a direct child of the root, so RemoveChild throws and
        /// the catch removes it from its real parent.
        /// </summary>
        internal void RemoveSection(string section)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s != null)
            {
                try
                {
                    root.RemoveChild(s);
                }
                catch
                {
                    s.ParentNode.RemoveChild(s);
                }
            }

        }
        /// <summary>
        /// Same as Flush.
        /// </summary>
        internal void Save()
        {
            Flush();
        }
        /// <summary>
        /// Reads an attribute on the section element itself rather than on a child. For
        /// &lt;Settings&gt;&lt;Sec opt="1"/&gt;&lt;/Settings&gt;, ReadSectionOpcje("Sec", "opt",
        /// "0") returns "1". A missing section, an empty option name or a missing attribute gives
        /// the default.
        /// </summary>
        internal string ReadSectionOpcje(string section, string nazwaOpcji, string defaultValue)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null) return defaultValue;
            if (String.IsNullOrEmpty(nazwaOpcji)) return defaultValue;
            XmlAttribute a = s.Attributes[nazwaOpcji];
            if (a != null)
                return a.Value;
            else return defaultValue;
        }

        /// <summary>
        /// Picks the root's child by position; comments and text count when the file was loaded
        /// with them. An empty option name means "value". An index below 0 or at least the child
        /// count returns the default.
        /// </summary>
        internal string ReadSectionOpcje(int numberSection, string nazwaOpcji, string defaultValue)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName);
            string retKolor = defaultValue;
            if (s.ChildNodes.Count > numberSection && numberSection > -1)
            {
                s = s.ChildNodes[numberSection];
                if (s == null) return defaultValue;
                if (String.IsNullOrEmpty(nazwaOpcji)) nazwaOpcji = "value";
                XmlAttribute a = s.Attributes[nazwaOpcji];
                if (a == null) return defaultValue;
                retKolor = a.Value;
                if (retKolor == null)
                    return defaultValue;

            }
            return retKolor;
        }
        /// <summary>
        /// An index past the end yields null from ChildNodes, which is returned as is. A comment
        /// child reports its name as "#comment".
        /// </summary>
        internal string GetSectionName(int numberSection)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName);
            s = s.ChildNodes[numberSection];
            if (s != null) return s.Name;
            return null;
        }
        /// <summary>
        /// The key itself is the default, so a missing entry shows its key instead of a blank.
        /// </summary>
        internal string ReadString(string section, string name)
        {
            return ReadString(section, name, name);
        }
        /// <summary>
        /// Escape sequences are expanded by default.
        /// </summary>
        internal string ReadString(string section, string name, string defaultValue)
        {
            return ReadString(section, name, defaultValue, true);
        }
        /// <summary>
        /// Returns the "value" attribute of child name inside section. Before the lookup, commas in
        /// the name become underscores and a leading digit gets an underscore prefix, so "1,5" is
        /// looked up as "_1_5". The other keyed readers apply the same mapping, but WriteString
        /// does not, so writers must pass the mapped form. Any XPath error is logged and the
        /// default is returned.
        /// </summary>
        internal string ReadString(string section, string name, string defaultValue, bool replaceSpecialSymbols)
        {
            try
            {

                if (name.Contains(",")) //holds not working with ,
                    name = name.Replace(",", "_");
                if (name.Length > 0 && char.IsDigit(name, 0)) // nmake not working with digit at beginig
                    name = "_" + name;
                XmlNode root = doc.DocumentElement;
                if (root == null) return defaultValue;
                // An empty section would leave a trailing slash in the XPath, so it returns early.
                if (section == "") return defaultValue;
                XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
                if (s == null) return defaultValue;
                if (name.Length == 0) return defaultValue;
                XmlNode z = s.SelectSingleNode(name);
                if (z == null) return defaultValue;
                // When replaceSpecialSymbols is set, a literal backslash-n in the stored text
                // becomes a newline and a literal backslash-t becomes eight spaces; "a\\tb" reads
                // as "a", eight spaces, "b".
                foreach (XmlAttribute v in z.Attributes)
                {
                    if (v.Name == "value")
                        if (replaceSpecialSymbols)
                            return v.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                        else
                            return v.Value;
                }
                return defaultValue;
            }
            catch (System.Exception e)
            {
                Logger.LogError(e);
                return defaultValue;
            }
        }
        /// <summary>
        /// Returns {R, G, B} parsed from the attributes of child name. Any missing node, attribute
        /// or unparseable number leaves 0 in that slot. For example R="255" G="x" B="10" gives
        /// {255, 0, 10}.
        /// </summary>
        internal int[] ReadRGB(string section, string name)
        {
            int[] retVal = new int[3];
            if (name.Contains(",")) //holds not working with ,
                name = name.Replace(",", "_");
            if (name.Length > 0 && char.IsDigit(name, 0)) // nmake not working with digit at beginig
                name = "_" + name;
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null) return retVal;
            if (name.Length == 0) return retVal;
            XmlNode z = s.SelectSingleNode(name);
            if (z == null) return retVal;
            foreach (XmlAttribute v in z.Attributes)
            {
                if (v.Name == "R")
                {
                    int temp = 0;
                    int.TryParse(v.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp);
                    retVal[0] = temp;
                }
                if (v.Name == "G")
                {
                    int temp = 0;
                    int.TryParse(v.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp);
                    retVal[1] = temp;
                }
                if (v.Name == "B")
                {
                    int temp = 0;
                    int.TryParse((v.Value.Replace("\\n", "\n").Replace("\\t", "        ")), out temp);
                    retVal[2] = temp;
                }

            }
            return retVal;
        }
        /// <summary>
        /// Each attribute rebuilds the color from the current defaultValue, which is reassigned at
        /// the end of each pass, so components add up. From default (0,0,0) with R="200" G="100"
        /// B="50": after R it is (200,0,0), after G (200,100,0), after B (200,100,50). FromArgb
        /// with three arguments makes the result opaque once any attribute exists, and throws for a
        /// component outside 0 to 255.
        /// </summary>
        internal Color ReadRGB(string section, string name, Color defaultValue)
        {
            if (name.Contains(",")) //holds not working with ,
                name = name.Replace(",", "_");
            if (name.Length > 0 && char.IsDigit(name, 0)) // nmake not working with digit at beginig
                name = "_" + name;
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null) return defaultValue;
            if (name.Length == 0) return defaultValue;
            XmlNode z = s.SelectSingleNode(name);
            if (z == null) return defaultValue;

            foreach (XmlAttribute v in z.Attributes)
            {
                int R = defaultValue.R;
                int G = defaultValue.G;
                int B = defaultValue.B;
                if (v.Name == "R")
                {
                    int temp = 0;
                    if (int.TryParse(v.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp))
                    {
                        R = temp;

                    }

                }
                if (v.Name == "G")
                {
                    int temp = 0;
                    if (int.TryParse(v.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp))
                    {
                        G = temp;
                    }
                }
                if (v.Name == "B")
                {
                    int temp = 0;
                    if (int.TryParse((v.Value.Replace("\\n", "\n").Replace("\\t", "        ")), out temp))
                    {
                        B = temp;
                    }
                }
                defaultValue = Color.FromArgb(R, G, B);

            }
            return defaultValue;
        }


        /// <summary>
        /// The key, as passed in before any mapping, is the default.
        /// </summary>
        internal string ReadStringExactValue(string section, string name, string which_value)
        {
            return ReadStringExactValue(section, name, which_value, name);
        }
        /// <summary>
        /// Returns the attribute named which_value from child name, with escape sequences always
        /// expanded; a missing section, child or attribute gives defaultValue.
        /// </summary>
        internal string ReadStringExactValue(string section, string name, string which_value, string defaultValue)
        {
            if (name.Contains(",")) //holds not working with ,
                name = name.Replace(",", "_");
            if (name.Length > 0 && char.IsDigit(name, 0)) // nmake not working with digit at beginig
                name = "_" + name;
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null) return defaultValue;
            if (name.Length == 0) return defaultValue;
            XmlNode z = s.SelectSingleNode(name);
            if (z == null) return defaultValue;
            foreach (XmlAttribute v in z.Attributes)
            {
                if (v.Name == which_value)
                    return v.Value.Replace("\\n", "\n").Replace("\\t", "        ");
            }
            return defaultValue;
        }

        /// <summary>
        /// Same as ReadStringExactValue, but the child is looked up under section/subsection.
        /// </summary>
        internal string ReadSubSectionStringExactValue(string section, string subsection, string name, string which_value, string defaultValue)
        {
            if (name.Contains(",")) //holds not working with ,
                name = name.Replace(",", "_");
            if (name.Length > 0 && char.IsDigit(name, 0)) // nmake not working with digit at beginig
                name = "_" + name;
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section + '/' + subsection);
            if (s == null) return defaultValue;
            if (name.Length == 0) return defaultValue;
            XmlNode z = s.SelectSingleNode(name);
            if (z == null) return defaultValue;
            foreach (XmlAttribute v in z.Attributes)
            {
                if (v.Name == which_value)
                    return v.Value.Replace("\\n", "\n").Replace("\\t", "        ");
            }
            return defaultValue;
        }

        /// <summary>
        /// Returns every attribute value of the child in document order, without names. This pairs
        /// with WriteAllValues: value="a" value1="b" reads back as ["a", "b"]. Returns an empty
        /// list on any miss.
        /// </summary>
        internal List<string> ReadAllValues(string section, string name)
        {
            if (name.Contains(",")) //holds not working with ,
                name = name.Replace(",", "_");
            if (name.Length > 0 && char.IsDigit(name, 0)) // nmake not working with digit at beginig
                name = "_" + name;
            List<string> retList = new List<string>();
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null) return retList;
            if (name.Length == 0) return retList;
            XmlNode z = s.SelectSingleNode(name);
            if (z == null) return retList;

            foreach (XmlAttribute v in z.Attributes)
                retList.Add(v.Value);
            return retList;
        }
        /// <summary>
        /// For each name in nods that exists in the section, builds a list of the node name
        /// followed by the values of attributes listed in attributList, in the node's attribute
        /// order rather than the list's order. A node whose sortKey is missing or equals notThis is
        /// skipped. The key goes through Convert.ToInt16, so a non-numeric or out-of-range key
        /// throws, and a repeated key makes SortedList.Add throw ArgumentException.
        /// </summary>
        internal SortedList<object, List<string>> ReadSectionValues(string sortKey, List<string> attributList, string section, List<string> nods, string notThis)
        {
            SortedList<object, List<string>> retSl = new SortedList<object, List<string>>();
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            foreach (string rr in nods)
            {
                List<string> val = new List<string>();
                XmlNode z = s.SelectSingleNode(rr);
                if (z == null) continue;
                val.Add(rr);
                XmlAttributeCollection v = z.Attributes;
                object sort = null;
                foreach (XmlAttribute p in v)
                {
                    if (p.Name == sortKey)
                        sort = p.Value;
                    foreach (string attr in attributList)
                    {
                        if (p.Name == attr)
                            val.Add(p.Value);
                    }
                }
                if (sort == null || sort.ToString() == notThis) continue;
                retSl.Add(Convert.ToInt16(sort), val);
            }
            return retSl;
        }
        /// <summary>
        /// Maps each child's sortKey attribute to the child's name, sorted by key; it returns null
        /// rather than an empty list when the section is missing. Keys are int when the text parses
        /// as one, and string otherwise. Comparing an int key with a string key throws inside the
        /// try, so a child whose key type differs from keys already stored is dropped silently.
        /// </summary>
        internal SortedList<object, string> GetSortedListFromSection(string sortKey, string section)
        {
            SortedList<object, string> retSl = new SortedList<object, string>();
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null) return null;
            foreach (XmlNode k in s.ChildNodes)
            {
                XmlAttributeCollection p = k.Attributes;
                object sort = null;
                foreach (XmlAttribute attr in p)
                {
                    if (attr.Name == sortKey)
                        sort = attr.Value;
                }
                try
                {
                    int a = 0;
                    // The duplicate check uses the parsed form, so "07" and "7" both become 7 and
                    // only the first child is kept.
                    if (sort != null && !retSl.Keys.Contains(int.TryParse(sort.ToString(), out a) ? a : sort))
                    {
                        if (int.TryParse(sort.ToString(), out a))
                        {

                            retSl.Add(Convert.ToInt32(sort), k.Name);
                        }
                        else
                        {
                            retSl.Add(Convert.ToString(sort), k.Name);
                        }
                    }
                }
                catch { }
            }
            return retSl;
        }
        /// <summary>
        /// Produces "name=value" for each child; a child without a value attribute gives "name=".
        /// </summary>
        internal List<string> ReadeSectionAndValues(string section)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            List<string> retSl = new List<string>();
            if (s == null) return retSl;

            foreach (XmlNode k in s.ChildNodes)
            {
                XmlAttributeCollection p = k.Attributes;
                String val = "";
                foreach (XmlAttribute a in p)
                {
                    if (a.Name == "value")
                        val = a.Value;
                }
                retSl.Add(k.Name + "=" + val);
            }
            return retSl;
        }
        /// <summary>
        /// The section may be a nested path such as "a/b".
        /// </summary>
        internal bool ExistsSection(string section)
        {
            return doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section) != null;
        }

        /// <summary>
        /// Lists the names of all child nodes in order; comment and text nodes appear as "#comment"
        /// and "#text".
        /// </summary>
        internal List<string> ReadeSection(string section)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            List<string> retSl = new List<string>();
            if (s == null) return retSl;

            foreach (XmlNode k in s.ChildNodes)
            {
                retSl.Add(k.Name);
            }
            return retSl;
        }
        /// <summary>
        /// Same as ReadeSection, for section/subsection.
        /// </summary>
        internal List<string> ReadSubSection(string section, string subsection)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section + '/' + subsection);
            List<string> retSl = new List<string>();
            if (s == null) return retSl;

            foreach (XmlNode k in s.ChildNodes)
            {
                retSl.Add(k.Name);
            }
            return retSl;
        }
        /// <summary>
        /// Maps child names to the attribute valueName, skipping comments and children whose
        /// attribute is missing or empty. It returns null, not an empty dictionary, for a missing
        /// path. Two children with the same name make Dictionary.Add throw.
        /// </summary>
        internal Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subsection, string valueName)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section + '/' + subsection);
            Dictionary<string, string> retSl = new Dictionary<string, string>();
            if (s == null) return null;

            foreach (XmlNode k in s.ChildNodes)
            {
                if (k.NodeType == XmlNodeType.Comment) continue;
                string value = k.Attributes[valueName] == null ? null : k.Attributes[valueName].InnerText;
                if (!String.IsNullOrEmpty(value))
                    retSl.Add(k.Name, value);
            }
            return retSl;
        }

        /// <summary>
        /// Counts the root's child nodes. A missing root element or root path throws inside the try
        /// and gives 0.
        /// </summary>
        internal int GetSectionCount()
        {
            if (doc != null)
            {
                XmlNode root = doc.DocumentElement;
                try
                {
                    return root.SelectSingleNode('/' + rootName).ChildNodes.Count;
                }
                catch { return 0; }
            }
            else
                return 0;
        }
        /// <summary>
        /// A missing section makes ChildNodes throw on null, which the catch turns into 0.
        /// </summary>
        internal int GetSectionItemsCount(string section)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                return root.SelectSingleNode('/' + rootName + '/' + section).ChildNodes.Count;
            }
            catch { return 0; }
        }
        /// <summary>
        /// A child index past the end gives 0.
        /// </summary>
        internal int GetSectionItemsCount(int sectionNumber)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName);
                s = s.ChildNodes[sectionNumber];
                if (s == null) return 0;
                return s.ChildNodes.Count;
            }
            catch { return 0; }

        }
        /// <summary>
        /// Lists the attribute names of element section/pole; null when it is missing or the XPath
        /// fails.
        /// </summary>
        internal List<string> ReadeNameAllExternValues(string section, string pole)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section + '/' + pole);
                if (s == null) return null;

                List<string> retValS = new List<string>();
                for (int i = 0; i < s.Attributes.Count; i++)
                {
                    retValS.Add(s.Attributes[i].Name);
                }
                return retValS;
            }
            catch { return null; }
        }

        /// <summary>
        /// Maps attribute name to value for element section/pole; null when it is missing or on any
        /// error.
        /// </summary>
        internal Dictionary<string, string> ReadeAllValues(string section, string pole)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section + '/' + pole);
                if (s == null) return null;

                Dictionary<string, string> retValS = new Dictionary<string, string>();
                for (int i = 0; i < s.Attributes.Count; i++)
                {
                    retValS.Add(s.Attributes[i].Name, s.Attributes[i].Value);
                }
                return retValS;
            }
            catch { return null; }
        }
        /// <summary>
        /// Same as the two-argument overload, for an element directly under the root.
        /// </summary>
        internal Dictionary<string, string> ReadeAllValues( string pole)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName+'/' + pole);
                if (s == null) return null;

                Dictionary<string, string> retValS = new Dictionary<string, string>();
                for (int i = 0; i < s.Attributes.Count; i++)
                {
                    retValS.Add(s.Attributes[i].Name, s.Attributes[i].Value);
                }
                return retValS;
            }
            catch { return null; }
        }
        /// <summary>
        /// Maps each child name to its "value" attribute, skipping children without one. The
        /// valueName parameter is not used in the lookup. Any exception, including a repeated child
        /// name in Dictionary.Add, discards the partial result and returns null.
        /// </summary>
        internal Dictionary<string, string> ReadAllSetcionElements(string sekcja, string valueName)
        {
            XmlNode root = doc.DocumentElement;
            Dictionary<string, string> retValS = new Dictionary<string, string>();
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName + '/' + sekcja);
                if (s == null) return null;
                foreach (XmlNode k in s.ChildNodes)
                {
                    XmlAttributeCollection p = k.Attributes;
                    string val = null;
                    foreach (XmlAttribute attr in p)
                    {
                        if (attr.Name == "value")
                            val = attr.Value;
                    }
                    if (val != null)
                    {
                        retValS.Add(k.Name, val);
                    }


                }
            }
            catch { return null; }
            return retValS;
        }

        /// <summary>
        /// Returns the attributes of the section's child at position numerPola; null for a missing
        /// section or an index past the end.
        /// </summary>
        internal Dictionary<string, string> ReadeAllValues(string section, int numerPola)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
                if (s == null) return null;
                s = s.ChildNodes[numerPola];
                if (s == null) return null;

                Dictionary<string, string> retValS = new Dictionary<string, string>();
                for (int i = 0; i < s.Attributes.Count; i++)
                {
                    retValS.Add(s.Attributes[i].Name, s.Attributes[i].Value);
                }
                return retValS;
            }
            catch { return null; }
        }
        /// <summary>
        /// Name of the child at position numerPola, or null.
        /// </summary>
        internal string ReadeNameField(string section, int numerPola)
        {

            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
                if (s == null) return null;
                s = s.ChildNodes[numerPola];
                if (s == null) return null;
                return s.Name;
            }
            catch { return null; }
        }
        /// <summary>
        /// Returns the live node, so changes to it alter the document, unlike ZwrocNode, which
        /// returns a copy. Pole is joined into the path as text.
        /// </summary>
        internal XmlNode GetXmlNode(string section, object pole)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section + '/' + pole);
                if (s == null) return null;
                return s;
            }
            catch { return null; }
        }
        /// <summary>
        /// Emits one entry for every child, using "" when it has no value attribute, so indexes
        /// line up with the names from ReadeSection for the same section.
        /// </summary>
        internal List<string> ReadeSectionValues(string section)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            List<string> retSl = new List<string>();
            if (s == null) return retSl;

            foreach (XmlNode k in s.ChildNodes)
            {
                XmlAttributeCollection p = k.Attributes;
                String val = "";
                foreach (XmlAttribute a in p)
                {
                    if (a.Name == "value")
                        val = a.Value;
                }

                retSl.Add(val);
            }
            return retSl;
        }
        /// <summary>
        /// Missing attributes read as "".
        /// </summary>
        internal List<string> ReadeSectionValues(string section, string valueName)
        {
            return ReadeSectionValues(section, valueName, "");
        }
        /// <summary>
        /// An empty valueName falls back to "value"; each child without that attribute contributes
        /// defaultValue, keeping one entry per child.
        /// </summary>
        internal List<string> ReadeSectionValues(string section, string valueName, string defaultValue)
        {
            if (String.IsNullOrEmpty(valueName)) valueName = "value";
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            List<string> retSl = new List<string>();
            if (s == null) return retSl;

            foreach (XmlNode k in s.ChildNodes)
            {
                XmlAttributeCollection p = k.Attributes;
                String val = defaultValue;
                foreach (XmlAttribute a in p)
                {
                    if (a.Name == valueName)
                        val = a.Value;
                }

                retSl.Add(val);
            }
            return retSl;
        }

        /// <summary>
        /// A null or empty _sekcja lists the root's children; otherwise it lists the children of
        /// that path. Errors are swallowed and give an empty list.
        /// </summary>
        internal List<string> ReadAllSectionName(string _sekcja)
        {
            List<string> retSl = new  List<string>() ;
            XmlNode root = doc.DocumentElement;
            string sekcja = '/' + rootName;

            if (_sekcja != null && _sekcja.Length > 0)
                sekcja = sekcja + '/' + _sekcja;
            try
            {
                XmlNode s = root.SelectSingleNode(sekcja);
                if (s != null)
                    for (int i = 0; i < s.ChildNodes.Count; i++)
                        retSl.Add( s.ChildNodes[i].Name);
            }
            catch { }
            return retSl;
        }

        /// <summary>
        /// One inner list per child, holding its attribute values in document order without names.
        /// </summary>
        internal List<List<string>> ReadeSectionNamesAndAllValues(string section)
        {
            XmlNode s = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            List<List<string>> retSl = new List<List<string>>();
            if (s == null) return retSl;

            foreach (XmlNode k in s.ChildNodes)
            {
                XmlAttributeCollection p = k.Attributes;
                List<string> val = new List<string>();
                foreach (XmlAttribute a in p)
                {
                    val.Add(a.Value);
                }

                retSl.Add(val);
            }
            return retSl;
        }


        /// <summary>
        /// Uses pixel widths; the maximum width of 1 matters only in percent mode.
        /// </summary>
        internal TabelaNaglowek StworzTabelaNaglowek(string section)
        {
            return StworzTabelaNaglowek(section, false, 1);

        }
        /// <summary>
        /// Builds a header layout from the section. Its first child lists column definitions with
        /// width or percentwidth and visible; its second, optional child holds rows with an
        /// optional height, whose children are cells with hspan, vspan, verticalheader and
        /// fontsize. A cell's width is the sum of vspan consecutive visible column widths starting
        /// where the previous cell ended. A span running past the last visible column throws
        /// ArgumentOutOfRangeException. Returns null when the section is missing or empty.
        /// </summary>
        internal TabelaNaglowek StworzTabelaNaglowek(string section, bool procentowo, int max_szerokosc)
        {

            XmlNode root = doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section);
            if (root == null) return null;
            if (!root.HasChildNodes) return null;
            XmlNode columns = root.ChildNodes[0];
            List<int> szerokosci_kolumn = new List<int>();
            for (int i = 0; i < columns.ChildNodes.Count; i++)
            {
                XmlAttributeCollection attributy_column = columns.ChildNodes.Item(i).Attributes;
                int width = 0;
                bool visible = false;
                foreach (XmlAttribute attr in attributy_column)
                {
                    if (procentowo)
                    {
                        if (attr.Name == "percentwidth")
                        {
                            int retValue = 0;
                            int.TryParse(attr.Value, out retValue);
                            width = retValue;
                        }

                    }
                    else
                    {
                        if (attr.Name == "width")
                        {
                            int retValue = 0;
                            int.TryParse(attr.Value, out retValue);
                            width = retValue;
                        }
                    }
                    if (attr.Name == "visible")
                    {
                        bool retval = false;
                        bool.TryParse(attr.Value, out retval);
                        visible = retval;
                    }
                }
                // A column without visible="true" is left out entirely, so cell spans count only
                // visible columns.
                if (visible)
                    szerokosci_kolumn.Add(width);
            }
            TabelaNaglowek tb = new TabelaNaglowek();
            tb.szerokosci_kolumn = szerokosci_kolumn;

            // ChildNodes[1] is null when the section has only the column list, and the loop
            // condition then yields no rows.
            XmlNode header = root.ChildNodes[1];
            List<TabelaNaglowek.Wiersz> Lista_wierszy = new List<TabelaNaglowek.Wiersz>();
            for (int i = 0; header != null && i < header.ChildNodes.Count; i++)
            {
                TabelaNaglowek.Wiersz wiersz = new TabelaNaglowek.Wiersz();
                XmlNode xml_wiersz = header.ChildNodes.Item(i);
                foreach (XmlAttribute attr in xml_wiersz.Attributes)
                {
                    if (attr.Name == "height")
                    {
                        int retValue = 0;
                        int.TryParse(attr.Value, out retValue);
                        // A zero, negative or unparseable height leaves the row's own default
                        // height.
                        if (retValue > 0)
                            wiersz.Wysokosc_wiersza = retValue;
                    }
                }

                List<TabelaNaglowek.Wiersz.Kolumna> lista_kolumn = new List<TabelaNaglowek.Wiersz.Kolumna>();
                int offsetSzerokosciKolumn = 0;
                for (int j = 0; j < xml_wiersz.ChildNodes.Count; j++)
                {
                    TabelaNaglowek.Wiersz.Kolumna kolumna = new TabelaNaglowek.Wiersz.Kolumna();
                    XmlNode xml_kolumna = xml_wiersz.ChildNodes.Item(j);
                    kolumna.name = xml_kolumna.Name;
                    kolumna.pionowo = false;
                    foreach (XmlAttribute attr in xml_kolumna.Attributes)
                    {
                        if (attr.Name == "hspan")
                        {
                            int rv = 0;
                            int.TryParse(attr.Value, out rv);
                            kolumna.hspan = rv;
                        }
                        if (attr.Name == "vspan")
                        {
                            int rv = 0;
                            int.TryParse(attr.Value, out rv);
                            kolumna.vspan = rv;
                        }
                        if (attr.Name == "verticalheader")
                        {
                            bool retVal;
                            bool.TryParse(attr.Value, out retVal);
                            kolumna.pionowo = retVal;
                        }
                        if (attr.Name == "fontsize")
                        {
                            float retVal;
                            float.TryParse(attr.Value, out retVal);
                            kolumna.fontSize = retVal;
                        }
                    }
                    int kWidth = 0;
                    // With widths [80, 120, 60] and cells of vspan 2 then 1, the first cell sums
                    // columns 0 and 1 to 200 and the second takes column 2, 60.
                    for (int k = offsetSzerokosciKolumn; k < offsetSzerokosciKolumn + kolumna.vspan; k++)
                    {
                        if (procentowo)
                            kWidth += PrzeliczZProcentow(tb.szerokosci_kolumn[k], max_szerokosc);
                        else
                            kWidth += tb.szerokosci_kolumn[k];
                    }
                    offsetSzerokosciKolumn = offsetSzerokosciKolumn + kolumna.vspan;
                    kolumna.width = kWidth;
                    lista_kolumn.Add(kolumna);
                }
                wiersz.kolumny = lista_kolumn;
                Lista_wierszy.Add(wiersz);
            }
            // Percentages are converted and truncated column by column, so the last cell of each
            // row takes the difference between max_szerokosc and the row's Szerokosc_wiersza. A
            // row with no cells would index position -1 here and throw.
            if (procentowo)
                foreach (TabelaNaglowek.Wiersz p in Lista_wierszy)
                {
                    int d = max_szerokosc - p.Szerokosc_wiersza;
                    p.kolumny[p.kolumny.Count - 1].width = p.kolumny[p.kolumny.Count - 1].width + d;
                }

            tb.wiersze = Lista_wierszy;
            return tb;
        }
        /// <summary>
        /// Decimal division keeps the fraction before multiplying, where integer 33 / 100 would be
        /// 0. The cast then truncates: 33% of 250 is 82.5, giving 82.
        /// </summary>
        internal static int PrzeliczZProcentow(int procentowo, int szerokosc_max)
        {
            return (int)(decimal.Divide(procentowo, 100) * szerokosc_max);

        }

        /// <summary>
        /// Clone makes a deep copy, so edits to the result do not touch the document; a missing
        /// section throws NullReferenceException.
        /// </summary>
        internal XmlNode ZwrocNode(string section)
        {
            return doc.DocumentElement.SelectSingleNode('/' + rootName + '/' + section).Clone();
        }

        /// <summary>
        /// Walks the trimmed slash-separated path under the root, creating each missing element,
        /// then finds or creates child name and sets its value attribute. On an empty root,
        /// WriteString("A/B", "k", "v") yields &lt;Settings&gt;&lt;A&gt;&lt;B&gt;&lt;k
        /// value="v"/&gt;&lt;/B&gt;&lt;/A&gt;&lt;/Settings&gt;. The value is stored as given; the
        /// escape expansion happens only when reading. Errors are logged and rethrown.
        /// </summary>
        internal void WriteString(string section, string name, string value)
        {
            try
            {
                section = section.Trim();
                XmlNode root = doc.DocumentElement.SelectSingleNode('/' + rootName);
                string[] aa = section.Split('/');
                foreach (string s in aa)
                {
                    if (root.SelectSingleNode(s) != null)
                        root = root.SelectSingleNode(s);
                    else
                    {

                        root = root.AppendChild(doc.CreateElement(s));
                    }
                }
                XmlNode node = null;
                // If name is not a valid XPath the selection throws, and the element is created
                // directly instead.
                try { node = root.SelectSingleNode(name); }
                catch { node = root.AppendChild(doc.CreateElement(name)); }
                if (node == null)
                    node = root.AppendChild(doc.CreateElement(name));
                ((XmlElement)node).SetAttributeNode("value", "").Value = value;
            }
            catch (System.Exception e)
            {
                Logger.LogError(e);
                // Unlike Flush, write errors reach the caller after logging, with the original
                // stack kept.
                throw;
            }


        }
        /// <summary>
        /// Same path walk as WriteString, but it sets the attribute valueName and does not trim the
        /// section. Exceptions are neither logged nor caught.
        /// </summary>
        internal void WriteExString(string section, string name, string valueName, string value)
        {
            XmlNode root = doc.DocumentElement.SelectSingleNode('/' + rootName);
            string[] aa = section.Split('/');
            foreach (string s in aa)
            {
                if (root.SelectSingleNode(s) != null)
                    root = root.SelectSingleNode(s);
                else
                {

                    root = root.AppendChild(doc.CreateElement(s));
                }
            }
            XmlNode node = null;
            try { node = root.SelectSingleNode(name); }
            catch { node = root.AppendChild(doc.CreateElement(name)); }
            if (node == null)
                node = root.AppendChild(doc.CreateElement(name));
            ((XmlElement)node).SetAttributeNode(valueName, "").Value = value;
        }

        /// <summary>
        /// Keeps attributes from earlier writes.
        /// </summary>
        internal void WriteAllValues(string section, string name, List<string> lista)
        {
            WriteAllValues(section, name, lista, false);
        }
        /// <summary>
        /// Writes the list as value, value1, value2 and so on, creating the section and the child
        /// when missing. Without clearOldValues, attributes from a longer earlier list remain:
        /// after writing four values and then two, value2 and value3 are still there, and
        /// ReadAllValues returns all four.
        /// </summary>
        internal void WriteAllValues(string section, string name, List<string> lista, bool clearOldValues)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null)
            {
                CreateXMLSection(section);
                s = root.SelectSingleNode('/' + rootName + '/' + section);
            }
            if (s == null)
            {
                Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
                return;
            }

            XmlNode node = s.SelectSingleNode(name);
            if (node == null)
                node = s.AppendChild(doc.CreateElement(name));
            if (clearOldValues)
                node.Attributes.RemoveAll();

            int i = 0;
            foreach (string g in lista)
            {
                if (i == 0)
                    ((XmlElement)node).SetAttributeNode("value", "").Value = g;
                else
                    ((XmlElement)node).SetAttributeNode("value" + i, "").Value = g;
                i++;
            }
        }

        /// <summary>
        /// Writes to a child directly under the root, numbering from 1: value1, value2 and so on,
        /// with no plain "value" attribute. Without clearOldValues, attributes from a longer
        /// earlier list remain.
        /// </summary>
        internal void WriteAllValues(string name, List<string> lista, bool clearOldValues)
        {

            XmlNode root = doc.DocumentElement;
            XmlNode s = root.SelectSingleNode("/" + rootName);
            if (s == null)
                s = root.SelectSingleNode('/' + rootName);
            if (s == null)
            {
                Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
                return;
            }

            XmlNode node = s.SelectSingleNode(name);
            if (node == null)
                node = s.AppendChild(doc.CreateElement(name));
            int i = 1;
            if (clearOldValues)
                node.Attributes.RemoveAll();

            foreach (string g in lista)
            {
                ((XmlElement)node).SetAttributeNode("value" + i, "").Value = g;
                i++;
            }
        }

        /// <summary>
        /// Creates the section path under the root element.
        /// </summary>
        internal int CreateXMLSection(string section)
        {
            return CreateXMLSection("/" + rootName, section);
        }

        /// <summary>
        /// Strips leading and trailing slashes, creates the first segment under rootSection if it
        /// is missing, then recurses on the rest. For ("/Settings", "A/B/C") it ensures A, then B
        /// under /Settings/A, then C under /Settings/A/B. Returns -2 when the first segment is
        /// empty, -1 when the lookup fails, and otherwise 0.
        /// </summary>
        internal int CreateXMLSection(string rootSection, string section)
        {
            XmlNode z = null;
            XmlNode root = null;

            section = section.Trim('/');
            string[] secs = section.Split('/');
            if (secs[0] == null || secs[0] == "")
                return -2;

            // rootSection is an absolute path; if it matches nothing, root is null and the next
            // call throws into the catch, which returns -1.
            root = doc.SelectSingleNode(rootSection);
            try
            { z = root.SelectSingleNode(rootSection + "/" + secs[0]); }
            catch (System.Exception e)
            {
                Logger.LogError("CreateXMLSection failed: SelectSingleNode(/" + rootName + "/" + secs[0] + "\n" + e.ToString());
                return -1;
            }
            if (z == null)
                z = root.AppendChild(doc.CreateElement(secs[0]));
            if (secs.Length > 1)
            {
                string newRootSection = rootSection + "/" + secs[0];
                // Drops the first segment and its slash. With "A//B" this leaves "/B", which the
                // next call trims to "B", so empty inner segments collapse.
                string newSection = section.Substring(secs[0].Length + 1);
                CreateXMLSection(newRootSection, newSection); // rekurencja
            }
            return 0;
        }
	}
}
