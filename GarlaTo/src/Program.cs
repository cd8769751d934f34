using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GarlaTo.Util.Login;

[assembly: InternalsVisibleTo("GarlaTo.Tests")]

namespace GarlaTo
{
    static class Program
    {
        /// <summary>
        /// Asks for the login until the server accepts it, then opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (LoginForm login = new LoginForm())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
                FirstForm.Login = login.User;
            }
            Application.Run(new FirstForm());
        }
    }
}
