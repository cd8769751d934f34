/*
 * Loads the lines of one document from SQL Server into InputLines objects. GetInputLinesFromNKLD
 * runs a single parameterized join through Common.Connection, so Common.ConnectionString must be
 * set first. It looks up each column's ordinal once, then maps every row and skips nullable
 * columns that come back NULL. Every exception is logged through Logger.WriteError and then
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

namespace NewSync.Data
{
    public class InputLinesUtil
    {
        /// <summary>
        /// Returns one InputLines per matched row. An unknown docId, or a document whose DocTypeId
        /// is not 2, gives an empty list rather than an error.
        /// </summary>
        public static List<InputLines> GetInputLinesFromNKLD(int docId)
        {
            List<InputLines> result = new List<InputLines>();

            // Inner joins keep only parties that have both an input line and a goods document line
            // with the same document and party. DocQntty is selected a second time under the alias
            // RestQntty.
            String sql =
            @"SELECT     il.GoodsId, p.BarCode, il.DocQntty, il.DocQntty as RestQntty, il.SupplierGoodsId, 
il.ManufacturerPrice, il.SupplierPrice, il.SupplierSumNOTAX, il.ImportMarkup, 
il.SupplierMarkup, il.BatchNumber, il.ReadyBefore, il.MadeDate, il.NDSTax, il.NDSValue, 
il.ReestrPrice, il.ReestrDate, il.GTDNumber, il.CertificateNumber, il.CertificateDate, 
il.CertificateOrgId, il.RetailMarkup, p.RetailPrice, il.ContragentId, il.ContragentDocDate, 
il.ContragentDocNumber, L.Id AS ReturnLineId, il.Note, il.MD, il.MW
FROM         CA.Documents AS d INNER JOIN
CD.Parties AS p ON d.Id = p.DocId INNER JOIN
CD.InputLines AS il ON p.InputLineId = il.Id INNER JOIN
CA.GoodsDocLines AS L ON d.Id = L.DocId AND p.Id = L.PartyId
WHERE     (d.DocTypeId = 2) AND (d.Id = @docId)";
            try
            {
                // The using block disposes the connection when execution leaves it, on success or
                // on exception.
                using (SqlConnection con = Common.Connection)
                {

                    SqlCommand cmd = new SqlCommand(sql, con);
                    // The document id goes in as a parameter and is never spliced into the SQL
                    // text.
                    cmd.Parameters.AddWithValue("@docId", docId);

                    con.Open();
                    SqlDataReader reader = cmd.ExecuteReader();
                    // Ordinals are resolved by name before the loop. Renaming a column alias in
                    // the SQL without changing the matching name here makes GetOrdinal throw
                    // IndexOutOfRangeException.
                    int MW = reader.GetOrdinal("MW");
                    int MD = reader.GetOrdinal("MD");
                    int Note = reader.GetOrdinal("Note");
                    int ReturnLineId = reader.GetOrdinal("ReturnLineId");
                    int ContragentDocNumber = reader.GetOrdinal("ContragentDocNumber");
                    int ContragentDocDate = reader.GetOrdinal("ContragentDocDate");
                    int ContragentId = reader.GetOrdinal("ContragentId");
                    int RetailPrice = reader.GetOrdinal("RetailPrice");
                    int RetailMarkup = reader.GetOrdinal("RetailMarkup");
                    int CertificateOrgId = reader.GetOrdinal("CertificateOrgId");
                    int CertificateDate = reader.GetOrdinal("CertificateDate");
                    int CertificateNumber = reader.GetOrdinal("CertificateNumber");
                    int GTDNumber = reader.GetOrdinal("GTDNumber");
                    int ReestrDate = reader.GetOrdinal("ReestrDate");
                    int ReestrPrice = reader.GetOrdinal("ReestrPrice");
                    int NDSValue = reader.GetOrdinal("NDSValue");
                    int NDSTax = reader.GetOrdinal("NDSTax");
                    int MadeDate = reader.GetOrdinal("MadeDate");
                    int ReadyBefore = reader.GetOrdinal("ReadyBefore");
                    int BatchNumber = reader.GetOrdinal("BatchNumber");
                    int SupplierMarkup = reader.GetOrdinal("SupplierMarkup");
                    int ImportMarkup = reader.GetOrdinal("ImportMarkup");
                    int SupplierSumNOTAX = reader.GetOrdinal("SupplierSumNOTAX");
                    int SupplierPrice = reader.GetOrdinal("SupplierPrice");
                    int ManufacturerPrice = reader.GetOrdinal("ManufacturerPrice");
                    int SupplierGoodsId = reader.GetOrdinal("SupplierGoodsId");
                    int RestQntty = reader.GetOrdinal("RestQntty");
                    int DocQntty = reader.GetOrdinal("DocQntty");
                    int GoodsId = reader.GetOrdinal("GoodsId");
                    int BarCode = reader.GetOrdinal("BarCode");
                    while (reader.Read())
                    {
                        
                        InputLines line = new InputLines();
                        // BarCode, ContragentId, GoodsId and MD are read without a null check, so
                        // those columns must never be NULL. A NULL in any of them throws
                        // SqlNullValueException and aborts the whole load.
                        line.BarCode = reader.GetString(BarCode);

                        // Nullable columns are assigned only when not NULL. Otherwise the property
                        // keeps the default that InputLines gives it.
                        if (!reader.IsDBNull(BatchNumber))
                            line.BatchNumber = reader.GetString(BatchNumber);

                        if (!reader.IsDBNull(CertificateDate))
                            line.CertificateDate = reader.GetDateTime(CertificateDate);

                        if (!reader.IsDBNull(CertificateNumber))
                            line.CertificateNumber = reader.GetString(CertificateNumber);

                        if (!reader.IsDBNull(CertificateOrgId))
                            line.CertificateOrgId = reader.GetInt32(CertificateOrgId);

                        if (!reader.IsDBNull(ContragentDocDate))
                            line.ContragentDocDate = reader.GetDateTime(ContragentDocDate);

                        if (!reader.IsDBNull(ContragentDocNumber))
                            line.ContragentDocNumber = reader.GetString(ContragentDocNumber);

                        line.ContragentId = reader.GetInt32(ContragentId);

                        if (!reader.IsDBNull(DocQntty))
                            line.DocQntty = reader.GetInt32(DocQntty);

                        line.GoodsId = reader.GetInt32(GoodsId);

                        if (!reader.IsDBNull(GTDNumber))
                            line.GTDNumber = reader.GetString(GTDNumber);

                        // The markup columns are read as object and passed through
                        // Convert.ToSingle, which takes any numeric SQL type. For example, a
                        // decimal 12.5 becomes 12.5f.
                        if (!reader.IsDBNull(ImportMarkup))
                            line.ImportMarkup = Convert.ToSingle(reader[ImportMarkup]);

                        if (!reader.IsDBNull(MadeDate))
                            line.MadeDate = reader.GetDateTime(MadeDate);

                        if (!reader.IsDBNull(ManufacturerPrice))
                            line.ManufacturerPrice = reader.GetDecimal(ManufacturerPrice);

                        line.MD = reader.GetDateTime(MD);

                        if (!reader.IsDBNull(MW))
                            line.MW = reader.GetString(MW);

                        // GetByte does not convert types, so NDSTax must be a tinyint column. Any
                        // other type throws InvalidCastException.
                        if (!reader.IsDBNull(NDSTax))
                            line.NDSTax = reader.GetByte(NDSTax);

                        if (!reader.IsDBNull(NDSValue))
                            line.NDSValue = reader.GetDecimal(NDSValue);

                        if (!reader.IsDBNull(Note))
                            line.Note = reader.GetString(Note);

                        // The RestQntty alias feeds Qntty, so for every row Qntty starts equal to
                        // DocQntty.
                        if (!reader.IsDBNull(RestQntty))
                            line.Qntty = reader.GetInt32(RestQntty);

                        if (!reader.IsDBNull(ReadyBefore))
                            line.ReadyBefore = reader.GetDateTime(ReadyBefore);

                        if (!reader.IsDBNull(ReestrDate))
                            line.ReestrDate = reader.GetDateTime(ReestrDate);

                        if (!reader.IsDBNull(ReestrPrice))
                            line.ReestrPrice = reader.GetDecimal(ReestrPrice);

                        if (!reader.IsDBNull(RetailMarkup))
                            line.RetailMarkup = Convert.ToSingle(reader[RetailMarkup]);

                        if (!reader.IsDBNull(ReturnLineId))
                            line.ReturnLineId = reader.GetInt32(ReturnLineId);

                        if (!reader.IsDBNull(RetailPrice))
                            line.RetailPrice = reader.GetDecimal(RetailPrice);

                        if (!reader.IsDBNull(SupplierGoodsId))
                            line.SupplierGoodsId = reader.GetInt32(SupplierGoodsId);

                        if (!reader.IsDBNull(SupplierMarkup))
                            line.SupplierMarkup = Convert.ToSingle(reader[SupplierMarkup]);

                        if (!reader.IsDBNull(SupplierPrice))
                            line.SupplierPrice = reader.GetDecimal(SupplierPrice);

                        if (!reader.IsDBNull(SupplierSumNOTAX))
                            line.SupplierSumNOTAX = reader.GetDecimal(SupplierSumNOTAX);

                        result.Add(line);
                    
                }
                }
                // Runs after the using block has disposed the connection. The list is complete by
                // then.
                return result;
            }
            catch (SqlException sqlIssue)
            {
                // SqlException gets its own handler. Both handlers log the full ToString text,
                // including the original stack trace.
                String s = sqlIssue.ToString();
                Log.Logger.WriteError(s);
                // If WriteError itself throws, that exception leaves this method instead of the
                // SQL error. The sibling catch below does not handle it.
                throw sqlIssue;
            }
            catch (Exception ex)
            {
                // Other failures land here, such as a type mismatch while reading or an unset
                // connection string from Common.Connection.
                var s = ex.ToString();
                Log.Logger.WriteError(s);
                throw ex;
            }
        }
    }
}
