/*
 * Reads and writes application settings kept in two places. Waybill folders and types per seller
 * are stored through XmlIniFile. Cash passwords per department are stored as an XML profile in the
 * FirmSettings database table. The waybill methods look up or create sellers/item elements keyed
 * by seller name. The cash password methods keep a root/departments/department/cashPassport
 * element per department and store only a hash produced by GetHash. GetNode and CreateDoc supply
 * missing elements, and the app.config flags are exposed as FirmName and IsOffice.
 */
using System;
using System.Configuration;
using System.Xml;
using GarlaTo.Properties;
using FirmSettingsDataTable = GarlaTo.DataSets.Settings.FirmSettingsDataTable;
using FirmSettingsRow = GarlaTo.DataSets.Settings.FirmSettingsRow;
using GarlaTo.DataSets.SettingsTableAdapters;
using System.Text;
using System.Security.Cryptography;

namespace GarlaTo.Util
{
    public class Setting
    {
        public const String FOLDER = "VALMETOR";


        /// <summary>
        /// Получить документ настроек
        /// </summary>
        /// <returns></returns>
        public static XmlDocument GetSettingDocument()
        {
            return XmlIniFile.Document;
        }

        /// <summary>
        /// Сохранить документ
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static int SetSettingDocument(XmlDocument doc)
        {
            XmlIniFile.Save(doc);
            return 0;
        }

        /// <summary>
        /// Returns the waybill folder text for a seller, or null when there is no document, no
        /// matching item, or no waybillPath child.
        /// </summary>
        public static String GetWaybillsPath(String seller)
        {
            // The seller goes inside a double-quoted XPath literal, so its double quotes become
            // single quotes. Example: Firm "A" is looked up as Firm 'A'. SetWaybillsPath stores
            // ids in the same replaced form.
            String seller2 = seller.Replace("\"", "'");
            XmlDocument doc = GetSettingDocument();
            if (doc == null) return null;
            XmlNode root = doc.DocumentElement;
            XmlNode settingNode = root.SelectSingleNode("sellers/item[@id=\"" + seller2 + "\"]");
            if (settingNode == null) return null;
            settingNode = settingNode.SelectSingleNode("waybillPath");
            if (settingNode == null) return null;

            return settingNode.InnerText;
        }





        /// <summary>
        /// Returns NkldType.EMPTY when the seller or its type attribute is missing. A type value
        /// that is not an NkldType name makes Enum.Parse throw.
        /// </summary>
        public static NkldType GetWaybillsNkldType(String seller)
        {
            String seller2 = seller.Replace("\"", "'");
            XmlDocument doc = GetSettingDocument();
            if (doc == null) return NkldType.EMPTY;
            XmlNode root = doc.DocumentElement;
            XmlNode settingNode = root.SelectSingleNode("sellers/item[@id=\"" + seller2 + "\"]");
            if (settingNode == null) return NkldType.EMPTY;

            XmlAttribute attr = settingNode.Attributes["type"];
            if (attr == null) return NkldType.EMPTY;

            NkldType type = (NkldType)Enum.Parse(typeof(NkldType), attr.Value);

            return type;
        }

