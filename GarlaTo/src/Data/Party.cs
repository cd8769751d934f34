/*
 * Static lookups over documents and parties, each opening its own connection from the
 * application's connection string and running one parameterized query. The scalar lookups return a
 * fallback instead of a value on a missing row or NULL: 0 from GetParentId and GetPartyCount, and
 * -1 from the others. Those that catch errors show a message box first and then return the same
 * fallback. PopulatePartyTable fills a caller-owned typed table with the current batch balances of
 * one department or of all departments.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using GarlaTo.DataSets.UtilTableAdapters;
using GarlaTo.DataSets;
using System.Windows.Forms;

namespace GarlaTo.Data
{
    public class Party
    {
        /// <summary>
        /// Возвращает родительский Id документа (по dbo.Documents (Id,ParentId))
        /// </summary>
        /// <param name="id">Id документа</param>
        /// <returns>Id родителя</returns>
        public static int GetParentId(int id)
        {
            // The recursive query starts at the given document and follows ParentId upward until
            // it reaches a row whose ParentId is NULL, and that root is returned. For example, if
            // document 12 has parent 7 and 7 has no parent, the result is 7. A document with no
            // parent returns its own Id.
            const string sql = @"with data(id,pid)
as
(
select id, parentid from CA.Documents as d1 where id = @id--  200002539
union all
select d2.id, d2.parentid from CA.Documents as d2 inner join data on d2.id = data.PId
)
select top 1 id from data where pid is null";
            string conStr = Properties.Settings.Default.ValmeTorConnectionString;
            using (SqlConnection conn = new SqlConnection(conStr))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    SqlParameter par = new SqlParameter("@id", SqlDbType.Int);

                    par.Value = id;
                    cmd.Parameters.Add(par);

                    conn.Open();
                    object ret = cmd.ExecuteScalar();

                    // An unknown id yields no row and so a null scalar, and a NULL id yields
                    // DBNull; both map to 0, as does any failure after the message box.
                    if (Convert.IsDBNull(ret) || (ret == null))
                        return 0;

                    // The unboxing cast requires the scalar to be exactly an int; any other
                    // numeric type throws and ends in the catch below.
                    return (int)ret;

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Нельзя получить номер накладной\n" + ex.Message);
                    return 0;
                }
            }
        }


        /// <summary>
        /// Возвращает общее количество товара, поступившего по партии.
        /// </summary>
        /// <param name="partyId">Id партии</param>
        /// <returns></returns>
        public static int  GetPartyCount(int partyId)
        {
            UtilQueries ut = new UtilQueries();

            object ret = ut.GetPartyCount(partyId);

            // Errors from the UtilQueries call are not caught here and reach the caller. A DBNull
            // result maps to 0, and a null result also becomes 0 through Convert.ToInt32.
            if (!Convert.IsDBNull(ret))
                return Convert.ToInt32(ret);
            else
                return 0;
        }

        /// <summary>
        /// Возвращает  Id документа партии
        /// </summary>
        /// <param name="partyId">Id документа.</param>
        /// <returns></returns>
        public static int GetPartyDocId(int partyId)
        {
            // Returns the DocId of the party, or -1 when the party does not exist, its DocId is
            // NULL, or the query fails, so callers must treat -1 as not found.
            const string sql = @"SELECT DocId FROM CD.Parties WHERE Id = @Id";

            string connStr = Properties.Settings.Default.ValmeTorConnectionString;
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@Id", partyId);

                    conn.Open();

                    object id = cmd.ExecuteScalar();
                    if (Convert.IsDBNull(id)||(id==null))
                        return -1;

                    return Convert.ToInt32(id);

                }
                catch (SqlException ex)
                {
                    MessageBox.Show("Нельзя получить Id документа партии\n" + ex.ToString());
                    return -1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Нельзя получить Id документа партии\n" + ex.ToString());
                    return -1;
                }
            }
        }


        /// <summary>
        /// Возвращает Id департамента подразделения, которое привязано к документу. 
        /// </summary>
        /// <param name="docId"></param>
        /// <returns></returns>
        public static int GetDepartmentIdFromDocument(int docId)
        {
            // As in GetPartyDocId, a missing document, a NULL DepartmentId and a failed query all
            // give -1, and a failure shows its error first.
            const string sql = @"select DepartmentId 
from CA.Documents
where Id = @Id";
            string conStr = Properties.Settings.Default.ValmeTorConnectionString;
            using (SqlConnection conn = new SqlConnection(conStr))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    SqlParameter par = new SqlParameter("@Id", SqlDbType.Int);

                    par.Value = docId;
                    cmd.Parameters.Add(par);

                    conn.Open();

                    object ret = cmd.ExecuteScalar();
                    if (Convert.IsDBNull(ret) || (ret == null))
                        return -1;

                    return Convert.ToInt32(ret);

                }
                catch (SqlException ex)
                {
                    MessageBox.Show("Нельзя получить департамент подразделения\n" + ex.ToString());
                    return -1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Нельзя получить департамент подразделения\n" + ex.ToString());
                    return -1;
                }

            }
        }

        /// <summary>
        /// Возвращает Id контрагента документа
        /// </summary>
        /// <param name="docId"></param>
        /// <returns></returns>
        public static int GetContragentIdFromDocument(int docId)
        {
            const string sql = @"SELECT     ContragentId
FROM         CA.Documents
WHERE     (Id = @id)";
            string conStr = Properties.Settings.Default.ValmeTorConnectionString;
            using (SqlConnection conn = new SqlConnection(conStr))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    SqlParameter par = new SqlParameter("@id", SqlDbType.Int);

                    par.Value = docId;
                    cmd.Parameters.Add(par);

                    conn.Open();
                    object ret = cmd.ExecuteScalar();

                    // Missing documents and NULL contragents give -1. The unboxing cast on the
                    // next line needs an int scalar, and any exception shows a dialog and also
                    // returns -1.
                    if (Convert.IsDBNull(ret) || (ret==null))
                        return -1;

                    return (int) ret;

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Нельзя получить номер накладной\n" + ex.Message);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Заполняет таблицу Current остатками по батчам на отделе
        /// </summary>
        /// <param name="deptId">id отдела</param>
        /// <param name="minusDay">Количество дней для учета расчета остатка</param>
        public static void PopulatePartyTable(DataSets.Util.CurrentPartyDataTable table,int deptId, int minusDay)
        {
            // The table is emptied and its changes accepted first, so the caller's table holds
            // only this call's rows and starts with no pending changes.
            table.Rows.Clear();
            table.AcceptChanges();

            #region SQL
            // A @DeptId of -100 selects parties of every department; any other value limits both
            // steps to that department. The query gathers two sets of parties: those whose summed
            // line quantity is positive in documents dated before today's midnight shifted by
            // @MinusDay days, and those with RestQntty above zero. It removes duplicates in @tab1
            // and returns their details ordered by FullName. For example, @MinusDay = -3 counts
            // documents dated before midnight three days ago. Inner joins drop parties lacking an
            // input line, a contragent or a goods view row.
            const string sql =
                         @"DECLARE @tab TABLE (PartyId int, Id int IDENTITY (1, 1), UNIQUE CLUSTERED (PartyId, Id)) 
IF (@DeptId = - 100) BEGIN INSERT INTO @tab (PartyId)
SELECT        CA.GoodsDocLines.PartyId
FROM    CA.GoodsDocLines INNER JOIN CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
WHERE        CA.Documents.DocDate < 
DATEADD(d,@MinusDay, CONVERT(DATETIME, CONVERT(VARCHAR(12), GETDATE(), 102), 102))
GROUP BY CA.GoodsDocLines.PartyId
HAVING        (SUM(CA.GoodsDocLines.Qntty) > 0)
INSERT   INTO    @tab (PartyId)
SELECT   Id
FROM   CD.Parties
WHERE  RestQntty > 0 END ELSE
BEGIN
INSERT INTO @tab(PartyId)
SELECT        CA.GoodsDocLines.PartyId
FROM  CA.GoodsDocLines
INNER JOIN CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
WHERE  
CA.Documents.DocDate<DATEADD(d,@MinusDay,CONVERT(DATETIME,CONVERT(VARCHAR(12),GETDATE(),102),102))
AND CA.Documents.DepartmentId = @DeptId
GROUP BY CA.GoodsDocLines.PartyId
HAVING   (SUM(CA.GoodsDocLines.Qntty)>0)
INSERT INTO @tab(PartyId)
SELECT  Id
FROM   CD.Parties
WHERE  DepartmentId=@DeptId AND RestQntty>0
END
DECLARE @tab1 TABLE (Id int PRIMARY KEY CLUSTERED)
INSERT INTO @tab1(Id)
SELECT DISTINCT   PartyId
FROM  @tab

SELECT vwGoodsDetailed.FullName, CD.Parties.RetailPrice, CD.Parties.RestQntty,
CD.Parties.Blocked, CD.Parties.Id, CD.InputLines.BatchNumber, CD.Parties.BarCode,
CD.InputLines.DocQntty, CA.Contragents.Name AS cName, CD.InputLines.ContragentDocDate,
CD.InputLines.SupplierPrice, vwGoodsDetailed.ManufacturerName, CD.InputLines.ReadyBefore,
CD.Parties.GoodsId as GoodsId
FROM  CA.Contragents INNER JOIN CD.InputLines
ON CA.Contragents.Id = CD.InputLines.ContragentId INNER JOIN
CD.Parties ON CD.InputLines.Id = CD.Parties.InputLineId INNER JOIN vwGoodsDetailed
ON CD.Parties.GoodsId = vwGoodsDetailed.Id INNER JOIN @tab1 AS t
ON t.Id = CD.Parties.Id  ORDER BY 1";
            #endregion SQL

            string connStr = Properties.Settings.Default.ValmeTorConnectionString;
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                // Both parameters go through AddWithValue, so both are sent as int.
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@DeptId", deptId);
                cmd.Parameters.AddWithValue("@MinusDay", minusDay);

                conn.Open();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DataSets.Util.CurrentPartyRow row = table.NewCurrentPartyRow();

                        // Columns are read by position, so these indexes must follow the SELECT
                        // list order 0 to 13. Reordering the SELECT without updating them
                        // misassigns values or throws.
                        row.FullName = reader.GetString(0);
                        row.RetailPrice = reader.GetDecimal(1);
                        row.RestQntty = reader.GetInt32(2);
                        row.Blocked = reader.GetBoolean(3);
                        row.Id = reader.GetInt32(4);
                        // Only BatchNumber and ReadyBefore are null-checked and left unset when
                        // NULL; every other column must be non-null or its getter throws.
                        if(!reader.IsDBNull(5))
                            row.BatchNumber = reader.GetString(5);
                        row.BarCode = reader.GetString(6);
                        row.DocQntty = reader.GetInt32(7);
                        row.cName = reader.GetString(8);
                        row.ContragentDocDate = reader.GetDateTime(9);
                        row.SupplierPrice = reader.GetDecimal(10);
                        row.ManufacturerName = reader.GetString(11);
                        if (!reader.IsDBNull(12))
                            row.ReadyBefore = reader.GetDateTime(12);
                        row.GoodsId = reader.GetInt32(13);
                        // Each row is added as new, so after filling, the rows stay in the Added
                        // state until the caller accepts changes.
                        table.Rows.Add(row);
                    }
                }
            }

        }
    }
}
