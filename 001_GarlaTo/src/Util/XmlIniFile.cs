using System;
using System.IO;
using System.Xml;

namespace GarlaTo.Util
{
    /// <summary>
    /// The program's local settings document, GarlaTo.xml in the program's folder (for example
    /// the suppliers' waybill folders of Setting.GetWaybillsPath). Null while the file does not
    /// exist.
    /// </summary>
    public static class XmlIniFile
    {
        public static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarlaTo.xml");

        private static XmlDocument document;

        public static XmlDocument Document
        {
            get
            {
                if (document == null && System.IO.File.Exists(FileName))
                {
                    document = new XmlDocument();
                    document.Load(FileName);
                }
                return document;
            }
        }

        /// <summary>
        /// Writes the document to the file; it is the document Document gives from then on.
        /// </summary>
        public static void Save(XmlDocument doc)
        {
            doc.Save(FileName);
            document = doc;
        }
    }
}
