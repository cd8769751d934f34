/*
 * Exports an order into a dBASE table through the Jet OLE DB provider. Unload fetches the order
 * rows with GetData.GetMoronData and stamps them with price-list and markup values. It then copies
 * the table template into the Path folder under TableName and inserts the rows one by one. Markup
 * values are loaded lazily from the NACENKA table in the PricePath folder, and that load also
 * reads DATEP, TIMEP and KURSP from the PRICE table there. Null and MinValue in the backing fields
 * mark data that is not loaded or not set yet.
 */
using System;
using RalteTro.Data;
using RalteTro.DataSets;
using System.Data.OleDb;
using System.IO;
using System.Data;
using System.Globalization;


namespace RalteTro.Orders
{
    public class Moron
    {

        private string _aptName;

        public string AptekaName
        {
            get { return _aptName; }
            set { _aptName = value; }
        }

        /// <summary>
        /// int.MinValue means unset, and the ContragentId getter throws until a value is assigned.
        /// </summary>
        private int _contragentId = int.MinValue;
        private CultureInfo ci = CultureInfo.InvariantCulture;


        private string _path;


        private string _pricePath;

       

        /// <summary>
        /// Checks only that the folder is set and exists. The same folder is the Data Source of
        /// ConnectionString and the target of CopyTemplate.
        /// </summary>
        public string Path
        {
            get 
            {
                string resVal = _path + "/" +this.ContragentId.ToString() +"/";
                if (string.IsNullOrEmpty(_path))
                    throw new Exception("Не инициализирован путь к файлам");
                if (!Directory.Exists(_path))
                    throw new Exception("Указанный путь к файлам не существует");
                return _path;
            }
            set 
            { _path = value; }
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
                    throw new Exception("Не задан идентификатор контрагента");
                return _contragentId;                
            }
            set { _contragentId = value; }
        }

        /// <summary>
        /// Null means no document number. The DocId getter then throws, which stops Unload before
        /// any data is queried.
        /// </summary>
        private string _docId = null;

       

        public string DocId
        {
            get
            {
                if (_docId == null)
                    throw new MyException("Не задан номер документа");
                return _docId;
            }
            set { _docId = value; }
        }

        private string _orderTemplatePath;

        /// <summary>
        /// Validated on each read, so the template file must be named and must exist when
        /// CopyTemplate runs.
        /// </summary>
        public string OrderTemplatePath
        {
            get
            {
                if (string.IsNullOrEmpty(_orderTemplatePath))
                    throw new MyException("Не задан путь к шаблону таблицы");
                if (!File.Exists(_orderTemplatePath))
                    throw new MyException("Путь к шаблону таблицы ссылается на несуществующий файл");
                return _orderTemplatePath;
            }
            set { _orderTemplatePath = value; }
        }
        /// <summary>
        /// With the dBASE provider the Data Source is a folder and each .dbf file in it is a table,
        /// so this string points at the order output folder.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                string res = string.Format(this.ConnectionStringTemplate, Path);
                return res;
            }
        }

        /// <summary>
        /// Same template over PricePath, the folder holding the PRICE and NACENKA tables read by
        /// the markup loaders. PricePath itself is not validated.
        /// </summary>
        private string ConnectionString1
        {
            get
            {
                string res = string.Format(this.ConnectionStringTemplate, PricePath);
                return res;
            }
        }

        private string ConnectionStringTemplate =
