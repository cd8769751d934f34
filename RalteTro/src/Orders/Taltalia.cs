/*
 * Writes the order rows for a contragent and document to a semicolon-separated text file named
 * order.sst in the configured directory, replacing any earlier file. ContragentId and Path must be
 * set before Unload or their getters throw; DocId defaults to an empty string.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using RalteTro.Data;

namespace RalteTro.Orders
{
    public class Taltalia
    {

        private string _path;
        /// <summary>
        /// Путь к файлу заказов
        /// </summary>
        public string Path
        {
            get
            {
                if (string.IsNullOrEmpty(_path))
                {
                    throw new Exception("Не инициализирован путь к файлам");
                }

                // The setter takes a directory but the getter returns the file inside it, so
                // setting dir gives dir\order.sst.
                return System.IO.Path.Combine(_path, "order.sst");
            }
            set
            {
                _path = value;
            }
        }

        private int _contragentId = int.MinValue;
        /// <summary>
        /// Идентификатор контрагента
        /// </summary>
        public int ContragentId
        {
            get
            {
                if (_contragentId == int.MinValue)
                {
                    throw new Exception("Не задан идентификатор контрагента");
                }

                return _contragentId;
            }
            set
            {
                _contragentId = value;
            }
        }
        /// <summary>
        /// Формирует файл заказов
        /// </summary>
        /// <param name="connectionString">Строка подключения к БД</param>
        public void Unload(string connectionString, string note)
        {
            GetData gd = new GetData();
            DataTable dt = gd.GetData1(this.ContragentId, DocId, connectionString, note);
            string template = @"{0};{1};";
            try
            {
                // FileMode.Create truncates an existing file. The query runs before the file is
                // opened, so a failed query leaves the old file intact.
                using (FileStream fs = new FileStream(this.Path, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding(1251)))
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each row becomes its first two columns, each followed by a
                            // semicolon, in code page 1251; for example, (A12, 5) gives A12;5;.
                            // Values are formatted with the writer's culture.
                            sw.WriteLine(template, dr[0], dr[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw ex;
            }
        }
        
        private string _docId=String.Empty;
        /// <summary>
        /// Номер документа
        /// </summary>
        public string DocId
        {
            get { return _docId; }
            set { _docId = value; }
        }
    }
}
