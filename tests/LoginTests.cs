/*
 * Drives the login dialog the way a user does and checks what a login shows on failure and writes
 * into the application's settings. LogIn fills the two text boxes, clicks OK and returns the
 * still-open form, so tests can read its error label and DialogResult. The first test points the
 * settings at a port where no server answers and restores both connection strings in finally,
 * because the refused login still rewrites them with the user and password. ServerLoginTests share
 * the "Database" collection fixture, and the wrong-password test logs the admin in again
 * afterwards so later tests in that collection find a working login.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Properties;
using GarlaTo.Util.Login;
using Xunit;

namespace GarlaTo.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Types the login into the dialog and presses its button, as a user does.
        /// </summary>
        internal static LoginForm LogIn(string user, string password)
        {
            LoginForm form = new LoginForm();
            // Show comes first because Button.PerformClick only raises Click when the button can
            // be selected, which needs a visible form.
            form.Show();
            form.textBoxUser.Text = user;
            form.textBoxPassword.Text = password;
            // The OK handler runs synchronously inside PerformClick, so the label, DialogResult
            // and settings are final when LogIn returns.
            form.buttonOk.PerformClick();
            return form;
        }

        [Fact]
        public void RefusedLoginIsShownAndAskedAgain()
        {
            Settings settings = Settings.Default;
            // Both strings are kept because the settings object is process-wide and the login
            // below overwrites them for every later test.
            string saved = settings.DIAptekaConnectionString, savedValmeTor = settings.ValmeTorConnectionString;
            // Nothing listens on port 1: the server does not answer.
            settings["DIAptekaConnectionString"] = "Data Source=127.0.0.1,1;Initial Catalog=ValmeTor;Connect Timeout=3";
            try
            {
                using (LoginForm form = LogIn("kassir", "secret"))
                {
                    string expected;
                    // Check repeats the connection attempt with the rewritten settings and returns
                    // the driver's message, which the dialog is expected to show.
                    Assert.False(CheckLogin.Check(out expected));
                    // The driver's message lists each connect attempt, so only its first line is stable.
                    Assert.Equal(expected.Split('\n')[0], form.labelError.Text.Split('\n')[0]);
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.True(form.Visible);
                    // Connect Timeout=3 from the setting is gone and User and Password are
                    // appended, so the login rebuilds the string from Data Source and Initial
                    // Catalog only.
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

        [Fact]
        public void APasswordWithASemicolonStaysWholeInTheConnectionString()
        {
            // If the semicolon were written unquoted, parsing would end the password at "se" and
            // read "cret" as a new key, so it must come back as one value.
            string built = RegonfigureConnectionString.Reconfire("Data Source=127.0.0.1,1433;Initial Catalog=ValmeTor", "kassir", "se;cret");
            Assert.Equal("se;cret", new SqlConnectionStringBuilder(built).Password);
        }
    }

    /// <summary>
    /// Tests of one xUnit collection never run in parallel and share one DatabaseFixture, which
    /// this class needs because a login changes the process-wide settings.
    /// </summary>
    [Collection("Database")]
    public class ServerLoginTests
    {
        /// <summary>
        /// The fixture starts the server; these tests log in themselves.
        /// </summary>
        public ServerLoginTests(DatabaseFixture database)
        {
        }

        [Fact]
        public void RightPasswordIsAccepted()
        {
            using (LoginForm form = LoginTests.LogIn(DatabaseFixture.Admin, DatabaseFixture.AdminPassword))
            {
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // A successful login leaves the error label empty, not null.
                Assert.Equal("", form.labelError.Text);
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheServersMessage()
        {
            try
            {
                using (LoginForm form = LoginTests.LogIn(DatabaseFixture.Admin, "wrong"))
                {
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.Equal("Login failed for user 'admin'.", form.labelError.Text.Split('\n')[0]);
                }
            }
            finally
            {
                // The refused login left the wrong password in the settings, so the admin logs in
                // again for the tests that follow.
                DatabaseFixture.LogIn(DatabaseFixture.Admin, DatabaseFixture.AdminPassword);
            }
        }
    }
}
