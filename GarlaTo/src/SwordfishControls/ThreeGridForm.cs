using System;
using System.Windows.Forms;
using System.Xml;
using GarlaTo.Util;

namespace GarlaTo.SwordfishControls
{
    /// <summary>
    /// Base of the forms that keep their own settings between sessions: LoadParams reads them
    /// when the form loads, SaveParams writes them when it has closed, each in the form's node
    /// of the settings file (XmlIniFile).
    /// </summary>
    public class ThreeGridForm : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            LoadParams();
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            SaveParams();
        }

        protected virtual void LoadParams()
        {
        }

        protected virtual void SaveParams()
        {
        }

        /// <summary>
        /// The form's node of the settings file, named after the form's class; null when there
        /// is none.
        /// </summary>
        protected XmlNode FormNode()
        {
            return FormNode(false);
        }

        /// <summary>
        /// The form's node; made when create is set and there is none.
        /// </summary>
        protected XmlNode FormNode(bool create)
        {
            XmlElement root = XmlIniFile.Document.DocumentElement;
            XmlNode node = root.SelectSingleNode(GetType().Name);
            if (node == null && create)
                node = root.AppendChild(root.OwnerDocument.CreateElement(GetType().Name));
            return node;
        }
    }
}
