/*
 * Writes a counterparty's order rows to a semicolon-separated text file. Unload gets a DataTable
 * from GetData.GetCiaData, then writes one Windows-1251 line per row into Path/note/Order.txt.
 */
using System;
using System.Text;
using RalteTro.Data;
using System.IO;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace RalteTro.Orders
{
    public class CIA
    {
        private string fileName = "Order.txt";

        private string _path;

        public string Path
        {
            get 
            {
                if (string.IsNullOrEmpty(_path))
                    throw new Exception("Не инициализирован путь к файлам");
                return _path;
            }
            set { _path = value; }
        }

        /// <summary>
        /// int.MinValue marks the id as unset, and the ContragentId getter throws until a value is
        /// assigned.
        /// </summary>
        private int _contragentId = int.MinValue;

        public int ContragentId
        {
            get
            {
                if (_contragentId == int.MinValue)
                    throw new Exception("Не задан идентификатор контрагента");
                return _contragentId;
            }
            set { _contragentId = value; }
        }

        private string _docId = string.Empty;

        public string DocId
        {
            get { return _docId; }
            set { _docId = value; }
        }

        private string template = "{0};{1};{2}";

        public void Unload(string connectionString,string note)
        {
            GetData gd = new GetData();
            DataTable dt = gd.GetCiaData(ContragentId, DocId, connectionString, note);

            try
            {
                // FileMode.Create replaces any earlier Order.txt, so the file holds only this
                // query's rows; the note folder must already exist.
                using(FileStream fs = new FileStream(this.Path+"/"+note+"/"+this.fileName,FileMode.Create,FileAccess.Write))
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding(1251)))
                {

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each line is first column, price, third column; for example, a row (101,
                        // 12.5, 3) becomes 101;12.5;3.
                        sw.WriteLine(this.template, dr[0], this.GetPrice(dr[1]), dr[2]);
                    }
                    sw.WriteLine();
                }

            }
            catch (Exception exc)
            {
                exc.ToString();
                throw exc;
            }
        }

        /// <summary>
        /// Formats with the invariant culture so the decimal separator is a dot whatever the
        /// machine's regional settings are.
        /// </summary>
        private string GetPrice(object price)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            return Convert.ToString(price, ci);
        }
    }
}
