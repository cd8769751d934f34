/*
 * Writes one document's order as a pipe-separated text file. Unload fetches rows from
 * GetData.GetKatrenData and writes each row as one line of Path/note/Order.txt in code page 1251,
 * replacing any existing file. ContragentId and Path throw when unset, while DocId is passed on
 * even when null.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using RalteTro.Data;

namespace RalteTro.Orders
{
    public class Katren
    {
        
        #region Private members

        private int _contragentId = int.MinValue;
        private string _docId;
        private string _path;
        /// <summary>
        /// Five fields per line, filled in Unload from row[0], the EAN, the formatted date, row[3]
        /// and row[4].
        /// </summary>
        private string template = "{0}|{1}|{2}|{3}|{4}";
        private string fileName = "Order.txt";
        
        #endregion

        #region Public properties

        public int ContragentId
        {
            get
            {
                if (_contragentId == int.MinValue)
                { throw new Exception("Не задан идентификатор контрагента"); }
                return _contragentId;
            }
            set { _contragentId = value; }
        }

        public string DocId
        {
            get { return _docId; }
            set { _docId = value; }
        }

        public string Path
        {
            get
            {
                if (string.IsNullOrEmpty(_path))
                { throw new Exception(@"Не инициализирован путь к файлам"); }
                if (!Directory.Exists(_path))
                { throw new Exception("Заданного пути не существует"); }
                return _path; 
            }
            set { _path = value; }
        }

        #endregion
              
        #region Methods

        public void Unload(string connectionString, string note)
        {
            GetData gd = new GetData();
            DataTable md = gd.GetKatrenData(ContragentId, DocId, connectionString, note);

            try
            {
                // FileMode.Create truncates an existing Order.txt. The note subfolder must already
                // exist, because FileStream does not create directories, and a missing one raises
                // DirectoryNotFoundException.
                using (FileStream fs = new FileStream(Path + "/" + note + "/" + fileName, FileMode.Create,FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding(1251)))
                    {
                        foreach (DataRow row in md.Rows)
                        {
                            // A null column 1 is written as 0, while a null column 2 leaves the
                            // date field empty; for example, the row 15, null, null, 3, 100
                            // becomes "15|0||3|100".
                            string EAN = "0";
                            if (!row.IsNull(1))
                            { EAN = Convert.ToString(row[1]); }
                            string date = string.Empty;
                            if (!row.IsNull(2))
                            {
                                DateTime d = Convert.ToDateTime(row[2]);
                                // The dots are literal characters in the pattern, so the output is
                                // always day.month.four-digit-year.
                                date = d.ToString("dd.MM.yyyy");
                            }
                            sw.WriteLine(template, new object[] { row[0], EAN, date, row[3], row[4] });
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
        
        #endregion
    
    }
}
