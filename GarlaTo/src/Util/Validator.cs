/*
 * Checks a WinForms text box for an integer, decimal or double value. On the first failed check,
 * each method shows a modal error box, moves focus to the text box and returns false. An empty or
 * null custom message is replaced by a default one.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GarlaTo.Util
{
    public class Validator
    {
        /// <summary>
        /// Accepts only digits with an optional dot and fraction, so signs, exponents, spaces and
        /// group separators fail, for example "-1" or "1e5".
        /// </summary>
        static Regex reg = new Regex(@"^\d+(\.\d+)?$", RegexOptions.IgnoreCase);
        static NumberStyles ns = NumberStyles.Number;
        static CultureInfo ci = CultureInfo.InvariantCulture;

        public static bool Int32Validation(TextBox tb, string errorMesage)
        {
            int dec;
            string mes = errorMesage;
            if (string.IsNullOrEmpty(mes))
                mes = "Введите целое число";
            if (string.IsNullOrEmpty(tb.Text))
            {
                ShowError(mes);
                tb.Focus();
                return false;
            }
            // Unlike the decimal and double checks, there is no regex here; TryParse uses the
            // current culture and rejects values outside the Int32 range, such as 3000000000.
            if (!Int32.TryParse(tb.Text, out dec))
            {
                ShowError(mes);
                tb.Focus();
                return false;
            }
            return true;
        }

        public static bool DecimalValidation(TextBox tb, string errorMesage)
        {
            decimal dec;
            string mes = errorMesage;
            if (string.IsNullOrEmpty(mes))
                mes = "Введите действительное число";
            if (string.IsNullOrEmpty(tb.Text))
            {
                ShowError(mes);
                tb.Focus();
                return false;
            }
            // Commas become dots only for the regex test; the TryParse below still reads the
            // original text with the invariant culture.
            string intText = tb.Text.Replace(',', '.');
            if (!reg.IsMatch(intText))
            {
                ShowError(mes);
                tb.Focus();
                return false;
            }
            if (!decimal.TryParse(tb.Text, ns, ci, out dec))
            {
                ShowError(mes);
                tb.Focus();
                return false;
            }
            return true;
        }

        public static bool DoubleValidation(TextBox tb, string errorMesage)
        {
            double dec;
            string mes = errorMesage;
            if (string.IsNullOrEmpty(mes))
                mes = "Введите вещественное число";
            if (string.IsNullOrEmpty(tb.Text))
            {
                ShowError(mes);
                tb.Focus();
                return false;
            }
            string intText = tb.Text.Replace(',', '.');
            if (!reg.IsMatch(intText))
            {
                ShowError(mes);
                tb.Focus();
                return false;
            }
            // Same two-stage check as DecimalValidation, parsing to double instead.
            if (!double.TryParse(tb.Text, ns, ci, out dec))
            {
                ShowError(mes);
                tb.Focus();
                return false;
            }
            return true;
        }

        private static void ShowError(string errorText)
        {
            MessageBox.Show(errorText, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

    }
}
