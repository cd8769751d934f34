/*
 * Builds the list of payment types as integer codes with descriptions. The list starts with a
 * fixed entry with code 1, followed by the payment elements read from TypePayments.xml in the
 * current directory. The list is built once and kept in a static field, so every instance sees the
 * same list for the rest of the process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace GarlaTo.Util.Payments
{
    public class Common
    {
        const string _fileName = "/TypePayments.xml";
        /// <summary>
        /// Returns the full path of TypePayments.xml in the current working directory, or an empty
        /// string if the file does not exist there.
        /// </summary>
        public string FilePath
        {
            get
            {
                string currDir = Directory.GetCurrentDirectory();
                // _fileName begins with "/", so plain concatenation produces a separator between
                // the directory and the file name.
                string combinePath = currDir + _fileName;
                if (System.IO.File.Exists(combinePath)) return combinePath;
                return String.Empty;
            }
        }
        
        XmlDocument _doc = new XmlDocument();

        public Common()
        {
        }

        /// <summary>
        /// Fills this instance's _doc. A missing file leaves the document empty. A load error only
        /// shows a message.
        /// </summary>
        private void Load()
        {
            try
            {
                if (String.IsNullOrEmpty(FilePath)) return;
                _doc.Load(FilePath);
            }
            catch (Exception)
            {
                MessageBox.Show("Не удалось загрузить конфигурационный файл скидок");
            }
        }

        /// <summary>
        /// The cache is static while _doc is per instance, so the file is parsed only by whichever
        /// instance first reads Payments.
        /// </summary>
        static List<KeyValuePair<int, string>> _payments = null;
        public List<KeyValuePair<int, string>> Payments
        {
            get
            {
                if (_payments != null) return _payments;
                _payments = new List<KeyValuePair<int, string>>(); 
                _payments.Add(new KeyValuePair<int, string>(1, "Наличными"));
                Load();
                // With an empty document, SelectNodes finds nothing and the list holds only the
                // fixed entry. Codes are not checked for duplicates, so a file entry with value 1
                // adds a second item with code 1.
                foreach (System.Xml.XmlNode xn in _doc.SelectNodes("root/payment"))
                {
                    // Each payment element needs both a description and a value attribute. A
                    // missing attribute throws a NullReferenceException.
                    string s = xn.Attributes["description"].Value;
                    string sV = xn.Attributes["value"].Value;
                    int val;
                    if (!int.TryParse(sV, out val))
                    {
                        throw new DIException("Не возможно конвертировать скидку в целое число, исправьте конфигурационный файл");
                    }
                    _payments.Add(new KeyValuePair<int, string>(val, s));
                }
                return _payments;
            }
        }
    }
}
