using System;
using System.Windows.Forms;
using GarlaTo.Properties;

namespace GarlaTo.Util.Login
{
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        public string User
        {
            get { return textBoxUser.Text; }
        }

        /// <summary>
        /// Puts the typed login into both connection strings and checks it on the server. A
        /// refusal is shown on the form, which stays open for another try.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            Settings settings = Settings.Default;
            settings["DIAptekaConnectionString"] = RegonfigureConnectionString.Reconfire(
                settings.DIAptekaConnectionString, textBoxUser.Text, textBoxPassword.Text);
            settings["ValmeTorConnectionString"] = RegonfigureConnectionString.Reconfire(
                settings.ValmeTorConnectionString, textBoxUser.Text, textBoxPassword.Text);
            string result;
            Cursor = Cursors.WaitCursor;
            bool ok = CheckLogin.Check(out result);
            Cursor = Cursors.Default;
            if (ok)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            labelError.Text = result;
            textBoxPassword.SelectAll();
            textBoxPassword.Focus();
        }
    }
}
