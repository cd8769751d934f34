/*
 * Exports one document's order rows into a dBASE table in the same way as the fixed-layout
 * exporter, with one difference: the PODRCD column takes its value from a settable property.
 * Unload fetches a DataTable from GetData, copies the template to Path\TableName, and then inserts
 * each row over a single Jet OLE DB connection opened on the folder in Path. The Path, DocId,
 * ContragentId and OrderTemplatePath getters throw when unset or pointing at nothing, so they must
 * be set before Unload. The copy has to come first because each INSERT targets the copied file as
 * its table.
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
    public class AptekaHolding
    {
        #region PrivateMembers
        
        private string _path;
        private string _pricePath;
        /// <summary>
        /// Unlike the other settings, PODRCD has no "not set" check, so it is written as 0 when
        /// never assigned.
        /// </summary>
        private int _PODRCD;
        /// <summary>
        /// int.MinValue marks "not set", and the ContragentId getter throws while the field still
        /// holds it.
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
        /// The doubled braces become single braces after string.Format, and {0} receives Path.
        /// </summary>
        private string _odbcConnectionStringTemplate = @"Driver={{Microsoft dBASE Driver (*.dbf)}};DriverID=277;Dbq={0};";

        CultureInfo ci = CultureInfo.InvariantCulture;
        #endregion

        #region PublicProperties

        public string Path
        {
            // The checks run on every read, so a folder removed after assignment fails at its next
            // use.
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

        public int PODRCD
        {
            get { return _PODRCD; }
            set { _PODRCD = value; }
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
                // Data Source is the folder itself: with dBASE IV, each .dbf file in it is a
                // table, so the copied TableName can be named in the INSERT.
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
            // The file is overwritten if it exists, so each export starts from a fresh copy of the
            // template.
            string fileName = Path + "\\" + TableName;
            File.Copy(OrderTemplatePath, fileName, true);
        }

        private void InsertData(DataTable md)
        { 
            DataView dw = new DataView(md);

            // One connection is shared by all rows: InsertOneRow opens it for the first row, and
            // the using block closes it at the end.
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                OleDbCommand command = new OleDbCommand();
                command.Connection = connection;
                for (int i = 0; i < dw.Count; i++)
                { InsertOneRow(dw[i], command); }
            }
        }


        /// <summary>
        /// Вводит данные в заказ при использовании библиотеки System.Data.OleDb
        /// </summary>
        private void InsertOneRow(DataRowView dr, OleDbCommand command)        
        {
            // The numbered placeholders are formatted into the text, and each ? is a positional
            // OLE DB parameter bound in order of appearance. DATE is in backticks because it is a
            // reserved word in Jet SQL.
            string strCmd =
            @"INSERT INTO {0}
(NUMZ,DATEZ,CODEPST,PAYID,`DATE`,PODR,QNT,PRICE,PODRCD)
VALUES
({1},?,?,{2},?,'{3}',?,{4},'{5}')";

            DateTime DateZ;
            CultureInfo ci = CultureInfo.InvariantCulture;
            string d_Z = DateTime.Now.ToString("dd/MM/yyyy", ci);
            DateZ = DateTime.Now;

            // The value is rounded half to even and printed with the invariant culture, so the SQL
            // always uses a dot; for example, 7.125 becomes 7.12 and 7.135 becomes 7.14.
            string value = decimal.Round(Convert.ToDecimal(dr[1]), 2).ToString(ci);

            // NUMZ gets 1710, PAYID 0, PODR the text '1710' and PRICE the rounded value. PODRCD is
            // formatted inside quotes, so a PODRCD of 12 stores the text '12'.
            string s = String.Format(strCmd, TableName, 1710,
                0, 1710, value, PODRCD);
            try
            {
                command.CommandText = s;
                // The command is reused for every row, so the previous row's parameters are
                // cleared before new ones are added.
                command.Parameters.Clear();

                if (command.Connection.State == ConnectionState.Closed)
                {
                    command.Connection.Open();
                }

                // Parameter order must match the ? order: DATEZ (the current time), CODEPST
                // (column 0 as text), DATE (the same time) and QNT (column 2).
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
                d_Z, dr[0], 0, d_Z, 0, dr[2], value, PODRCD);

            using (OdbcConnection connection = new OdbcConnection(OdbcConnectionString))
            {
            }
        }
        
        
        public void Unload(string connectionString, string note)
        { 
            // Создаем и заполняем рабочую таблицу для вывода в файл
            GetData gd = new GetData();
            // The rows come from GetApteka2002Data, the same source the fixed-layout exporter
            // uses, so column 0 feeds CODEPST, column 1 feeds PRICE and column 2 feeds QNT.
            DataTable md = gd.GetApteka2002Data(ContragentId, DocId, connectionString, note);

            // Теперь в созданный файл вставляем полученные данные 
            CopyTemplate();
            InsertData(md);
        }

        #endregion		
    }
}
