/*
 * Loads a sectioned text price file in code page 1251 into PriceItem objects. Path resolves to the
 * first file matching price*.sst in the configured folder. InnerParse reads that file whole, skips
 * to the [Header] line, discards the line after it, skips to [Body], and passes every remaining
 * line to ParseLine. ReadNextString is used for all these steps and hides blank lines and lines
 * starting with '-'. Results collect in the res field, which is cleared at the start of each
 * LoadData call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalteTro.Prices
{
    /// <summary>
    /// Reads a Taltalia price file: finds the [Header] and [Body] sections, then parses each data
    /// line separated by semicolons.
    /// </summary>
    public class Taltalia : IPriceLoad 
    {
        #region Private members

        /// <summary>
        /// LoadData returns this list itself, and each call clears and refills the same instance,
        /// so a caller that kept an earlier result sees its contents change.
        /// </summary>
        List<PriceItem> res;
        string _path;
        private int _contragentId = int.MinValue;
        CultureInfo ci = CultureInfo.InvariantCulture;
        /// <summary>
        /// Every parsed expiry date is clamped between min and max before it is stored.
        /// </summary>
        DateTime max = new DateTime(2078, 1, 1);
        DateTime min = new DateTime(1901, 1, 1);

        #endregion

        public List<PriceItem> LoadData()
        {
            InnerParse();
            return res;
        }
        
        public string Path
        {
            get {
                
                if (string.IsNullOrEmpty(_path))
                { throw new Exception(@"Не инициализирован путь к файлам"); }

                if (!Directory.Exists(_path))
                { throw new Exception(@"Указанный путь к файлам не существует"); }

                // The folder is scanned again on every read of Path. Directory.GetFiles does not
                // guarantee an order, so when several files match, which one is read is not fixed
                // by this code.
                string[] files = Directory.GetFiles(_path, "price*.sst");
                if (files == null || files.Length == 0)
                {
                    MessageBox.Show("В директории " + _path + " не йдены файлы с расширением *.sst");
                    throw new Exception(@"Указанный путь к файлам не существует"); }
                
                return files[0]; 
            }
            set { _path = value; }
        }

        public int ContragentId
        {
            get
            {
                if (_contragentId == int.MinValue)
                { throw new Exception("Не инициализирован идентификатор контрагента"); }
                return _contragentId;
            }
            set { _contragentId = value; }
        }
        
        private void InnerParse()
        {
            // The list is created on the first call and cleared on later calls, so no items from a
            // previous load remain.
            if(res == null)
            { 
                res = new List<PriceItem>();
            }
            else
            {
                res.Clear();
            }
            try
            {
                using (TextReader tr = new StreamReader(Path, Encoding.GetEncoding(1251)))
                {
                    string line = tr.ReadToEnd();

                    using (StringReader sr = new StringReader(line))
                    {
                        string stringsBuff;

                        // ищем заголовок
                        do 
                        {
                            // The marker is compared case-insensitively, so "[header]" also
                            // matches. Reaching the end of the text before finding it throws.
                            stringsBuff = ReadNextString(sr);
                            if (stringsBuff == null)
	                        {
		                        throw new Exception(@"Не верный формат файла накладной Протека!");
	                        }
                        } while (String.Compare(stringsBuff, "[Header]", true) != 0);

                        // скипаем строку заголовков столбцов
                        stringsBuff = ReadNextString(sr);

                        // ищем начало данных
                        do 
                        {
                            // The search for [Body] starts after the discarded column-title line,
                            // and reaching the end of the text first throws.
                            stringsBuff = ReadNextString(sr);
                            if (stringsBuff == null)
                            {
                                throw new Exception(@"Не верный формат файла накладной Протека!");
                            }
                        } while (String.Compare(stringsBuff, "[Body]", true) != 0);


                        // Every remaining non-skipped line after [Body] up to the end of the text
                        // is treated as a data row, because there is no closing marker.
                        while(true)
                        {
                            stringsBuff = ReadNextString(sr);
                            if (stringsBuff == null) { break; }
                            ParseLine(stringsBuff);
                        }
                    }
                }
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

        private void ParseLine(string s)
        {
            try
            {
                PriceItem item;
                string[] res = s.Split(';');
                
                // At least seven fields are needed even though field 3 is never read, and extra
                // fields are ignored. A line with six fields throws, and because ParseLine
                // rethrows, that one row aborts the whole load.
                if (res.Length < 7) { throw new Exception("Ошибка при разборе прайслиста протека"); }

                item = new PriceItem();

                // идентификатор товара
                int intValue;
                // Code and quantity keep the item's default values when they are empty or
                // non-numeric; only the field count is enforced.
                if (!string.IsNullOrEmpty(res[0]) && int.TryParse(res[0], out intValue))
                { item.GoodsCode = intValue; }
                
                // название товара
                item.GoodsName = res[1];

                // название производителя
                item.ManufacturerName = res[2];
                int intValueReserve;
                // Quantity must be a whole number: "5.0" fails int.TryParse and leaves Qntty
                // unset.
                if (!string.IsNullOrEmpty(res[4]) && int.TryParse(res[4], out intValueReserve))
                { item.Qntty = intValueReserve; }
                
                // цена
                decimal decimalValue;
                // The price uses the invariant culture, so the decimal separator is a dot; for
                // example, "12.50" becomes 12.50.
                if (!string.IsNullOrEmpty(res[5]) && decimal.TryParse(res[5], NumberStyles.Number, ci, out decimalValue))
                { item.Price = decimalValue; }
                
                // годен до
                DateTime dateValue;
                // Unlike the price, the date is parsed with the current culture, so the accepted
                // format depends on the machine's settings. A date after max is stored as max, and
                // one before min is stored as min.
                if (!string.IsNullOrEmpty(res[6]) && DateTime.TryParse(res[6], out dateValue))
                {
                    if (dateValue > max) { dateValue = max; }
                    if (dateValue < min) { dateValue = min; }
                    item.ReadyBefore = dateValue;
                }
                // ContragentId throws if it was never set, and that exception goes through the
                // catch below and aborts the load.
                item.ContragentID = ContragentId;

                this.res.Add(item);
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw ex;
            }
        }

        private string ReadNextString(StringReader sr)
        {
            try
            {
                string stringBuff = sr.ReadLine();
                if (stringBuff == null) { return null; }
                // Empty lines and lines whose first character is '-' are skipped by recursing to
                // the next line. A null return marks the end of the text.
                if (stringBuff == string.Empty) { return ReadNextString(sr); }
                if (stringBuff[0] == '-') { return ReadNextString(sr); }
                return stringBuff;
            }
            catch (Exception)
            {
                // Any exception is reported in a message box and turned into null, which the
                // callers treat as the end of the text.
                MessageBox.Show("Ошибка в ReadNextString");
                return null;
            }
        }
    }
}
