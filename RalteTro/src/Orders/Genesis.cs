/*
 * Builds an order file as a dBASE table. It fetches the order rows for a contragent and document,
 * copies a template table file into the target directory under TableName, then inserts each row
 * through the Jet OLE DB provider. Path, ContragentId, DocId, OrderTemplatePath and TableName must
 * be set before Unload. The getters of the first four throw when unset, and the two path getters
 * also throw when the directory or file is missing.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using RalteTro.Data;
using System.Data.OleDb;

namespace RalteTro.Orders
{
    public class Genesis
    {
        /// <summary>
        /// int.MinValue marks the id as unset, so that value cannot serve as a real id.
        /// </summary>
        private int _contragentId = int.MinValue;


        private string _path;

        /// <summary>
        /// Путь к файлам заказов
        /// </summary>
        public string Path
        {
            // The directory check runs on every read, including each connection-string build, so
            // removing the folder mid-run fails the next row insert.
            get
            {
                if (string.IsNullOrEmpty(_path))
                {
                    throw new Exception("Не инициализирован путь к файлам");
                }

                if (!Directory.Exists(_path))
                {
                    throw new Exception("Указанный путь к файлам не существует");
                }

                return _path;
            }
            set
            {
                _path = value;
            }
        }

        private string _pricePath;
        public string PricePath
        {
            get
            {
                return _pricePath;
            }
            set
            {
                _pricePath = value;
            }
        }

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

        private string _docId;
        /// <summary>
        /// Номер документа
        /// </summary>
        public string DocId
        {
            get
            {
                if (_docId == null)
                {
                    throw new MyException("Не задан номер документа");
                }
                return _docId;
            }
            set
            {
                _docId = value;
            }
        }

        private string _orderTemplatePath;
        /// <summary>
        /// Путь к файлу с шаблоном для заказов
        /// </summary>
        public string OrderTemplatePath
        {
            get
            {
                if (string.IsNullOrEmpty(_orderTemplatePath))
                {
                    throw new MyException("Не задан путь к шаблону таблицы");
                }
                if (!File.Exists(_orderTemplatePath))
                {
                    throw new MyException("Путь к шаблону таблицы ссылается на несуществующий файл");
                }
                return _orderTemplatePath;
            }
            set
            {
                _orderTemplatePath = value;
            }
        }

        private string ConnectionStringTemplate = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}
               ;Extended Properties=dBASE IV;User ID=Admin;Password=";
        
        private string ConnectionString
        {
            get
            {

                // Jet's dBASE driver takes the directory as Data Source and treats each .dbf file
                // in it as a table, which is why the template is copied into Path and addressed by
                // TableName.
                string cnStr = string.Format(ConnectionStringTemplate, Path);
                return cnStr;
            }
        }

        /// <summary>
        /// Doubled braces are literal in string.Format, so the driver name comes out as {Microsoft
        /// dBASE Driver (*.dbf)} and {0} takes the directory.
        /// </summary>
        private string _odbcConnectionStringTemplate = @"Driver={{Microsoft dBASE Driver (*.dbf)}};DriverID=277;Dbq={0};";
        public string OdbcConnectionString
        {
            get
            {
                return string.Format(_odbcConnectionStringTemplate, Path);
            }
        }

        

        private string _tableName;

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        /// <summary>
        /// Копирует шаблон в указанный каталог и дает имя TableName
        /// </summary>
        private void CopyTemplate()
        {
            // The destination is Path joined to TableName with a backslash. An existing file of
            // that name is overwritten, so each unload starts from the template's contents.
            string filedest = Path + @"\" + TableName;
            File.Copy(OrderTemplatePath, filedest, true);

        }

        private void InsertData(DataTable md)
        {
            // Rows are inserted in the view's order, each on its own connection. An exception
            // stops the loop and leaves the rows already inserted in the file.
            DataView dv = new DataView(md);
            for (int i = 0; i < dv.Count; i++)
            {
                InsertOneRow(dv[i]);
            }
        }

        private System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;

        private void InsertOneRow(DataRowView dr)
        {
            // The format slots are filled as {0} table name, {1} and {4} the constant 1710, {3}
            // and {7} zero, and {6} the price text. The four ? markers take, in order, the date
            // for DATEZ, dr[0] for CODEPST, the date for `DATE`, and dr[2] for QNT.
            string template = @"INSERT INTO {0}
(NUMZ,DATEZ,CODEPST,PAYID,`DATE`,PODR,QNT,PRICE,PODRCD)
VALUES
({1},?,?,{3},?,'{4}',?,{6},'{7}')";
            

            DateTime d = DateTime.Now;
            string ds = d.ToString("dd/MM/yyyy", ci);

            DateTime dt = System.DateTime.Now;
            
            // Column 1 is rounded to two places with banker's rounding and printed with the
            // invariant culture, so 12.345 becomes 12.34 and 12.355 becomes 12.36. The invariant
            // dot keeps a comma from splitting the VALUES list.
            decimal dd = decimal.Round(Convert.ToDecimal(dr[1]), 2);
            string dds = dd.ToString(ci);
            string q = string.Format(template, TableName, 1710, dr[0], 0, 1710, dr[2], dds,0);
            using (OleDbConnection cn = new OleDbConnection(ConnectionString))
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand(q, cn);
                    cmd.CommandText = q;
                    cn.Open();
                    // OLE DB parameters are matched by position, not by name, so they must be
                    // added in the same order as the ? markers.
                    OleDbParameter p1 = new OleDbParameter();
                    p1.OleDbType = OleDbType.DBDate;
                    p1.Value = dt;
                    cmd.Parameters.Add(p1);

                    p1 = new OleDbParameter();
                    p1.Value = dr[0];
                    cmd.Parameters.Add(p1);

                    p1 = new OleDbParameter();
                    p1.OleDbType = OleDbType.DBDate;
                    p1.Value = dt;
                    cmd.Parameters.Add(p1); 

                    p1 = new OleDbParameter();
                    p1.Value = dr[2];
                    cmd.Parameters.Add(p1);

                    cmd.ExecuteNonQuery();
                }
                catch (OleDbException ex)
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
        }

        /// <summary>
        /// Data is fetched before the template is copied, so a failed query leaves any existing
        /// file untouched. The copy must precede the inserts because they target the copied table.
        /// </summary>
        public void Unload(string connectionString, string note)
        {
            GetData gd = new GetData();
            DataTable dt = gd.GetGenesisData(this.ContragentId, DocId, connectionString, note);
            this.CopyTemplate();
            this.InsertData(dt);
        }
    }
}
