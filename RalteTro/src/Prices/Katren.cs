/*
 * Loads a price list from a pipe-separated text file in code page 1251 into PriceItem objects for
 * IPriceLoad. LoadData reads the whole file and hands each line to ParseLine until the first empty
 * line or the end of the text. ParseLine requires exactly 11 fields and fills one item. On any
 * failure it shows a message box and drops that line instead of stopping the load. Path throws
 * unless it names an existing file, while ContragentId has no unset check and is stamped on every
 * item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalteTro.Prices
{
    public class Katren : IPriceLoad 
    {
        private string _path;
        private int _contragentId;
        CultureInfo ci = CultureInfo.InvariantCulture;

        public List<PriceItem> LoadData()
        {
            // Windows code page 1251 is used to decode the whole file.
            Encoding e = Encoding.GetEncoding(1251);
            List<PriceItem> list = new List<PriceItem>();
            try
            {
                using (StreamReader sr = new StreamReader(Path, e))
                {
                    string input = sr.ReadToEnd();
                    StringReader stringReader = new StringReader(input);
                    while (true)
                    {
                        string line = stringReader.ReadLine();
                        // An empty line ends reading, so lines after a blank line are never
                        // parsed, and a file that starts with a blank line yields an empty list.
                        if (string.IsNullOrEmpty(line)) { break; }
                        ParseLine(list, line);
                    }
                }
                
                return list;
            }
            catch (IOException ex)
            {
                ex.ToString();
                throw ex;
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw ex;
            }
        }

        private void ParseLine(List<PriceItem> list, string s)
        {
            try
            {
                string[] ss = s.Split('|');
                // Eleven fields are required even though only the first ten are read. For example,
                // "a|b|c" splits into 3 fields and is rejected, and a '|' inside a name changes
                // the count and also rejects the line.
                if (ss.Length != 11) { throw new Exception("Дожно быть 11 столбцов\n" + s); }

                PriceItem item = new PriceItem();
                
                item.ContragentID = ContragentId;
                string sValue = "";
                int intValue;
                decimal decimalValue;
                DateTime dateValue;
                byte byteValue;

                sValue = ss[0];
                if (int.TryParse(sValue, out intValue))
                { item.GoodsCode = intValue; }
                else 
                {
                    throw new Exception("Нет кода товара"); 
                }

                // Field 1 must be an integer but is stored as text in Note, so "007" is stored as
                // "7".
                sValue = ss[1];
                if (int.TryParse(sValue, out intValue))
                {
                    item.Note = intValue.ToString();
                }
                else
                {
                    throw new Exception("Нет кода производителя");
                }

                item.GoodsName = ss[2];
                item.ManufacturerName = ss[3];
                
                sValue = ss[4];
                // The invariant culture with NumberStyles.Number expects a dot as the decimal
                // separator and allows comma group separators, so "1,234.50" parses as 1234.50.
                if (decimal.TryParse(sValue, NumberStyles.Number, ci, out decimalValue))
                { item.Price = decimalValue; }
                else 
                {
                    throw new Exception("Не удалось определить цену"); 
                }

                // Fields 5, 7, 8 and 9 are optional: if one fails to parse, the item keeps its
                // default value instead of the line being rejected.
                sValue = ss[5];
                if (decimal.TryParse(sValue, NumberStyles.Number, ci, out decimalValue))
                { item.ReestrPrice = decimalValue; }

                sValue = ss[6];
                // Quantity is parsed as a decimal and then converted. Convert.ToInt32 rounds half
                // to even, so "2.5" becomes 2 and "3.5" becomes 4.
                if (decimal.TryParse(sValue, NumberStyles.Number, ci, out decimalValue))
                { item.Qntty = Convert.ToInt32(decimalValue); }
                else 
                {
                    throw new Exception("Нет количества"); 
                }

                sValue = ss[7];
                // NoCurrentDateDefault makes a time-only value fall on day 1 of year 1 instead of
                // today's date.
                if (DateTime.TryParse(sValue, ci, DateTimeStyles.NoCurrentDateDefault, out dateValue))
                { item.ReadyBefore = dateValue; }

                sValue = ss[8];
                // byte.TryParse fails for values outside 0–255 or with a fractional part, which
                // leaves NDSTax unset.
                if (byte.TryParse(sValue, out byteValue))
                { item.NDSTax = byteValue; }

                sValue = ss[9];
                if (int.TryParse(sValue, out intValue))
                { item.RetailPack = intValue; }

                list.Add(item);

            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed line by line, so a bad line costs only its own
                // item, and each bad line shows its own message box.
                MessageBox.Show(ex.ToString());
            }
        }

        public string Path
        {
            get { 
                if (string.IsNullOrEmpty(_path))
                { throw new Exception("Не задан путь к прайсу Катрена"); }
                if (!File.Exists(_path))
                { throw new Exception("Файла прайса Катрена не существует"); }
                return _path; 
            }
            set { _path = value; }
        }

        public int ContragentId
        {
            get { return _contragentId; }
            set { _contragentId = value; }
        }
    }
}
