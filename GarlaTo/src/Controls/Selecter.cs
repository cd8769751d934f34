using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarlaTo.Controls
{
    /// <summary>
    /// A chosen value shown by its text, with a "..." button whose click the owner answers by
    /// letting the user choose (MySelectButtonClick) and setting SelectedValue and SelectedText.
    /// </summary>
    public partial class Selecter : UserControl
    {
        public event EventHandler MySelectButtonClick;

        public Selecter()
        {
            InitializeComponent();
        }

        [DefaultValue(null)]
        public object SelectedValue { get; set; }

        public string SelectedText
        {
            get { return txbText.Text; }
            set { txbText.Text = value; }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (MySelectButtonClick != null)
                MySelectButtonClick(this, e);
        }
    }
}
