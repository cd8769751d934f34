/*
 * Finds supplier waybill files in a directory and reads them into the shared MoronDataTable shape,
 * with one pair of methods for each supplier format. GetDBFFiles first shortens long .dbf names
 * through RenameDbfFiles and RenameFile, then lists the files written within the last
 * FilesMinusDey days. The SST listers pick files by a name pattern or by extension. The
 * GetWaybillInfo methods read only header data (number, date, table name) from one file, and the
 * Get*Data methods read the line items, either straight through column names or by mapping row by
 * row. Read failures in the database-backed readers are rethrown as DIException carrying the table
 * name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using GarlaTo.ReceptionGoods;
using static GarlaTo.DataSets.waybillsData;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using Integration;
using TaltaliaUtil;

namespace GarlaTo.Util
{
	public class File
	{
        /// <summary>
        /// Age limit in days used by GetDBFFiles. Any exception while reading the setting falls
        /// back to 30, so a broken settings store still gives a usable window.
        /// </summary>
        public static int FilesMinusDey
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.FilesMinusDey;
                }
                catch (Exception)
                {
                    return 30;
                }
            }
        }

		/// <summary>
		/// Shortens each top-level .dbf file whose name, extension included, is longer than 12
		/// characters (the 8.3 length) by handing it to RenameFile. Shorter names are left alone.
		/// </summary>
		private static void RenameDbfFiles(string directory)
		{
			if (!Directory.Exists(directory))
				throw new DIException("Не правильно задана директория с *.dbf файлами");
			string[] files = Directory.GetFiles(directory, "*.dbf",
				SearchOption.TopDirectoryOnly);
			foreach (string file in files)
			{
				if (Path.GetFileName(file).Length > 12)
				{
					RenameFile(file);
				}
			}
		}

		private static void RenameFile(string fileName)
		{
			int l = fileName.Length;
			if (l < 8) return;
			// The new name is the last 9 characters of the full path, that is a 5-character stem
			// plus ".dbf". Example: C:\in\supplierN1234.dbf becomes C:\in\N1234.dbf.
			l -= 9;
			string extFile = fileName.Substring(l);
			string path = string.Empty;
			string newFile = string.Empty;
			try
			{
				path = Path.GetDirectoryName(fileName);
				newFile = Path.Combine(path, extFile);
				// Move throws IOException if the target name already exists, for example when two
				// long names share the same last 9 characters. The error is shown to the user and
				// rethrown, which stops GetDBFFiles.
				System.IO.File.Move(fileName, newFile);
				System.IO.File.Delete(fileName);
			}
			catch (IOException exception)
			{
				string mess = exception.ToString();
				MessageBox.Show(mess);
				throw exception;
			}
			catch (Exception exception)
			{
				string mess = exception.ToString();
				MessageBox.Show(mess);
				throw exception;
			}

		}

		public static string[] GetDBFFiles(string directory)
		{
            List<string> names = new List<string>();

            // Cutoff for file age: with FilesMinusDey = 30, any file last written more than 30
            // days before now is skipped below.
            DateTime compareDate = DateTime.Now.AddDays(System.Convert.ToDouble(FilesMinusDey) * -1);

            if (!Directory.Exists(directory))
                throw new DIException("Не правильно задана директория с *.dbf файлами");

			#region Если файлы с именами больше вох баз
			// Renaming has to come before the listing so that the returned names are the shortened
			// ones and not the originals, which no longer exist after the move.
			RenameDbfFiles(directory);
			#endregion


            string[] files = Directory.GetFiles(directory, "*.dbf",
                SearchOption.TopDirectoryOnly);


            for (int i = 0; i < files.Length; i++)
            {
                string f = files[i];
                DateTime modify = System.IO.File.GetLastWriteTime(f);
                if (modify < compareDate)
                {
                    continue;
                }

                // Only the bare file name is returned, which fits the tableName parameter of the
                // readers below; they take the directory separately.
                names.Add(Path.GetFileName(f));
            }
			return names.ToArray();
		}

		/// <summary>
		/// Lists top-level files whose names start with digits, a dot and digits, whatever the
		/// extension. The pattern is anchored only at the start, so "123.45" and "123.45abc" both
		/// match, while "abc.sst" and "123" do not.
		/// </summary>
		public static string[] GetSSTFiles(string directory)
		{
			if (!Directory.Exists(directory))
				throw new DIException("Не правильно зада директория с *.sst файлами");

			string[] files = Directory.GetFiles(directory, "*",
				SearchOption.TopDirectoryOnly);

            Regex rFile = new Regex(@"^(?<fileName>\d+\.\d+)\s*", RegexOptions.IgnoreCase | RegexOptions.Multiline);

            List<string> names = new List<string>();
			for (int i = 0; i < files.Length; i++)
			{
				string f = Path.GetFileName(files[i]);
                if (rFile.IsMatch(f))
                    names.Add(f);
			}
			return names.ToArray();
		}

		/// <summary>
		/// Lists every top-level *.sst file by extension alone, without the name pattern check.
		/// </summary>
		public static string[] GetSSTFiles1(string directory)
		{
			if (!Directory.Exists(directory))
				throw new DIException("Не правильно зада директория с *.sst файлами");

			string[] files = Directory.GetFiles(directory, "*.sst",
				SearchOption.TopDirectoryOnly);

			List<string> names = new List<string>();
			for (int i = 0; i < files.Length; i++)
			{
				string f = Path.GetFileName(files[i]);
				names.Add(f);
			}
			return names.ToArray();
		}

        /// <summary>
        /// Builds header info without opening the file. The file name serves as both the number and
        /// the table name, and the file's creation time is used as the waybill date. If the file
        /// does not exist, a WaybillInfo with default field values is returned instead of an error.
        /// </summary>
        public static WaybillInfo GetWaybillInfoTaltalia(string path, string tableName)
        {
            WaybillInfo wi = new WaybillInfo();
            if (System.IO.File.Exists(path + "/" + tableName))
            {
                FileInfo file = new FileInfo(path + "/" + tableName);
                wi.DateWaybill = file.CreationTime;
                wi.NumWayBill = tableName;
                wi.TableName = tableName;
            }
            return wi;
        }

		public static WaybillInfo GetWaybillInfoApteka2002(string path, string tableName)
		{
			WaybillInfo waybillInfo = new WaybillInfo();
			// The Jet dBASE provider treats the directory as the database and each .dbf file in it
			// as a table, so tableName names a file inside path.
			string connectionString =
				"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path +
				";Extended Properties=dBASE IV;User ID=Admin;Password=";
			string sqlQuery = "SELECT NDOC, DATEDOC FROM " + tableName;

			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				try
				{
					OleDbCommand command = new OleDbCommand(sqlQuery, connection);
					connection.Open();
					OleDbDataReader reader = command.ExecuteReader();

					// TableName is set before reading, so it is filled even when the table has no
					// rows.
					waybillInfo.TableName = tableName;
					// Only the first row supplies the header. A NULL field leaves the matching
					// WaybillInfo default in place.
					if (reader.Read())
					{
						if (!reader.IsDBNull(0))
						{
							waybillInfo.NumWayBill = reader.GetString(0);
						}
						if (!reader.IsDBNull(1))
						{
							waybillInfo.DateWaybill = reader.GetDateTime(1);
						}
					}

					return waybillInfo;
				}
				catch (OleDbException exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
				catch (Exception exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
			}
		}

		public static WaybillInfo GetWaybillInfoCia(string path, string tableName)
		{
			string tn = string.Empty;
			// The query needs the table name without ".dbf". The check is case-sensitive, so
			// "N1234.dbf" becomes "N1234" while "N1234.DBF" is used unchanged.
			if (tableName.EndsWith(".dbf"))
			{
				tn = tableName.Substring(0, tableName.Length - 4);
			}
			else
			{
				tn = tableName;
			}

			string connectionString =
				"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path +
				";Extended Properties=dBASE IV;User ID=Admin;Password=";
			string sqlQuery = "select DCODE,DATE_DOC from " + tn;

			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				try
				{
					OleDbCommand command = new OleDbCommand(sqlQuery, connection);
					connection.Open();
					OleDbDataReader reader = command.ExecuteReader();

					WaybillInfo wi = new WaybillInfo();
					// TableName keeps the name as passed in, extension included, unlike the name
					// used in the query.
					wi.TableName = tableName;
					if (reader.Read())
					{
						if (!reader.IsDBNull(0))
						{
							wi.NumWayBill = reader.GetString(0);
						}
						if (!reader.IsDBNull(1))
						{
							// DATE_DOC is stored as text and parsed with the current culture. Text
							// that does not parse gives the current time as the date instead of
							// failing.
							string date = reader.GetString(1);
							DateTime time;
							if (DateTime.TryParse(date, out time))
							{
								wi.DateWaybill = time;
							}
							else
							{
								wi.DateWaybill = DateTime.Now;
							}
						}
					}

					return wi;
				}
				catch (OleDbException exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
				catch (Exception exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
			}
		}

		public static WaybillInfo GetWaybillInfo(string path, string tableName)
		{
			string connectionString =
				"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path +
				";Extended Properties=dBASE IV;User ID=Admin;Password=";
			string sqlQuery = "select NUMNAK,DATAGOT from " + tableName;

			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				try
				{
					OleDbCommand command = new OleDbCommand(sqlQuery, connection);
					connection.Open();
					OleDbDataReader reader = command.ExecuteReader();

					WaybillInfo wi = new WaybillInfo();
					wi.TableName = tableName;
					if (reader.Read())
					{
						if (!reader.IsDBNull(0))
						{
							// NUMNAK is numeric in this format, so the number is formatted with
							// the current culture; for example, 1234 becomes "1234".
							wi.NumWayBill = reader.GetDouble(0).ToString();
						}
						if (!reader.IsDBNull(1))
						{
							wi.DateWaybill = reader.GetDateTime(1);
						}
					}

					return wi;
				}
				catch (OleDbException exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
				catch (Exception exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
			}
		}

		public static MoronDataTable GetCIAData(string path, string tableName)
		{
			// Reads the CIA format through the ODBC dBase driver into a typed CIADataTable, then
			// copies the fields into MoronDataTable row by row below.
			string sqlQuery =
@"SELECT CODE, KOLVO, PRICE_OPL, 
SUM_BASE,NDS_PR, 
NDS_SUM, SUM_OPL, NSP, 
PRICE_BASE, 
PRO, PRO_NNDS, PRO_PR, 
NC_IMP_PR, NC_IMP_SUM, NC_OPT_PR, NC_OPT_SUM, 
PRICE_OPT, PRICE_REES, DATE_REES, SERIES, 
WEIGHT, DCODE, DATE_DOC, GTD, ID, 
SERT_N, ID_APTEKA, ID_FILIAL, PRICE_O, 
XCONCEPT, TAM_PER, TAM_SUM, PRODUCT, 
PRODUCER, SROK_S, NSP_PR, EAN13, 
FARMCODE, SE_NUM, SE_ORG, SE_SROK
FROM " + tableName;

			string connectionString =
"CollatingSequence=ASCII;DBQ=" + path +
";DefaultDir=" + path +
";Deleted=0;Driver={Microsoft dBase Driver (*.dbf)};FIL=dBase 5.0;MaxBufferSize=2048;" +
"MaxScanRows=8;PageTimeout=5;SafeTransactions=0;Statistics=0;Threads=3;UID=admin;";

			CIADataTable result = new CIADataTable();
			using (OdbcConnection connection = new OdbcConnection(connectionString))
			{
				try
				{
					OdbcCommand command = new OdbcCommand(sqlQuery, connection);
					OdbcDataAdapter adapter = new OdbcDataAdapter(command);
					// Fill opens and closes the connection itself, so no explicit Open is needed;
					// the using block only disposes it.
					adapter.Fill(result);
				}
				catch (OleDbException exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
				catch (Exception exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
			}
			MoronDataTable moronTable = new MoronDataTable();
			// Splits a producer such as "Pharma Ltd (Germany)" into prod "Pharma Ltd " (trailing
			// space kept) and country "Germany". The country may hold only word characters, so
			// "Pharma Ltd (South Korea)" does not match and both parts stay empty.
			Regex r = new Regex("(?<prod>[^(]+)\\((?<country>\\w*)\\)", RegexOptions.IgnoreCase);
			foreach (CIARow ciaRow in result.Rows)
			{
				MoronRow moronRow = moronTable.NewMoronRow();
				if (!ciaRow.IsDCODENull())
					moronRow.NUMNAK = ciaRow.DCODE;
				// The text date columns are parsed with the current culture. A value that does not
				// parse leaves the target column at its default instead of failing the row.
				if (!ciaRow.IsDATE_DOCNull())
				{
					string d = ciaRow.DATE_DOC;
					DateTime res;
					if (DateTime.TryParse(d, out res))
					{
						moronRow.DATAGOT = res;
					}
				}
				if (!ciaRow.IsCODENull())
					moronRow.KODNLKLEK = ciaRow.CODE;
				if (!ciaRow.IsEAN13Null())
					moronRow.EAN13 = ciaRow.EAN13;
				if (!ciaRow.IsPRICE_BASENull())
					moronRow.CENAPRBNDS = ciaRow.PRICE_BASE;
				if (!ciaRow.IsPRICE_OPLNull())
					moronRow.CENAPROD = ciaRow.PRICE_OPL;
				moronRow.COUNT = ciaRow.KOLVO;
				if (!ciaRow.IsSERIESNull())
					moronRow.SERIJ = ciaRow.SERIES;
				if (!ciaRow.IsSROK_SNull())
				{
					string d = ciaRow.SROK_S;
					DateTime res;
					if (DateTime.TryParse(d, out res))
					{
						moronRow.SROKGOD = res;
					}
				}
				if (!ciaRow.IsPRODUCTNull())
				{
					string name = ciaRow.PRODUCT;
					name = name.Replace("@", string.Empty);
					name = name.Replace("#", string.Empty);
					moronRow.NAMLEK = name;
				}
				// Both start empty, so NAMSTRANA and NAMZAVOD are set on every row, even when the
				// producer is empty or does not fit the pattern.
				string country = string.Empty;
				string manufact = string.Empty;
				string producer = ciaRow.PRODUCER;
				if (!string.IsNullOrEmpty(producer))
				{
					Match m = r.Match(producer);
					if (m != null)
					{
						country = m.Groups["country"].Value;
						manufact = m.Groups["prod"].Value;
					}
				}
				
				moronRow.NAMSTRANA = country;
				moronRow.NAMZAVOD = manufact;

				if (!ciaRow.IsNDS_PRNull())
					moronRow.PRCNDS = ciaRow.NDS_PR;
				if (!ciaRow.IsPRICE_REESNull())
					moronRow.CENAREE = ciaRow.PRICE_REES;

				if (!ciaRow.IsDATE_REESNull())
				{
					string d = ciaRow.DATE_REES;
					DateTime res;
					if (DateTime.TryParse(d, out res))
					{
						moronRow.DATAREE = res;
					}
				}
				
				if (!ciaRow.IsGTDNull())
					moronRow.NUMDECLARE = ciaRow.GTD;
				if (!ciaRow.IsSE_NUMNull())
					moronRow.NUMBER = ciaRow.SE_NUM;
				if (!ciaRow.IsSE_SROKNull())
				{
					string d = ciaRow.SE_SROK;
					DateTime res;
					if (DateTime.TryParse(d, out res))
					{
						moronRow.SROK = res;
					}
				}
				if (!ciaRow.IsSE_ORGNull())
					moronRow.NAMEPRINT = ciaRow.SE_ORG;
				if (!ciaRow.IsSUM_BASENull())
					moronRow.SUMBNDS = ciaRow.SUM_BASE;
				if (!ciaRow.IsNC_IMP_PRNull())
					moronRow.NACIMP = ciaRow.NC_IMP_PR;
				if (!ciaRow.IsNC_OPT_PRNull())
					moronRow.NACOPT = ciaRow.NC_OPT_PR;

				moronTable.Rows.Add(moronRow);
			}

			return moronTable;
		}

		public static MoronDataTable GetApteka2002Data(string path, string tableName)
		{
			// The SQL aliases rename the Apteka2002 fields to the MoronDataTable column names, so
			// Fill maps them by name with no per-row code. Columns without an alias, such as
			// EAN13, DATEMADE and SUMPAY, are matched by their own names.
			string sqlControlQuery =
@"SELECT NDOC as `NUMNAK`, DATEDOC as `DATAGOT`, CODEPST as `KODNLKLEK`, EAN13, PRICE1 as `CENARAS`, 
PRICE2 as `CENAPROD`, PRICE2N as `CENAPRBNDS`, PRCIMP as `NACIMP`, PRCOPT as `NACOPT`, QNT as `COUNT`, SER as `SERIJ`, 
GDATE as `SROKGOD`, DATEMADE , NAME as `NAMLEK`, CNTR as `NAMSTRANA`, FIRM as `NAMZAVOD`, QNTPACK as `KOLUP`, NDS as `PRCNDS`, 
NSP as `PRCNSP`, GNVLS as `OBAS`, REGPRC as `CENAREE`, DATEPRC  as `DATAREE`, NUMGTD as `NUMDECLARE`, SERTIF as `NUMBER`, 
SERTDATE as `SROK`, SERTORG as `NAMEPRINT`, SUMPAY, SUMNDS10 as `NDS10`, SUMNDS20 as `NDS20`, SUM10 as `SUMNDS10`, 
SUM20 as `SUMNDS20`, SUM0 as `SUMNDS0`
FROM " + tableName;

			string connectionString =
"CollatingSequence=ASCII;DBQ=" + path +
";DefaultDir=" + path +
";Deleted=0;Driver={Microsoft dBase Driver (*.dbf)};FIL=dBase 5.0;MaxBufferSize=2048;" +
"MaxScanRows=8;PageTimeout=5;SafeTransactions=0;Statistics=0;Threads=3;UID=admin;";

			MoronDataTable result = new MoronDataTable();
			// The connection is disposed in the finally block instead of a using statement. Fill
			// opens and closes it as needed.
			OdbcConnection connection = new OdbcConnection(connectionString);
			try
			{
				OdbcCommand command = new OdbcCommand(sqlControlQuery, connection);
				OdbcDataAdapter adapter = new OdbcDataAdapter(command);
				adapter.Fill(result);

				return result;
			}
            catch (OleDbException exception)
            {
                throw new DIException(
                    "Невозможно прочитать накладную! " + tableName,
                    exception);
            }
            catch (Exception exception)
            {
                throw new DIException(
                    "Невозможно прочитать накладную! " + tableName,
                    exception);
            }
            finally
            {
                if (connection != null)
				    connection.Dispose();
			}
		}

		public static MoronDataTable GetMoronData(string path, string tableName)
		{
			string connectionString =
				"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path +
				";Extended Properties=dBASE IV;User ID=Admin;Password=";
			// The Moron format already uses the target column names, so the columns are selected
			// directly and Fill copies them without renaming.
			string sqlQuery =
@"SELECT   NUMNAK, DATAGOT, KODAPTEK, KODPOSTAV, KODNLKLEK, EAN13, CENARAS, CENARASDOL, CENAPRBNDS, CENAPROD, COUNT, SERIJ, 
SROKGOD, PRZPROD, NAMLEK, KODSTN, KODZAVOD, NAMSTRANA, NAMZAVOD, VID, KOLUP, PRCNDS, PRCNSP, OBAS, CENAREE, DATAREE, 
CENAREC, NUMDECLARE, NUMBER, SROK, NAMEPRINT, KODORG, PRZ_PRI, SUMBNDS, NDS10, NDS20, SUMNDS10, SUMNDS20, SUMNDS0, 
NACIMP, NACOPT from " + tableName;

			MoronDataTable result = new MoronDataTable();
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				try
				{
					OleDbCommand command = new OleDbCommand(sqlQuery, connection);
					// Because the connection is opened explicitly, Fill leaves it open, and the
					// using block closes it.
					connection.Open();
					OleDbDataAdapter adapter = new OleDbDataAdapter(command);
					adapter.Fill(result);

					return result;
				}
				catch (OleDbException exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
				catch (Exception exception)
				{
					throw new DIException(
						"Невозможно прочитать накладную! " + tableName,
						exception);
				}
			}
		}

		/// <summary>
		/// Uses TaltaliaLoader for the distributor's own format. A file the loader cannot read, or a
		/// header number that is not numeric, aborts the whole import.
		/// </summary>
		public static MoronDataTable GetTaltaliaData(string path, string tableName)
		{
            MoronDataTable moronDataTable = new MoronDataTable();
            TaltaliaUtil.TaltaliaLoader loader = new TaltaliaLoader();

            loader.DataFilePath = path + "/" + tableName;
            if (!loader.Load())
                throw new DIException("Не удалось импортировать накладную");
            
            NkldHeader header = loader.Nkld.Header;
            double numNak;
            string num = header.NDOC;
            // Turns "123/4" into "123.4" for the invariant parse. NUMNAK then stores the header
            // number exactly as written in the document.
            num = num.Replace('/', '.');
            if (!double.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out numNak))
            {
                throw new DIException("Не удалось импортировать накладную");
            }
            DateTime dateNak = header.DATEDOC;

            foreach (NkldItemInfo item in loader.Nkld)
            {
                try
                {
                    MoronRow row = moronDataTable.NewMoronRow();
                    row.EAN13 = item.EAN13;
                    row.NUMNAK = header.NDOC;
                    row.DATAGOT = dateNak;
                    row.KODNLKLEK = System.Convert.ToDouble(item.CODEPST);
                    row.CENARAS = System.Convert.ToDouble(item.PRICE1);
                    row.CENAPRBNDS = System.Convert.ToDouble(item.PRICE2N);
                    row.CENAPROD = System.Convert.ToDouble(item.PRICE2);
                    row.COUNT = System.Convert.ToDouble(item.QNT);
                    row.SERIJ = item.SER;
                    row.SROKGOD = item.GDATE;
                    row.NAMLEK = item.NAME;
                    row.NAMSTRANA = item.CNTR;
                    row.NAMZAVOD = item.FIRM;
                    row.KOLUP = System.Convert.ToDouble(item.QNTPACK);
                    row.PRCNDS = System.Convert.ToDouble(item.NDS);
                    row.PRCNSP = item.NSP;
                    row.OBAS = System.Convert.ToDouble(item.GNVLS);
                    row.CENAREE = System.Convert.ToDouble(item.REGPRC);
                    row.DATAREE = item.DATEPRC;
                    row.NUMDECLARE = item.NUMGTD;
                    row.NUMBER = item.SERTIF;
                    row.SROK = item.SERTDATE;
                    row.NAMEPRINT = item.SERTORG;
                    row.NDS10 = System.Convert.ToDouble(item.SUMNDS10);
                    // The loader's SUMNDS18 sum is stored in the NDS20 column.
                    row.NDS20 = System.Convert.ToDouble(item.SUMNDS18);
                    row.NACIMP = System.Convert.ToDouble(item.PRCIMP);
                    row.NACOPT = System.Convert.ToDouble(item.PRCOPT);
                    moronDataTable.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

			return moronDataTable;
		}
	}
}
