/*
 * Loads a price list from a semicolon-separated Windows-1251 text file into PriceItem objects
 * tagged with ContragentId. LoadData reads the whole file, skips its first line and passes each
 * further line to ParseLine, which validates the fields and appends an item. A line that fails
 * validation is shown in a message box and skipped, and loading continues with the next line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace RalteTro.Prices
{
    public class AHolding : IPriceLoad
    {
        private string _path;
        private int _contragentId;
        public List<PriceItem> LoadData()
        {
            Encoding encoding = Encoding.GetEncoding(1251);
            List<PriceItem> list = new List<PriceItem>();
            try
            {
                using (StreamReader stream = new StreamReader(Path, encoding))
                {
                    string s = stream.ReadToEnd();
                    StringReader sr = new StringReader(s);
                    // The first line is read and discarded. Reading stops at the first empty line,
                    // so any lines after a blank one are ignored.
                    string line = sr.ReadLine();
                    while (true)
                    {
                        line = sr.ReadLine();
                        if (string.IsNullOrEmpty(line))
                            break;
                        ParseLine(list, line);
                    }
                }
                return list;
            }
            catch (IOException e)
            {
                e.ToString();
                throw e;
            }
            catch (Exception e)
            {
                e.ToString();
                throw e;
            }
        }

        private void ParseLine(List<PriceItem> list, string s)
        {
            const int GOODS_CODE = 0;
            const int GOODS_NAME = 1;
            const int MANUFACTURER_NAME = 2;
            const int QNTTY = 4; // количество
            const int PRICE = 5;
            const int REESTR_PRICE = 6;
            const int READY_BEFORE = 8;

            try
            {
                // Exactly ten fields are required. The fields at indexes 3, 7 and 9 are present
                // but not read.
                string[] parsedLine = s.Split(new char[1] { ';' });
                if (parsedLine.Length != 10) throw new Exception("Дожно быть 10 столбцов\n" + s);
                PriceItem item = new PriceItem();
                item.ContragentID = ContragentId;
                string str = parsedLine[GOODS_CODE];
                int ID;

                // The goods code uses current-culture integer parsing, while quantity and prices
                // use the invariant culture.
                if (int.TryParse(str, out ID))
                    item.GoodsCode = ID;
                else
                    throw new Exception("Нет кода товара");

                item.GoodsName = parsedLine[GOODS_NAME];
                item.ManufacturerName = parsedLine[MANUFACTURER_NAME];
                str = parsedLine[QNTTY];
                if (int.TryParse(str, NumberStyles.Number, ci, out ID))
                    item.Qntty = ID;
                else
                    throw new Exception("Нет количества");
                str = parsedLine[PRICE];
                decimal d;

                // With NumberStyles.Number and the invariant culture, a dot is the decimal
                // separator and commas are group separators; for example, 1,234.50 parses as
                // 1234.50.
                if (decimal.TryParse(str, NumberStyles.Number, ci, out d))
                    item.Price = d;
                else
                    throw new Exception("Нет цены");

                // The register price is optional and is kept with its fractional part.
                str = parsedLine[REESTR_PRICE];
                if (decimal.TryParse(str, NumberStyles.Number, ci, out d))
                    item.ReestrPrice = d;

                str = parsedLine[READY_BEFORE];
                DateTime dt;

                // The date is optional. With NoCurrentDateDefault, a time-only value gets the date
                // 0001-01-01 instead of today.
                if (DateTime.TryParse(str, ci, DateTimeStyles.NoCurrentDateDefault, out dt))
                    item.ReadyBefore = dt;

                list.Add(item);
            }
            catch (Exception exc)
            {
                // Any exception in the line, including the checks above, ends up here, so one bad
                // line never aborts LoadData.
                MessageBox.Show(exc.ToString());
            }

        }

        /// <summary>
        /// Checked on each read: the path must be set and must name an existing file.
        /// </summary>
        public string Path
        {
            get
            {
                if (string.IsNullOrEmpty(_path))
                    throw new Exception("Не задан путь к прайсу Аптеки холдинг");
                if (!File.Exists(_path))
                    throw new Exception("Файла прайса Аптеки холдинг не существует");
                return _path;
            }
            set { _path = value; }
        }

        public int ContragentId
        {
            get { return _contragentId; }
            set { _contragentId = value; }
        }

        private CultureInfo ci = CultureInfo.InvariantCulture;

    }
}
