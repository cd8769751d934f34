/*
 * Prints product labels carrying the current date, product text, price and barcode by one of two
 * printer paths. PrintBarKode draws the label through the LabelPrint image object and sends it to
 * a numbered port. ZebraPrintBarcode fills a text template from Template.txt in the working
 * directory and writes it raw to a device path read from the LPT app setting. The Zebra path takes
 * its text encoding from the settings object returned by Setting2.GetSetting.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using LabelPrint;

namespace GarlaTo.Util
{
    public class StrihWapper
    {
        /// <summary>
        /// Rejects any barcode that is not exactly 12 characters long before any drawing starts;
        /// count and port go straight to EZPrintLabel.
        /// </summary>
        public static void PrintBarKode(int with, int heith, int count, int port, string text, string price, string font, string barCode )
        {
            if( barCode.Length != 12 )
                throw new DIException("Неверный штрихкод");

            LabelImageClass objLabel = new LabelImageClass();
            string date = DateTime.Now.ToString("d");
            objLabel.BeginLabel(with, heith);
            objLabel.DrawText(1, 0, 30, 20, date, font, 10, null, 204, 0, 3, 1, 0, 1);
            objLabel.DrawText(1, 2, 30, 20, text, font, 10, null, 204, 0, 3, 1, 0, 1);
            objLabel.DrawText(1, 6, 30, 20, price, font, 16, "BOLD", 204, 0, 3, 1, 0, 1);
            objLabel.DrawBarcode(1, 9, 30, 17, 0, 2, barCode, 1, 1, font, 10, null, 204);
            objLabel.EZPrintLabel(count, "PORT", port);
        }

        public static void ZebraPrintBarcode(int count, string text, string price, string barCode)
        {
            // Splits the upper-cased text into two lines of up to 23 characters each, measured
            // after every double quote becomes two apostrophes; for example, 30 characters give 23
            // plus 7, and anything past 46 is dropped.
            int lenghtString = 23;
            string line1 = text.ToUpper();
            line1 = line1.Replace("\"", "''");
            int length = line1.Length;
            string line2 = string.Empty;
            string line = string.Empty;
            int ostatok;
            if (length <= lenghtString)
                line = line1;
            else if (length <= 2*lenghtString)
            {
                line = line1.Substring(0, lenghtString);
                ostatok = length - lenghtString;
                if (ostatok > lenghtString)
                    line2 = line1.Substring(lenghtString, lenghtString);
                else
                    line2 = line1.Substring(lenghtString, ostatok);
            }
            else if(length>2*lenghtString)
            {
                line = line1.Substring(0, lenghtString);
                line2 = line1.Substring(lenghtString, lenghtString);
            }



            DriverLib.Device zebraDevice = DriverLib.Device.FromPath(LPT, "test");
            zebraDevice.Open();

            SettingFile set = Util.Setting2.GetSetting();

            // The encoding name comes from the settings and is cp866 unless changed from the
            // SettingFile default.
            Encoding encoding = Encoding.GetEncoding(set.ZebraEncoding);

            StreamWriter sw = new StreamWriter(zebraDevice.Stream, encoding);
            string date = DateTime.Now.ToString("d");
            // Template placeholders {0} to {5} receive the date, first line, second line, price,
            // barcode and count, in that order.
            string command = string.Format(Template, date, line, line2, price, barCode, count);
            sw.Write(command);
            sw.Close();
            zebraDevice.Stream.Dispose();
            zebraDevice.Close();
        }

        private static string LPT
        {
            get
            {
                String lpt = System.Configuration.ConfigurationManager.AppSettings["LPT"];
                // An absent or empty LPT setting falls back to LPT1.
                if (string.IsNullOrEmpty(lpt)) return "LPT1";
                return lpt;
            }
        }

        private static string FileTemplatePath
        {
            get
            {
                string dir = Directory.GetCurrentDirectory();
                return dir + "/Template.txt";
            }
        }

        private static string Template
        {
            get
            {
                // The file is reread on every access; when it is missing, an exception is thrown.
                if (System.IO.File.Exists(FileTemplatePath))
                {
                    StreamReader sr = null;
                    try
                    {
                        sr = System.IO.File.OpenText(FileTemplatePath);
                        string text = sr.ReadToEnd();
                        return text;
                    }
                    finally
                    {
                        if (sr != null)
                        {
                            sr.Close();
                        }
                    }
                }
                else throw new Exception("Не найден шаблон");
            }
        }

    }
}
