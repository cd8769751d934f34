/*
 * Exports one document's order rows into a dBASE table. Unload fetches a DataTable from GetData,
 * copies the template file to Path\TableName, then inserts each row through the Jet OLE DB
 * provider. The Path, DocId, ContragentId and OrderTemplatePath getters throw when the value is
 * unset or points at nothing, so all four must be set before Unload; TableName and PricePath have
 * no checks. The connection points the provider at the Path folder, and each INSERT names the
 * copied file as its table, which is why the copy must come before the inserts.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Globalization;
using RalteTro.Data;

namespace RalteTro.Orders
{
    public class Apteka2002
    {
        #region PrivateMembers
        
        private string _path;
        private string _pricePath;
        /// <summary>
        /// int.MinValue marks "not set": the ContragentId getter throws while the field still holds
        /// it, so that value can never serve as a real identifier.
        /// </summary>
        private int _contragentId = int.MinValue;
        private string _docId;
        private string _orderTemplatePath;
        private string _tableName;

        //--- Шаблон строки соединения
        private string ConnectionStringTemplate =
            @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}
               ;Extended Properties=dBASE IV;User ID=Admin;Password=";

        /// <summary>
        /// The doubled braces come out of string.Format as single braces around the driver name,
        /// while {0} receives Path.
        /// </summary>
        private string _odbcConnectionStringTemplate = @"Driver={{Microsoft dBASE Driver (*.dbf)}};DriverID=277;Dbq={0};";

        CultureInfo ci = CultureInfo.InvariantCulture; 
        #endregion

        #region PublicProperties

        public string Path
        {
            // The checks run on every read, so a folder removed after assignment fails at its next
            // use rather than when it is set.
            get { 
                if (string.IsNullOrEmpty(_path))
                { throw new Exception("Не инициализирован путь к файлам"); }
                if (!Directory.Exists(_path))
                { throw new Exception("Указанный путь к файлам не существует"); }
                return _path; 
            }
            set { _path = value; }
        }

        public string PricePath
        {
            get { return _pricePath; }
            set { _pricePath = value; }
        }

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
            get {
                if (_docId == null)
                { throw new MyException("Не задан номер документа"); }
               
                return _docId; 
            }
            set { _docId = value; }
        }

        public string OrderTemplatePath
        {
            get { 
                if (string.IsNullOrEmpty(_orderTemplatePath))
                { throw new MyException("Не задан путь к шаблону таблицы"); }
                if (!File.Exists(_orderTemplatePath))
                { throw new MyException("Путь к шаблону таблицы ссылается на несуществующий файл"); }
                return _orderTemplatePath; 
            }
            set { _orderTemplatePath = value; }
        }

        private string ConnectionString
        { 
            get 
            {
                // Data Source is a folder, not a file: with the dBASE IV extended property, each
                // .dbf file in that folder acts as a table, which lets TableName name the copied
                // file in the INSERT.
                string connectionString = string.Format(ConnectionStringTemplate, Path);
                return connectionString;
            }
        }

        public string OdbcConnectionString
        {
            get {
                return string.Format(_odbcConnectionStringTemplate, Path); }
        }

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        #endregion
        #region Methods

        private void CopyTemplate()
        { 
            // File.Copy is called with overwrite enabled, so an existing file of that name is
            // replaced by a fresh copy of the template before any rows are added.
            string fileName = Path + "\\" + TableName;
            File.Copy(OrderTemplatePath, fileName, true);
        }

        private void InsertData(DataTable md)
        { 
            DataView dw = new DataView(md);

            // One connection serves every row. The command is bound to it here, InsertOneRow opens
            // it on first use, and disposing it at the end of the using block closes it.
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                OleDbCommand command = new OleDbCommand();
                command.Connection = connection;
                // Rows are visited in the DataView's order, which follows the table's row order
                // because no sort or filter is set.
                for (int i = 0; i < dw.Count; i++)
                { InsertOneRow(dw[i], command); }
            }
        }


        /// <summary>
        /// Вводит данные в заказ при использовании библиотеки System.Data.OleDb
        /// </summary>
        private void InsertOneRow(DataRowView dr, OleDbCommand command)        
        {
            // Columns are filled two ways. The numbered placeholders are formatted into the SQL
            // text, and each ? is a positional OLE DB parameter bound in the order the marks
            // appear, not by name. DATE is wrapped in backticks because it is a reserved word in
            // Jet SQL.
            string strCmd =
            @"INSERT INTO {0}
(NUMZ,DATEZ,CODEPST,PAYID,`DATE`,PODR,QNT,PRICE,PODRCD)
VALUES
({1},?,?,{2},?,'{3}',?,{4},'{5}')";

            DateTime DateZ;
            CultureInfo ci = CultureInfo.InvariantCulture;
            string d_Z = DateTime.Now.ToString("dd/MM/yyyy", ci);
            DateZ = DateTime.Now;

            // Column 1 is rounded to two places and printed with the invariant culture, so the SQL
            // text always uses a dot separator. decimal.Round rounds half to even, so 12.345
            // becomes 12.34 and 12.355 becomes 12.36.
            string value = decimal.Round(Convert.ToDecimal(dr[1]), 2).ToString(ci);

            // This gives NUMZ the number 1710, PAYID 0, PODR the text '1710', PRICE the rounded
            // value and PODRCD the text '0', with {0} as the table name.
            string s = String.Format(strCmd, TableName, 1710,
                0, 1710, value, 0);
            try
            {
                command.CommandText = s;
                // The same command object is reused for every row, so the previous row's
                // parameters must be cleared first.
                command.Parameters.Clear();

                // Opening only when closed lets the first row open the connection and later rows
                // reuse it.
                if (command.Connection.State == ConnectionState.Closed)
                {
                    command.Connection.Open();
                }

                // The four parameters fill, in order, DATEZ (the current time as a date), CODEPST
                // (column 0 as text), DATE (the same time) and QNT (column 2 unchanged).
                OleDbParameter p = new OleDbParameter();
                p.OleDbType = OleDbType.DBDate;
                p.Value = DateZ;
                command.Parameters.Add(p);

                p = new OleDbParameter();
                p.Value = Convert.ToString(dr[0]);
                command.Parameters.Add(p);

                p = new OleDbParameter();
                p.OleDbType = OleDbType.DBDate;
                p.Value = DateZ;
                command.Parameters.Add(p);

                p = new OleDbParameter();
                p.Value = dr[2];
                command.Parameters.Add(p);

                command.ExecuteNonQuery();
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

        /// <summary>
        /// Вводит данные в заказ при использовании библиотеки System.Data.Odbc
        /// </summary>
        private void InsertOneRowODBC(DataRowView dr)
        {
            string strCmd =
            @"INSERT INTO {0}
(NUMZ,DATEZ,CODEPST,PAYID,`DATE`,PODR,QNT,PRICE,PODRCD)
VALUES
({1},{2},'{3}',{4},{5},'{6}',{7},{8},'{9}')";

            DateTime now = DateTime.Now;
            string d_Z = now.ToString("dd/MM/yyyy", ci);

            string value = decimal.Round(Convert.ToDecimal(dr[1]), 2).ToString(ci);

            string s = String.Format(strCmd, TableName, 0,
                d_Z, dr[0], 0, d_Z, 0, dr[2], value, 0);

            using (OdbcConnection connection = new OdbcConnection(OdbcConnectionString))
            {
            }
        }
        
        
        public void Unload(string connectionString, string note)
        { 
            // Создаем и заполняем рабочую таблицу для вывода в файл
            GetData gd = new GetData();
            DataTable md = gd.GetApteka2002Data(ContragentId, DocId, connectionString, note);

            // Теперь в созданный файл вставляем полученные данные 
            CopyTemplate();
            InsertData(md);
        }

        

        #endregion		
    }
}
