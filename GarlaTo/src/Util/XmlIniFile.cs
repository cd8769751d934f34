/*
 * Caches one XmlDocument in a static field and reads and writes typed values as child elements of
 * a caller-supplied node. A getter returns the given default when the element is missing. A putter
 * creates the element when needed and saves the owning document at once. Numbers are written and
 * parsed in the invariant culture, so the file reads back the same under any regional settings.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace GarlaTo.Util
{
    /// <summary>
    /// The user's settings file: an XML document in the folder VALMETOR of the user's
    /// application data, read at first use; a value is an element under a node, and every Put
    /// writes the file.
    /// </summary>
    public static class XmlIniFile
    {
        /// <summary>
        /// Null until the first read of Document or the first call to Save.
        /// </summary>
        private static XmlDocument document;

        private static string FileName
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData), "VALMETOR"), "GarlaTo.xml");
            }
        }

        public static XmlDocument Document
        {
            get
            {
                if (document == null)
                {
                    document = new XmlDocument();
                    // When the file is missing, the document starts as a bare root element and
                    // nothing is written until a Put or Save.
                    if (System.IO.File.Exists(FileName))
                        document.Load(FileName);
                    else
                        document.AppendChild(document.CreateElement("root"));
                }
                return document;
            }
        }

        /// <summary>
        /// Writes the document to the file; it is the document Document gives from then on.
        /// </summary>
        public static void Save(XmlDocument doc)
        {
            // The folder may not exist yet on the first save, so it is created first.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            doc.Save(FileName);
            document = doc;
        }

        public static int GetInt(XmlNode node, string name, int defaultValue)
        {
            string text = Get(node, name);
            // A present element whose text is not an integer, including an empty one, throws
            // FormatException instead of returning the default.
            return text == null ? defaultValue : int.Parse(text, CultureInfo.InvariantCulture);
        }

        public static void PutInt(XmlNode node, string name, int value)
        {
            Put(node, name, value.ToString(CultureInfo.InvariantCulture));
        }

        public static bool GetBool(XmlNode node, string name, bool defaultValue)
        {
            string text = Get(node, name);
            // bool.Parse accepts "True" and "False" in any case, which covers what PutBool writes.
            return text == null ? defaultValue : bool.Parse(text);
        }

        public static void PutBool(XmlNode node, string name, bool value)
        {
            Put(node, name, value.ToString());
        }

        public static float GetSingle(XmlNode node, string name, float defaultValue)
        {
            string text = Get(node, name);
            return text == null ? defaultValue : float.Parse(text, CultureInfo.InvariantCulture);
        }

        public static void PutSingle(XmlNode node, string name, float value)
        {
            // The "R" round-trip format keeps every bit of the float, so GetSingle returns the
            // same value.
            Put(node, name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        private static string Get(XmlNode node, string name)
        {
            // name is an XPath expression evaluated relative to node, and only the first match is
            // used.
            XmlNode value = node.SelectSingleNode(name);
            return value == null ? null : value.InnerText;
        }

        private static void Put(XmlNode node, string name, string text)
        {
            // The first matching element is reused; otherwise a new one is appended under node.
            XmlNode value = node.SelectSingleNode(name) ??
                node.AppendChild(node.OwnerDocument.CreateElement(name));
            value.InnerText = text;
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            // The document that owns node is the one saved to the file.
            node.OwnerDocument.Save(FileName);
        }
    }
}
