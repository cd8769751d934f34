/*
 * Reads stock rows for one contragent from a SQL Server database and writes them into ASSORT.DBF
 * inside a configured folder. GetData runs a parameterized join of goods-to-contragent links with
 * unblocked parties that still have remaining quantity, stamping each row with the caller's org
 * id. SaveData first replaces the DBF with a fresh copy of the template kept in the template
 * subfolder, then opens the folder through OLE DB and inserts every row. ConnectionString and Path
 * must both be set before use, because their getters throw when empty.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;

namespace ToVALMEDOR
{
    public sealed class VALMEDORUnloader : IESFIUnloader
    {
        public const string TemplteFolder = "TemplteFolder/";
        public const string TableName = "ASSORT";
        public const string FileName = "ASSORT.DBF";

        #region Параметры

        private string _path;
        private string _conString;

        /// <summary>
        /// Validated on every read: it throws if unset or if the directory does not exist, so every
        /// derived path and SaveData fail before touching any file.
        /// </summary>
        public string Path
        {
            get
            {
                if (String.IsNullOrEmpty(_path))
                    throw new Exception("Не задан путь к папке с dbf");

                if (!System.IO.Directory.Exists(_path))
                    throw new Exception("Пути " + _path + " не существует");

                return _path;
            }
            set
            {
                _path = value;
            }
        }

        public string PathToTemplateFolder
        {
            get
            {
                // Example: Path "C:\dbf" gives "C:\dbf/TemplteFolder/"; the constant already ends
                // with a slash, so PathToTemplateFile appends the file name directly.
                return Path + "/" + TemplteFolder;
            }
        }

        /// <summary>
        /// The file SaveData writes into; it is deleted and recreated from the template on each
        /// save, so earlier contents are not kept.
        /// </summary>
        public string PathToOldFile
        {
            get
            {
                return Path + "/" + FileName;
            }
        }

        public string PathToTemplateFile
        {
            get
            {
                return PathToTemplateFolder + FileName;
            }
        }

 

        public string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(_conString))
                    throw new Exception("Не определена строка подключения к БД");

                return _conString;
            }
            set
            {
                _conString = value;
            }
        }

        #endregion Параметры

        #region IESFIUnloader Members

        public DataTable GetData(int contragentId,int org_Id)
        {
            // @org_id is selected as a constant so each row carries the caller's value as ORG_ID;
            // the column order ORG_ID, DRUG_ID, PRICE, QTTY, DEPT_NUM is what SaveData inserts by
            // position.
            string sql = @"SELECT @org_id AS ORG_ID, CA.GoodsVsContragents.GoodsCode AS DRUG_ID, 
CD.Parties.RetailPrice AS PRICE, cast(CD.Parties.RestQntty as decimal(12,2)) AS QTTY, 
 CD.Parties.DepartmentId AS DEPT_NUM
FROM         CA.GoodsVsContragents INNER JOIN
CD.Parties ON CA.GoodsVsContragents.GoodsId = CD.Parties.GoodsId
WHERE     (CA.GoodsVsContragents.ContragentId = @contragentId) 
AND (CD.Parties.Blocked = 0) 
AND (CD.Parties.RestQntty > 0)";

            DataTable table = new DataTable();
            // SqlDataAdapter.Fill opens and closes the connection itself, which is why no explicit
            // Open appears here.
            using (SqlConnection con = new SqlConnection(ConnectionString))
                try
                {
                    SqlCommand com = new SqlCommand(sql, con);
                    SqlDataAdapter adapter;
                    com.Parameters.AddWithValue("@org_id", org_Id);

                    com.Parameters.AddWithValue("@contragentId", contragentId);
                    adapter = new SqlDataAdapter(com);
                    adapter.Fill(table);

                }
                catch (SqlException ex)
                {
                    ex.ToString();
                    throw (ex);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    throw (ex);
                }
            // When no party matches, the table comes back with its columns but no rows.
            return table;
        }

        public bool SaveData(DataTable data)
        {

            string insertStr = @"INSERT INTO ASSORT (ORG_ID,DRUG_ID,PRICE,QTTY,DEPT_NUM) 
VALUES (?,?,?,?,?)";

            // Data Source is the folder, not a file: with dBASE IV extended properties each DBF in
            // it acts as a table, so ASSORT in the insert refers to ASSORT.DBF.
            String connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path
                                + ";Extended Properties=dBASE IV;";
            // The template copy happens before the connection opens, so inserts go into an empty
            // file with the template's structure.
            CopyTemplate();
            using (OleDbConnection con = new OleDbConnection(connectionString))
                try
                {
                    OleDbCommand command = new OleDbCommand(insertStr, con);
                    con.Open();
                    // Parameters are rebuilt per row because OLE DB binds "?" placeholders by
                    // position; row[0] to row[4] must follow GetData's column order. An empty
                    // table leaves only the fresh template file.
                    foreach (DataRow row in data.Rows)
                    {
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("?", row[0]);
                        command.Parameters.AddWithValue("?", row[1]);
                        command.Parameters.AddWithValue("?", row[2]);
                        command.Parameters.AddWithValue("?", row[3]);
                        command.Parameters.AddWithValue("?", row[4]);
                        command.ExecuteNonQuery();
                    }
                }
                catch (OleDbException ex)
                {
                    ex.ToString();
                    throw (ex);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    throw (ex);
                }
            // True only when no exception escaped; failures reach the caller as exceptions, never
            // as false.
            return true;
        }

        private void CopyTemplate()
        {
            try
            {
                // A missing template raises an error before the old file is deleted, so the
                // previous export stays in place.
                if (!System.IO.File.Exists(PathToTemplateFile))
                    throw new Exception("Файла щаблона не существует");


                // File.Copy without the overwrite flag throws if the target exists, hence the
                // delete first.
                if (System.IO.File.Exists(PathToOldFile))
                    System.IO.File.Delete(PathToOldFile);
                System.IO.File.Copy(PathToTemplateFile, PathToOldFile);
            }
            catch (System.IO.IOException ex)
            {
                ex.ToString();
                throw;
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw;
            }
        }

        #endregion
    }
}