        /// <summary>
        /// Creates or updates the seller's item with the given type and waybill path, then saves
        /// the whole settings document. It always returns true.
        /// </summary>
        public static Boolean SetWaybillsPath(String seller, String sPath, NkldType nType)
        {
            String seller2 = seller.Replace("\"", "'");
            XmlDocument doc = GetSettingDocument();
            if (doc == null)
            {
                doc = new XmlDocument();
            }

            // Creates the root and sellers elements if they are missing, so the first save works
            // even on a new document.
            XmlNode root = GetNode("root/sellers", doc);

            XmlNode node = root.SelectSingleNode("item[@id=\"" + seller2 + "\"]");
            if (node == null)
            {
                node = root.OwnerDocument.CreateElement("item");
                XmlAttribute attr = root.OwnerDocument.CreateAttribute("id");
                attr.Value = seller2;
                node.Attributes.Append(attr);

                XmlAttribute attr2 = root.OwnerDocument.CreateAttribute("type");
                attr2.Value = nType.ToString();
                node.Attributes.Append(attr2);


                root.AppendChild(node);
            }
            else
            {
                // Appending an attribute whose name already exists replaces the old one. Appending
                // a node that is already a child moves it to the end of the sellers list.
                XmlAttribute attr2 = root.OwnerDocument.CreateAttribute("type");
                attr2.Value = nType.ToString();
                node.Attributes.Append(attr2);

                root.AppendChild(node);
            }

            XmlNode pathNode = node.SelectSingleNode("waybillPath");
            if (pathNode == null)
            {
                pathNode = node.OwnerDocument.CreateElement("waybillPath");
                node.AppendChild(pathNode);
            }

            pathNode.InnerText = sPath;

            SetSettingDocument(doc);
            return true;
        }

        /// <summary>
        /// Walks xPath one segment at a time from node and creates each missing element. Example:
        /// "root/sellers" on an empty document creates root, then sellers inside it. Each segment
        /// is also used as an element name, so segments must be plain names without predicates.
        /// </summary>
        public static XmlNode GetNode(String xPath, XmlNode node)
        {
            String[] tPath = xPath.Split('/');
            if (tPath.Length < 1) throw new DIException("Неверный путь. Невозможно вернуть XMLNode");

            XmlNode tNode = node;
            XmlDocument doc;
            // An XmlDocument has no OwnerDocument, so the document itself is used to create new
            // elements.
            if (node is XmlDocument)
            {
                doc = node as XmlDocument;
            }
            else
            {
                doc = node.OwnerDocument;
            }

            foreach (string s in tPath)
            {
                XmlNode tTempNode = tNode.SelectSingleNode(s);
                if (tTempNode == null)
                {
                    tTempNode = doc.CreateElement(s);
                    tNode.AppendChild(tTempNode);
                }
                tNode = tTempNode;
            }
            return tNode;

        }

