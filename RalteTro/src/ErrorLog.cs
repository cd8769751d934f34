/*
 * Shows an error text to the user in a modal message box.
 */
using System.Windows.Forms;

namespace RalteTro
{
    public class ErrorLog
    {
        public static void Log(string error)
        {
            MessageBox.Show(error, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
