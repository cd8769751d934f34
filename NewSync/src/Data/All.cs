/*
 * Reads Id and MD pairs from the CA, CD and CO tables and uses them to decide which rows of one
 * table need an INSERT or an UPDATE. GetMD looks up one row's MD by Id. GetNewUpdateRows calls
 * GetMD once per item to mark each item as new or changed. The other readers collect Id and MD
 * pairs of rows tied to one document. GetChildForDocuments and GetChildForILDocuments store their
 * results in the static dictionaries docTables and ilDocTables, which every caller shares. GetSumm
 * and IsUnloaded are separate single-value queries that run in the same open, query and close
 * pattern.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using NewSync.Log;


namespace NewSync.Data
{
    public class All
    {
        #region Const

        /// <summary>
        /// Table names in schema.table form. The same strings are the keys of docTables and
        /// ilDocTables, and they can be passed as tableName to GetMD and GetNewUpdateRows.
        /// </summary>
        public const string Documents = "CA.Documents";
        public const string Contragents = "CA.Contragents";
        public const string DepartmentUsers = "CD.DepartmentUsers";
        public const string CashRegisterShifts = "CD.CashRegisterShifts";
        public const string CashRegisters = "CD.CashRegisters";
        public const string DocTypes = "CO.DocTypes";
        public const string Manufacturers = "CO.Manufacturers";
        public const string AssessmentGroup = "CO.AssessmentGroup";
        public const string MedForm = "CO.MedForm";
        public const string Catalog = "CO.Catalog";
        public const string Assortment = "CA.Assortment";
        public const string Goods = "CA.Goods";
        public const string GoodsVsContragents = "CA.GoodsVsContragents";
        public const string InputLines = "CD.InputLines";
        public const string Documents2 = "CA.Documents";


        #endregion


        /// <summary>
        /// Returns the MD of the row with this Id in tableName, or a null Nullable when no row has
        /// that Id. GetNewUpdateRows reads that null as "insert needed". Each call opens and closes
        /// its own connection.
        /// </summary>
        public static Nullable<DateTime> GetMD(int Id, string tableName)
        {

            Nullable<DateTime> res = new Nullable<DateTime>();

            // The table name is spliced in through String.Format because SQL parameters can only
            // carry values, not identifiers. The text after "--" is an SQL line comment, so it has
            // no effect on the query.
            string query = @"SELECT MD FROM {0}-- CA.Goods
WHERE Id = @Id";
            // The name is bracket-quoted first, so "CA.Goods" becomes "[CA].[Goods]" before it
            // goes into the query text.
            string sql = String.Format(query, QuoteTableName(tableName));


            #region SQl
            try
            {
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand command = new SqlCommand(sql, conn);
                    command.Parameters.AddWithValue("@Id", Id);

                    conn.Open();

                    SqlDataReader reader = command.ExecuteReader();

                    // When no row is read, res keeps its default value, which is a Nullable with
                    // HasValue false.
                    if (reader.Read())
                    {
                        // If the row exists but its MD is NULL in the database, GetDateTime throws
                        // instead of returning a value.
                        res = new Nullable<DateTime>(reader.GetDateTime(0)); 
                    }
                    
                    return res;
                }
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Wraps each dot-separated part in square brackets and doubles any "]" inside a part. For
        /// example, "CA.Go]ods" becomes "[CA].[Go]]ods]". A null or empty name is returned
        /// unchanged.
        /// </summary>
        private static string QuoteTableName(string tableName)
        {
            if (String.IsNullOrEmpty(tableName))
            {
                return tableName;
            }
            string[] parts = tableName.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            }
            return String.Join(".", parts);
        }

        /// <summary>
        /// Returns the Id and MD of the goods reached from document docId through CD.Parties. The
        /// join produces one row per party, so a good that sits in several parties of the document
        /// appears several times. The list capacity of 100 is only an initial size, not a limit.
        /// </summary>
        public static IdMD[] InNKLDGoods(int docId)
        {
            string query = @"SELECT     g.Id, g.MD
FROM         CA.Documents AS d INNER JOIN
                      CD.Parties AS p ON d.Id = p.DocId INNER JOIN
                      CA.Goods AS g ON p.GoodsId = g.Id
WHERE     (d.Id = @Id)";

            try
            {
                List<IdMD> listIdMd = new List<IdMD>(100);
                #region SQL
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand comand = new SqlCommand(query, conn);
                    comand.Parameters.AddWithValue("@Id", docId);

                    conn.Open();
                    SqlDataReader reader = comand.ExecuteReader();
                    int colId = reader.GetOrdinal("Id");
                    int colMD = reader.GetOrdinal("MD");
                    while (reader.Read())
                    {
                        IdMD idmd = new IdMD();
                        idmd.Id = reader.GetInt32(colId);
                        idmd.MD = reader.GetDateTime(colMD);
                        listIdMd.Add(idmd);
                    }
                    return listIdMd.ToArray();
                }
 
                #endregion
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }

        } //InNKLDGoods

        /// <summary>
        /// Compares each incoming item against the stored row in tableName and keeps only the items
        /// that differ, in input order. The result items are copies made by Clone, each with
        /// Operation set. Each input item costs one database round trip through GetMD.
        /// </summary>
        public static IdMD[] GetNewUpdateRows(IdMD[] outerList, string tableName )
        {
            List<IdMD> updateList = new List<IdMD>();
            foreach (IdMD idmd in outerList)
            {
                // A null result means no row with this Id exists yet in tableName.
                Nullable<DateTime> retMD = GetMD(idmd.Id, tableName);
                // A missing row is marked INSERT.
                if (!retMD.HasValue)
                {
                    IdMD newVal = idmd.Clone();
                    newVal.Operation = Operation.INSERT;
                    updateList.Add(newVal);
                }
                else if (retMD.Value != idmd.MD)
                {
                    // A row that exists but has a different MD is marked UPDATE. A row whose MD is
                    // equal is left out of the result. For example, stored MD values {5: T1}
                    // checked against input {5: T1, 7: T2} give a single INSERT for Id 7.
                    IdMD newVal = idmd.Clone();
                    newVal.Operation = Operation.UPDATE;
                    updateList.Add(newVal);
                }

            }


            return updateList.ToArray();
        }


        /// <summary>
        /// Returns the Id and MD of the contragent that document docId refers to through its
        /// ContragentId. There is one pair per matching document row. This method does no
        /// comparison itself; it only reads the pairs.
        /// </summary>
        public static IdMD[] GetNewUpdateContragents(int docId)
        {
            string query = @"SELECT     c.Id, c.MD
FROM         CA.Contragents AS c INNER JOIN
                      CA.Documents AS d ON c.Id = d.ContragentId
WHERE     (d.Id = @Id)";

            try
            {
                List<IdMD> listIdMd = new List<IdMD>(100);
                #region SQL
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand comand = new SqlCommand(query, conn);
                    comand.Parameters.AddWithValue("@Id", docId);

                    conn.Open();
                    SqlDataReader reader = comand.ExecuteReader();
                    int colId = reader.GetOrdinal("Id");
                    int colMD = reader.GetOrdinal("MD");
                    while (reader.Read())
                    {
                        IdMD idmd = new IdMD();
                        idmd.Id = reader.GetInt32(colId);
                        idmd.MD = reader.GetDateTime(colMD);
                        listIdMd.Add(idmd);
                    }
                    return listIdMd.ToArray();
                }

                #endregion
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
        }


        /// <summary>
        /// Returns the Id and MD of the department user that document docId refers to. A document
        /// whose DepartmentUserId matches no row produces an empty array, because the join is an
        /// inner join.
        /// </summary>
        public static IdMD[] GetDepartmentUsersFromDocument(int docId)
        {
            string query = @"SELECT     du.Id, du.MD
FROM         CA.Documents AS d INNER JOIN
                      CD.DepartmentUsers AS du ON d.DepartmentUserId = du.Id
WHERE     (d.Id = @Id)";

            try
            {
                List<IdMD> listIdMd = new List<IdMD>(100);
                #region SQL
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand comand = new SqlCommand(query, conn);
                    comand.Parameters.AddWithValue("@Id", docId);

                    conn.Open();
                    SqlDataReader reader = comand.ExecuteReader();
                    int colId = reader.GetOrdinal("Id");
                    int colMD = reader.GetOrdinal("MD");
                    while (reader.Read())
                    {
                        IdMD idmd = new IdMD();
                        idmd.Id = reader.GetInt32(colId);
                        idmd.MD = reader.GetDateTime(colMD);
                        listIdMd.Add(idmd);
                    }
                    return listIdMd.ToArray();
                }

                #endregion
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }

        } //GetDepartmentUsersFromDocument

        #region DocPart

        /// <summary>
        /// The three keys that GetChildForDocuments fills in docTables.
        /// </summary>
        public static string[] docTablesNames = new string[]{
            DocTypes,DepartmentUsers,Contragents
        };

        /// <summary>
        /// Shared by all callers. Each call to GetChildForDocuments replaces its three entries and
        /// returns this same instance, so a dictionary obtained earlier shows the newer arrays
        /// after a later call.
        /// </summary>
        public static Dictionary<string, IdMD[]> docTables =
            new Dictionary<string, IdMD[]>(3);

        
        /// <summary>
        /// Reads, in one query, the department user, contragent and document type linked to
        /// document docId. The pairs are split into three arrays, one per table name, and stored in
        /// docTables.
        /// </summary>
        public static Dictionary<string, IdMD[]> GetChildForDocuments(int docId)
        {
            // The trailing "ON du.Id = d.DepartmentUserId" belongs to the RIGHT OUTER JOIN.
            // Because of it, a document without a matching department user still returns its row,
            // with the du columns NULL. The contragent and document type joins are inner joins, so
            // a document lacking either of them returns no row at all.
            string query = @"SELECT     du.Id AS duId, du.MD AS duMD, c.Id AS coId, c.MD AS coMD, 
CO.DocTypes.Id AS dtId, CO.DocTypes.MD AS dtMD
FROM         CD.DepartmentUsers AS du RIGHT OUTER JOIN
                      CA.Documents AS d INNER JOIN
                      CA.Contragents AS c ON d.ContragentId = c.Id INNER JOIN
                      CO.DocTypes ON d.DocTypeId = CO.DocTypes.Id ON du.Id = d.DepartmentUserId
WHERE     (d.Id = @Id)";

            try
            {
                List<IdMD> listIdMdDU = new List<IdMD>();
                List<IdMD> listIdMdC = new List<IdMD>();
                List<IdMD> listIdMdDT = new List<IdMD>();
                #region SQL
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand comand = new SqlCommand(query, conn);
                    comand.Parameters.AddWithValue("@Id", docId);

                    conn.Open();
                    SqlDataReader reader = comand.ExecuteReader();
                    int colDuId = reader.GetOrdinal("duId");
                    int colDuMD = reader.GetOrdinal("duMD");
                    int colCId = reader.GetOrdinal("coId");
                    int colCMD = reader.GetOrdinal("coMD");
                    int colDtId = reader.GetOrdinal("dtId");
                    int colDtMD = reader.GetOrdinal("dtMD");
                   
                    while (reader.Read())
                    {
                        // The NULL checks skip the side that the outer join left empty, so that
                        // GetInt32 is not called on NULL.
                        if (!reader.IsDBNull(colDuId))
                        {
                            IdMD idmdDu = new IdMD();
                            idmdDu.Id = reader.GetInt32(colDuId);
                            idmdDu.MD = reader.GetDateTime(colDuMD);
                            listIdMdDU.Add(idmdDu);
                        }

                        if (!reader.IsDBNull(colCId))
                        {
                            IdMD idmdC = new IdMD();
                            idmdC.Id = reader.GetInt32(colCId);
                            idmdC.MD = reader.GetDateTime(colCMD);
                            listIdMdC.Add(idmdC);
                        }

                        if (!reader.IsDBNull(colDtId))
                        {
                            IdMD idmdDT = new IdMD();
                            idmdDT.Id = reader.GetInt32(colDtId);
                            idmdDT.MD = reader.GetDateTime(colDtMD);
                            listIdMdDT.Add(idmdDT);
                        }
                    }


                    // These assignments overwrite any arrays that an earlier call stored under the
                    // same keys.
                    docTables[DepartmentUsers] = listIdMdDU.ToArray();
                    docTables[Contragents] = listIdMdC.ToArray();
                    docTables[DocTypes] = listIdMdDT.ToArray();

                    return docTables;
                }

                #endregion
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
        } //GetChildForDocuments
        #endregion


        #region InputLines part
        /// <summary>
        /// The eight keys that GetChildForILDocuments fills in ilDocTables.
        /// </summary>
        public static string[] docForInputLines = new string[]{
            Manufacturers,AssessmentGroup,MedForm,Catalog,Contragents,
            Assortment,Goods,GoodsVsContragents
        };

        /// <summary>
        /// Shared and never cleared. Each call to GetChildForILDocuments overwrites all eight keys
        /// and returns this same instance.
        /// </summary>
        public static Dictionary<string, IdMD[]> ilDocTables =
            new Dictionary<string, IdMD[]>();


        /// <summary>
        /// Collects, per related table, the Id and MD pairs of every object reachable from the
        /// input lines of document docId. The tables covered are goods, supplier goods,
        /// contragents, assortment, catalog, medical form, assessment group and manufacturer. A
        /// good that sits on several lines is added once per line.
        /// </summary>
        public static Dictionary<string, IdMD[]> GetChildForILDocuments(int docId)
        {
            // Every join is an inner join, so an input line that lacks any one of the linked rows
            // is dropped entirely. The columns come in Id and MD pairs, in a fixed order that the
            // positional offsets in the read loop depend on.
            string query = @"
SELECT     il.Id AS ilId, il.MD AS ilMD, g.Id AS gId, g.MD AS gMD, gvc.Id AS gcId, gvc.MD AS gcMD, 
c.Id AS coId, c.MD AS coMD, a.Id AS aId, a.MD AS aMD, cat.Id AS catId, 
cat.MD AS catMD, mf.Id AS mfId, mf.MD AS mfMD, ag.Id AS agId, ag.MD AS agMD, man.Id AS manId, 
man.MD AS manMD
FROM         CA.Documents AS d INNER JOIN
CD.InputLines AS il ON d.Id = il.DocId INNER JOIN
CA.Goods AS g ON il.GoodsId = g.Id INNER JOIN
CA.GoodsVsContragents AS gvc ON il.SupplierGoodsId = gvc.Id INNER JOIN
CA.Contragents AS c ON gvc.ContragentId = c.Id INNER JOIN
CA.Assortment AS a ON g.AssortmentId = a.Id  INNER JOIN
CO.Catalog AS cat ON a.CatalogId = cat.Id  INNER JOIN
CO.MedForm AS mf ON a.MedFormId = mf.Id INNER JOIN
CO.AssessmentGroup AS ag ON a.AssesmentGroupId = ag.Id INNER JOIN
CO.Manufacturers AS man ON g.ManufacturerId = man.Id  
WHERE     (d.Id = @Id)
";

            try
            {
                List<IdMD> listIdMdMan = new List<IdMD>();
                List<IdMD> listIdMdAg = new List<IdMD>();
                List<IdMD> listIdMdMf = new List<IdMD>();
                List<IdMD> listIdMdCat = new List<IdMD>();
                List<IdMD> listIdMdA = new List<IdMD>();
                List<IdMD> listIdMdC = new List<IdMD>();
                List<IdMD> listIdMdGvc = new List<IdMD>();
                List<IdMD> listIdMdG = new List<IdMD>();
                List<IdMD> listIdMdIL = new List<IdMD>();
                #region SQL
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand comand = new SqlCommand(query, conn);
                    comand.Parameters.AddWithValue("@Id", docId);

                    conn.Open();
                    SqlDataReader reader = comand.ExecuteReader();
                    
                    while (reader.Read())
                    {
                        #region Add
                        // The offsets are column positions: each Id is at an even index and its MD
                        // is at the next one. Reordering the SELECT list requires changing these
                        // numbers to match.
                        AddItem(listIdMdIL, reader, 0);
                        AddItem(listIdMdG, reader, 2);
                        AddItem(listIdMdGvc, reader, 4);
                        AddItem(listIdMdC, reader, 6);
                        AddItem(listIdMdA, reader, 8);
                        AddItem(listIdMdCat, reader, 10);
                        AddItem(listIdMdMf, reader, 12);
                        AddItem(listIdMdAg, reader, 14);
                        AddItem(listIdMdMan, reader, 16);
                        #endregion
                    }


                }


                #endregion

                // The dictionary is filled after the using block, so the connection is already
                // closed at this point.
                ilDocTables[Manufacturers] = listIdMdMan.ToArray();
                ilDocTables[AssessmentGroup] = listIdMdAg.ToArray();
                ilDocTables[MedForm] = listIdMdMf.ToArray();
                ilDocTables[Catalog] = listIdMdCat.ToArray();
                ilDocTables[Contragents] = listIdMdC.ToArray();
                ilDocTables[Assortment] = listIdMdA.ToArray();
                ilDocTables[Goods] = listIdMdG.ToArray();
                ilDocTables[GoodsVsContragents] = listIdMdGvc.ToArray();

                return ilDocTables;
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
        }
        /// <summary>
        /// Adds one pair taken from column num (Id) and column num + 1 (MD). The pair is skipped
        /// when the Id is NULL.
        /// </summary>
        private static void AddItem(List<IdMD> list, SqlDataReader r, int num)
        {
            if (!r.IsDBNull(num))
            {
                IdMD idmd = new IdMD();
                idmd.Id = r.GetInt32(num);
                idmd.MD = r.GetDateTime(num + 1);
                list.Add(idmd);
            }
        }
        #endregion InputLines part

        /// <summary>
        /// Sums RetailSum over the CA.GoodsDocLines rows of documents that belong to one department
        /// and one document type and whose DocDate falls inside the period. Unlike the other
        /// methods here, it writes errors to Logger before rethrowing them.
        /// </summary>
        public static decimal GetSumm(SumInPeriodParams par)
        {
            // Both bounds are exclusive. A document dated exactly at DateBegin or at DateEnd is
            // not counted.
            string query = @"SELECT SUM(g.[RetailSum]) FROM CA.[Documents] AS d
INNER JOIN CA.[GoodsDocLines] AS g
ON d.[Id] = g.[DocId]
AND d.[DocDate] > @dateB AND d.[DocDate]< @dateE
AND d.[DepartmentId] = @deptId AND d.[DocTypeId] = @docType";

            #region SQl
            try
            {
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand command = new SqlCommand(query, conn);
                    command.Parameters.AddWithValue("@dateB", par.DateBegin);
                    command.Parameters.AddWithValue("@dateE", par.DateEnd);
                    command.Parameters.AddWithValue("@deptId", par.DepartmentId);
                    command.Parameters.AddWithValue("@docType", par.DocTypeId);
                   
                    
                    conn.Open();

                    object val = command.ExecuteScalar();

                    // SUM returns NULL when no line matches, and that case is reported as 0.
                    if (val == null || val == DBNull.Value)
                    {
                        return 0;
                    }
                    else
                    {
                        return Convert.ToDecimal(val); 
                    }
                   
                }
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                // The full exception text, including the stack trace, goes to the log.
                Logger.WriteError(errorMessadge);
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                Logger.WriteError(errorMessadge);
                throw ex;
                #endregion
            }
            #endregion
        } //GetSumm

        /// <summary>
        /// Returns true when docId belongs to a document of DocTypeId 2 (the value of
        /// Constants.Nkld) and at least one other document has ParentId equal to docId. For a
        /// parent of any other type, the result is false.
        /// </summary>
        public static bool IsUnloaded(int docId)
        {
            // TOP (1) stops the query at the first child found, because only its existence
            // matters.
            string query = @"SELECT     TOP (1) d.Id
FROM         CA.Documents AS d INNER JOIN
                      CA.Documents AS d2 ON d.ParentId = d2.Id
WHERE     (d2.Id = @ParentId) AND (d2.DocTypeId = 2)";

            #region SQl
            try
            {
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand command = new SqlCommand(query, conn);
                    command.Parameters.AddWithValue("@ParentId", docId);
                    
                    conn.Open();

                    SqlDataReader reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        object obj = reader["Id"];
                        // A child row was found, and its Id is not NULL.
                        if ((obj != null) && !(Convert.IsDBNull(obj)))
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            #endregion
        }
    } //All


    /// <summary>
    /// Holds the filter used by All.GetSumm. DateBegin and DateEnd are exclusive bounds in that
    /// query.
    /// </summary>
    public class SumInPeriodParams
    {
        private DateTime _dateB;
        private DateTime _dateE;
        private int _deptId;
        private int _docTypeId;

        public DateTime DateBegin
        {
            get { return _dateB; }
            set { _dateB = value; }
        }
        public DateTime DateEnd
        {
            get { return _dateE; }
            set { _dateE = value; }
        }
        public int DepartmentId
        {
            get { return _deptId; }
            set { _deptId = value; }
        }
        public int DocTypeId
        {
            get { return _docTypeId; }
            set { _docTypeId = value; }
        }


    }



}