        /// <summary>
        /// Returns the NameAptek app setting, or an empty string if it is missing or cannot be
        /// read.
        /// </summary>
        public static String FirmName
        {
            get
            {
                try
                {
                    string firm = ConfigurationManager.AppSettings["NameAptek"];
                    if (String.IsNullOrEmpty(firm)) return string.Empty;
                    return firm;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// True only when the IsOffice app setting is exactly "1".
        /// </summary>
        public static bool IsOffice
        {
            get 
            {
                try
                {
                    string firm = ConfigurationManager.AppSettings["IsOffice"];
                    if (String.IsNullOrEmpty(firm)) return false;
                    if (firm == "1") return true;
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Cached FirmSettings table. It is loaded on the first read and replaced by every write.
        /// </summary>
        static FirmSettingsDataTable firmSetting = null;

        /// <summary>
        /// Only the first row of FirmSettings is used, so the table must contain at least one row.
        /// Reading returns a new XmlDocument parsed from its Profile, or null when Profile is NULL.
        /// Changes to that document must be written back through the setter.
        /// </summary>
        public static XmlDocument FirmSetting
        {
            get
            {
                XmlDocument doc = null;
                if (firmSetting == null)
                {
                    FirmSettingsTableAdapter ta = new FirmSettingsTableAdapter();
                    firmSetting = ta.GetData();
                }
                FirmSettingsRow r = firmSetting.Rows[0] as FirmSettingsRow;
                if (r.IsProfileNull()) return doc;

                string xmlSt = r.Profile;
                                
                doc = new XmlDocument();
                doc.LoadXml(xmlSt);
                return doc;
            }
            set
            {
                // The table is reloaded before the update, so the saved row is current. The
                // reloaded table stays cached, so the next read sees the new profile.
                firmSetting = null;
                XmlDocument doc = null;
                FirmSettingsTableAdapter ta = new FirmSettingsTableAdapter();
                firmSetting = ta.GetData();
                FirmSettingsRow r = firmSetting.Rows[0] as FirmSettingsRow;
                r.Profile = value.OuterXml;
                r.MD = DateTime.Now;
                r.MW = FirstForm.Login;
                ta.Update(firmSetting);
            }
        }
        
        /// <summary>
        /// Returns the stored cashPassport text for a department, or an empty string when there is
        /// no profile or no such department. The text is a hash, so callers compare it with GetHash
        /// applied to the entered password.
        /// </summary>
        public static String GetCashPassword(int deptId)
        {
            String xPath = @"root/departments/department[@id={0}]";

            XmlDocument doc = Setting.FirmSetting;
            if (doc == null) return String.Empty;
            String xPathNew = String.Format(xPath, deptId);
            XmlNode node = doc.SelectSingleNode(xPathNew);
            if (node == null) return String.Empty;
            node = node.SelectSingleNode("cashPassport");
            String res = node.InnerText;
            return res;
            
        }

        /// <summary>
        /// Stores only the hash of the password. When no profile exists yet, it starts from the
        /// skeleton built by CreateDoc.
        /// </summary>
        public static void SetCashPassword(int deptId, String password)
        {
            String xPath = @"root/departments/department[@id={0}]";

            XmlDocument doc = Setting.FirmSetting;
            if (doc == null) 
            {
                doc = CreateDoc();
            }
            XmlNode node = AddOrGetDepartment(doc, deptId);
            node.InnerText = GetHash(password); 
            FirmSetting = doc;
        }

        /// <summary>
        /// Если в документе нет родительского тега, то создать его
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static XmlDocument CreateDoc()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = 
                doc.CreateXmlDeclaration("1.0", "utf-8","");
            doc.AppendChild(xmldecl);

            XmlElement xmlRoot = doc.CreateElement("root");
            doc.AppendChild(xmlRoot);
            XmlElement xmlDepartments = doc.CreateElement("departments");
            xmlRoot.AppendChild(xmlDepartments);
            return doc;

        }

        /// <summary>
        /// Returns the cashPassport element for the department, not the department element itself.
        /// If the department is missing, it is created with its id attribute and an empty
        /// cashPassport element under root/departments, which must already exist.
        /// </summary>
        public static XmlNode AddOrGetDepartment(XmlDocument doc, int deptId)
        {
            String xPath = @"root/departments/department[@id={0}]";
            String xPathDept = String.Format(xPath, deptId);
            XmlNode toRet = doc.SelectSingleNode(xPathDept);
            if (toRet != null)
            {
                toRet = toRet.SelectSingleNode("cashPassport");
                return toRet;
            }
            toRet =  doc.SelectSingleNode("root/departments");
            XmlElement xmlDepts = doc.CreateElement("department");
            toRet.AppendChild(xmlDepts);
            XmlAttribute attr = doc.CreateAttribute("id");
            attr.Value = deptId.ToString();
            xmlDepts.Attributes.Append(attr);

            XmlElement xmlDept = doc.CreateElement("cashPassport");
            xmlDepts.AppendChild(xmlDept);
            return xmlDept;
        }

        /// <summary>
        /// Hashes today's date, formatted with the current culture's short date pattern, plus a
        /// fixed string and the input. The text is encoded as UTF-16 and hashed with SHA-512, and
        /// the 64-byte result is returned as 88 Base64 characters. A stored value matches a new
        /// hash only if both are made on the same day under the same date format.
        /// </summary>
        public static String GetHash(String str)
        {
            String dt = DateTime.Today.ToString("d");
            String st = "SALT_PLACEHOLDER";
            String password = dt + st + str;
            var sha512 = new SHA512Managed();
            Encoding enc = Encoding.Unicode;
            byte[] byPass = enc.GetBytes(password);
            byte[] hashBytes = sha512.ComputeHash(byPass);
            String hashPass = System.Convert.ToBase64String(hashBytes);
            return hashPass;
        }

       
    }
}