@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}
               ;Extended Properties=dBASE IV;User ID=Admin;Password=";

        private string _tableName;

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }	

        private string _NAMEPROD;// наименование наценки

        /// <summary>
        /// Reading NAMEPROD, PROCPROD or TYPEPROD while its field holds the sentinel runs
        /// PopulateTmpValues, which fills all three at once, so normally only the first read
        /// queries the database.
        /// </summary>
        public string NAMEPROD
        {
            get 
            {
                if (_NAMEPROD == null)
                    PopulateTmpValues();
                return _NAMEPROD; 
            }
            set { _NAMEPROD = value; }
        }

        private double _PROCPROD = double.MinValue; // размер наценки

        public double PROCPROD
        {
            get 
            {
                if (_PROCPROD == double.MinValue)
                    PopulateTmpValues();
                return _PROCPROD; 
            }
            set { _PROCPROD = value; }
        }

        private int _TYPEPROD = int.MinValue;

        public int TYPEPROD
        {
            get
            {
                if (_TYPEPROD == int.MinValue)
                    PopulateTmpValues();
                return _TYPEPROD; 
            }
            set { _TYPEPROD = value; }
        }
    

        /// <summary>
        /// Filled only by PopulateTmpValues1 or by the public setters; nothing loads them on
        /// demand.
        /// </summary>
        DateTime _datep; //= DATE of price
        string _timeP;// = TIME of price
        double _KURSP;


        /// <summary>
        /// Order matters: the rows are stamped first, then the template overwrites any previous
        /// table file, and only then are rows inserted into that fresh copy.
        /// </summary>
        public void Unload(string connectionString,string note)
        {
            GetData gd = new GetData();
            MyData.GoodsVsContragentsDataTable dt = gd.GetMoronData(connectionString, DocId, AptekaName,note);
            this.PopulateOutputDada(dt);
            this.CopyTemplate();
            this.InsertData(dt);
        }

        

        private void PopulateOutputDada(MyData.GoodsVsContragentsDataTable md)
        {
            
            // Every row gets today's date with the time dropped by .Date; for example, 15:30 today
            // becomes today at 00:00.
            DateTime dzNow = DateTime.Now.Date;
            string timezNow = "1200";
            
            foreach (var v in md)
            {
                // DATEP and KURSP are taken from the fields as they stand, while TYPEPROD,
                // PROCPROD and NAMEPROD may trigger the database load on first access.
                v.DATEP = this.DATEP;
                v.DATEZ = dzNow;
                v.TIMEZ = timezNow;
                v.KURSP = Convert.ToDecimal(this.KURSP);
                v.TYPEPROD = TYPEPROD;
                v.PROCPROD = Convert.ToDecimal(this.PROCPROD);
                v.NAMEPROD = this.NAMEPROD;
            }
        }


        private void CopyTemplate()
        {
            // File.Copy with overwrite set to true replaces an existing table file of the same
            // name, so rows from an earlier export do not remain.
            string destPath = this.Path + "\\" + this.TableName;
            File.Copy(this.OrderTemplatePath, destPath, true);
        }

        private void InsertData(MyData.GoodsVsContragentsDataTable md)
        {
            // One connection serves every row. InsertOneRow opens it on first use and the using
            // block closes it, so an empty table never opens it.
            using (OleDbConnection conn = new OleDbConnection(this.ConnectionString))
            {
                for (int i = 0; i < md.Count; i++)
                    this.InsertOneRow(md[i], conn);
            }
        }

        /// <summary>
        /// Wraps the name in brackets so dots or spaces work inside an identifier; for example,
        /// ORDER.DBF becomes [ORDER.DBF]. A ']' would end the bracket early, so it is rejected
        /// along with empty names.
        /// </summary>
        private static string QuoteTableName(string tableName)
        {
            if (string.IsNullOrEmpty(tableName) || tableName.IndexOf(']') >= 0)
                throw new MyException("Недопустимое имя таблицы заказа");
            return "[" + tableName + "]";
        }

        private void InsertOneRow(MyData.GoodsVsContragentsRow row, OleDbConnection connection)
        {
            // OLE DB parameters are positional: each ? is bound in the order the parameters are
            // added, not by name. The AddWithValue calls below must therefore follow the column
            // list exactly.
            string insert =
@"INSERT INTO {0}
(NAMEPODR,DATEP,TIMEP,DATEZ,
TIMEZ,NLKLEK,CENA,CENABAZ,
NAMELEK,PRCNAC,TYPEPROD,PROCPROD,
NAMEPROD,SROK,SERII,COUNTS,
KURSP)
VALUES
(?,?,?,?,
?,?,?,?,
?,?,?,?,
?,?,?,?,
?)";
            string NAMEPODR = this.AptekaName ?? string.Empty;
            DateTime d = DATEP;
            string timeP = this.TIMEP ?? string.Empty;

            DateTime today = DateTime.Now.Date;
            string timez = "1400";
            int NLKLEK = Convert.ToInt32(row.NLKLEK);

            // A null price becomes 0. decimal.Round rounds halves to even, so 12.345 becomes 12.34
            // and 12.355 becomes 12.36.
            decimal val = 0;
            
            if(!row.IsCENANull())
                val = row.CENA;
            decimal dd = decimal.Round(val, 2);

            val = 0;
            if(!row.IsCENABAZNull())
                val = row.CENABAZ;
            decimal dd1 = decimal.Round(val, 2);

            // Apostrophes are removed and the name is cut to its first 40 characters; for example,
            // a 45-character name loses its last 5.
            string name = row.NAMELEK.Replace("'", string.Empty);

            if (name.Length > 40)
                name = name.Substring(0, 40);

            // PRCNAC is written as 0 and SERII as an empty string for every row.
            decimal d1 = 0;

            int TYPEPROD = this.TYPEPROD;
            double proc = this.PROCPROD;
            string NAMEPROD = this.NAMEPROD ?? string.Empty;

            // A missing SROK is replaced with today's date, and a missing COUNTS with 0.
            DateTime productionDate = DateTime.Now.Date;
            if(!row.IsSROKNull())
                productionDate = row.SROK;
            string SERII = string.Empty;
            int COUNTS = 0;
			if (!row.IsCOUNTSNull())
				COUNTS = row.COUNTS;
            double KURSP = this.KURSP;
            
            // A table name cannot be a parameter, so it is placed into the command text after
            // QuoteTableName validates it.
            string cmd = string.Format(insert, QuoteTableName(this.TableName));
            try
            {

                OleDbCommand insertCmd = new OleDbCommand(cmd, connection);
                insertCmd.Parameters.AddWithValue("@NAMEPODR", NAMEPODR);
                insertCmd.Parameters.AddWithValue("@DATEP", d);
                insertCmd.Parameters.AddWithValue("@TIMEP", timeP);
                insertCmd.Parameters.AddWithValue("@DATEZ", today);
                insertCmd.Parameters.AddWithValue("@TIMEZ", timez);
                insertCmd.Parameters.AddWithValue("@NLKLEK", NLKLEK);
                insertCmd.Parameters.AddWithValue("@CENA", dd);
                insertCmd.Parameters.AddWithValue("@CENABAZ", dd1);
                insertCmd.Parameters.AddWithValue("@NAMELEK", name);
                insertCmd.Parameters.AddWithValue("@PRCNAC", d1);
                insertCmd.Parameters.AddWithValue("@TYPEPROD", TYPEPROD);
                insertCmd.Parameters.AddWithValue("@PROCPROD", proc);
                insertCmd.Parameters.AddWithValue("@NAMEPROD", NAMEPROD);
                insertCmd.Parameters.AddWithValue("@SROK", productionDate);
                insertCmd.Parameters.AddWithValue("@SERII", SERII);
                insertCmd.Parameters.AddWithValue("@COUNTS", COUNTS);
                insertCmd.Parameters.AddWithValue("@KURSP", KURSP);
                // The connection is opened here for the first row and stays open for the rows that
                // follow.
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                insertCmd.ExecuteNonQuery();

            }
            catch (OleDbException exc)
            {
                exc.ToString();
                throw exc;
            }
            catch (Exception exc)
            {
                exc.ToString();
                throw exc;
            }
        }

    public DateTime DATEP
    {
        get { return _datep; }
        set { _datep = value; }
    }

    public string TIMEP
    {
        get { return _timeP; }
        set { _timeP = value; }
    }

    public double KURSP
    {
        get { return _KURSP; }
        set { _KURSP = value; }
    }

    /// <summary>
    /// Reads only the first PRICE row. An empty table falls back to today's date, rate 0 and an
    /// empty time, while OLE DB and other errors propagate.
    /// </summary>
    private void PopulateTmpValues1()
    {
        string QueryString =
@"SELECT PRICE.DATEP, PRICE.TIMEP, PRICE.KURSP
FROM PRICE";
        try
        {
            using (OleDbConnection conn = new OleDbConnection(this.ConnectionString1))
            {
                OleDbCommand select = new OleDbCommand(QueryString, conn);
                conn.Open();
                OleDbDataReader reader = select.ExecuteReader();

                if (!reader.Read())
                    throw new MyException("Нельза получить информацию о праслисте");

                this._datep = Convert.ToDateTime(reader["DATEP"]);
                this._timeP = Convert.ToString(reader["TIMEP"]);
                this._KURSP = Convert.ToDouble(reader["KURSP"]);
            }
        }

        catch (MyException me)
        {
            me.ToString();
            this._datep = DateTime.Now.Date;
            this._KURSP = 0;
            this._timeP = string.Empty;
				
        }
        catch (OleDbException exc)
        {
            exc.ToString();
            throw exc;
        }
        catch (Exception exc)
        {
            exc.ToString();
            throw exc;
        }
    }
    /// <summary>
    /// Loads the first NACENKA row into all three markup fields. An empty NACENKA gives an empty
    /// name, 0 percent and type 1.
    /// </summary>
    private void PopulateTmpValues()
    {
        string QueryString =
@"SELECT NACENKA.TYPEPROD, NACENKA.NAMEPROD, NACENKA.PROCPROD
FROM NACENKA";

        // Runs before the markup query, so each markup load also refreshes DATEP, TIMEP and KURSP
        // and overwrites values set through their setters.
        this.PopulateTmpValues1();

        try
        {
            using (OleDbConnection conn = new OleDbConnection(this.ConnectionString1))
            {
                OleDbCommand select = new OleDbCommand(QueryString, conn);
                conn.Open();
                OleDbDataReader reader = select.ExecuteReader();

                if (!reader.Read())
                    throw new MyException("Невозможно получить наценку");

                this._NAMEPROD = Convert.ToString(reader["NAMEPROD"]);
                this._PROCPROD = Convert.ToDouble(reader["PROCPROD"]);
                this._TYPEPROD = Convert.ToInt32(reader["TYPEPROD"]);
            }
        }

        catch (MyException me)
        {
            me.ToString();
            this._NAMEPROD = string.Empty;
            this._PROCPROD = 0;
            this._TYPEPROD = 1;
        }
        catch (OleDbException exc)
        {
            exc.ToString();
            throw exc;
        }
        catch (Exception exc)
        {
            exc.ToString();
            throw exc;
        }
    }

    }
}
