using System.Windows.Forms;
using GarlaTo.Properties;
using GarlaTo.Util.Login;
using Xunit;

namespace GarlaTo.Tests
{
    public class LoginTests
    {
        [Fact]
        public void RefusedLoginIsShownAndAskedAgain()
        {
            Settings settings = Settings.Default;
            string saved = settings.DIAptekaConnectionString, savedValmeTor = settings.ValmeTorConnectionString;
            // Nothing listens on port 1: the server does not answer.
            settings["DIAptekaConnectionString"] = "Data Source=127.0.0.1,1;Initial Catalog=ValmeTor;Connect Timeout=3";
            try
            {
                using (LoginForm form = new LoginForm())
                {
                    form.Show();
                    form.textBoxUser.Text = "kassir";
                    form.textBoxPassword.Text = "secret";
                    form.buttonOk.PerformClick();

                    string expected;
                    Assert.False(CheckLogin.Check(out expected));
                    // The driver's message lists each connect attempt, so only its first line is stable.
                    Assert.Equal(expected.Split('\n')[0], form.labelError.Text.Split('\n')[0]);
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.True(form.Visible);
                    Assert.Equal("Data Source=127.0.0.1,1;Initial Catalog=ValmeTor;User=kassir;Password=secret",
                        settings.DIAptekaConnectionString);
                    Assert.Contains("User=kassir;Password=secret", settings.ValmeTorConnectionString);
                }
            }
            finally
            {
                settings["DIAptekaConnectionString"] = saved;
                settings["ValmeTorConnectionString"] = savedValmeTor;
            }
        }
    }
}
