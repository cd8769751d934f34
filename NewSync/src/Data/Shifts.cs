/*
 * Wraps four stored procedures that create internal receipt and internal expense documents and
 * their lines in the database reached through Common.Connection. Each static method follows the
 * same pattern: it takes a connection inside a using block, binds its arguments by name as
 * stored-procedure parameters, opens the connection and executes. It then turns output parameters,
 * or the first row of the result, into values for the caller. The line methods take a @DocId, the
 * id that the matching document method returns. Each method writes any failure, a SqlException or
 * any other exception, to Log.Logger and then rethrows it.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace NewSync.Data
{
    public class Shifts
    {
        
        /// <summary>
        /// Создает внутренний приход
        /// </summary>
        public static void ShiftInDocInsert(out Int32 id, DateTime docDate, out String docNumber,
            Int32 shiftDepartmentId, DateTime contragentDocDate, String contragentDocNumber,
            Int32 parentId, String note, out DateTime mD, String mW)
        {
            // Runs dbo.ShiftInDocInsert. The new document's id, number and MD come back through
            // output parameters and are copied into the out arguments only after ExecuteNonQuery
            // has completed, because output values are not filled in before then.
            String query = "dbo.ShiftInDocInsert";
            try
            {
                // The using block disposes the connection on every exit path, including when an
                // exception leaves it for the catch blocks below.
                using (SqlConnection con = Common.Connection)
                {
                    SqlCommand cmd = new SqlCommand(query, con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    // @Id, @DocNumber and @MD are output parameters. SqlClient binds
                    // stored-procedure parameters by name, so their position among the inputs does
                    // not matter.
                    SqlParameter outputId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                    outputId.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(outputId);

                    cmd.Parameters.AddWithValue("@DocDate", docDate);

                    // Size 20 limits how many characters of the returned document number are read
                    // back.
                    SqlParameter outputNumber = new SqlParameter("@DocNumber", System.Data.SqlDbType.VarChar, 20);
                    outputNumber.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(outputNumber);

                    cmd.Parameters.AddWithValue("@ShiftDepartmentId", shiftDepartmentId);
                    cmd.Parameters.AddWithValue("@ContragentDocDate", contragentDocDate);
                    // A null counterparty number is sent as DBNull.Value so the procedure receives
                    // SQL NULL.
                    cmd.Parameters.AddWithValue("@ContragentDocNumber", (object)contragentDocNumber ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ParentId", parentId);

                    Util.AddStringParametr(cmd, note, "@Note");

                    SqlParameter outputMD = new SqlParameter("@MD", System.Data.SqlDbType.DateTime);
                    outputMD.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(outputMD);

                    cmd.Parameters.AddWithValue("@MW", mW);

                    con.Open();

                    Int32 retVal = cmd.ExecuteNonQuery();
                    // Exactly one affected row must be reported. A count of 0, more than 1, or -1
                    // (what ExecuteNonQuery returns when the procedure suppresses row counts)
                    // throws, and the general catch below logs that exception.
                    if (retVal != 1)
                        throw new Exception("Не удалось вставить документ внутреннего прихода");

                    // If the procedure leaves @Id or @MD as NULL, these Convert calls throw,
                    // because DBNull cannot be converted to Int32 or DateTime.
                    id = Convert.ToInt32(outputId.Value);
                    docNumber = Convert.ToString(outputNumber.Value);
                    mD = Convert.ToDateTime(outputMD.Value);
                }
            }
            catch (SqlException e)
            {
                // Both catch branches log the full exception text, stack trace included, before
                // rethrowing to the caller.
                String er = e.ToString();
                Log.Logger.WriteError(er);
                throw e;
            }
            catch (Exception e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                throw e;
            }
        }

        /// <summary>
        /// Создает строку внутреннего прихода
        /// </summary>
        public static void ShiftInLinesInsert(InputLines inLine)
        {
            // Runs dbo.ShiftInLinesInsert for one InputLines object and maps each property to the
            // parameter of the same name. DocId ties the line to a receipt document such as the
            // one ShiftInDocInsert creates.
            String query = "dbo.ShiftInLinesInsert";

            try
            {
                using (SqlConnection con = Common.Connection)
                {
                    SqlCommand cmd = new SqlCommand(query, con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    // DocId, GoodsId, BarCode, DocQntty, SupplierGoodsId, SupplierSumNOTAX,
                    // ContragentId and MD are bound directly with AddWithValue. The remaining
                    // fields go through the Util helpers, typed by their generic argument.
                    cmd.Parameters.AddWithValue("@DocId", inLine.DocId);
                    cmd.Parameters.AddWithValue("@GoodsId", inLine.GoodsId);
                    cmd.Parameters.AddWithValue("@BarCode", inLine.BarCode);
                    cmd.Parameters.AddWithValue("@DocQntty", inLine.DocQntty);

                    Util.AddSQLParametr<Int32>(cmd, inLine.Qntty, "@Qntty");
                    cmd.Parameters.AddWithValue("@SupplierGoodsId", inLine.SupplierGoodsId);
                    Util.AddSQLParametr<Decimal>(cmd, inLine.ManufacturerPrice, "@ManufacturerPrice");
                    Util.AddSQLParametr<Decimal>(cmd, inLine.SupplierPrice, "@SupplierPrice");
                    cmd.Parameters.AddWithValue("@SupplierSumNOTAX", inLine.SupplierSumNOTAX);
                    Util.AddSQLParametr<float>(cmd, inLine.ImportMarkup, "@ImportMarkup");
                    Util.AddSQLParametr<float>(cmd, inLine.SupplierMarkup, "@SupplierMarkup");

                    Util.AddStringParametr(cmd, inLine.BatchNumber, "@BatchNumber");

                    Util.AddSQLParametr<DateTime>(cmd, inLine.ReadyBefore, "@ReadyBefore");
                    Util.AddSQLParametr<DateTime>(cmd, inLine.MadeDate, "@MadeDate");
                    Util.AddSQLParametr<Byte>(cmd, inLine.NDSTax, "@NDSTax");
                    Util.AddSQLParametr<Decimal>(cmd, inLine.NDSValue, "@NDSValue");
                    Util.AddSQLParametr<DateTime>(cmd, inLine.ReestrDate, "@ReestrDate");
                    Util.AddStringParametr(cmd, inLine.GTDNumber, "@GTDNumber");
                    Util.AddStringParametr(cmd, inLine.CertificateNumber, "@CertificateNumber");
                    Util.AddSQLParametr<DateTime>(cmd, inLine.CertificateDate, "@CertificateDate");
                    Util.AddSQLParametr<Int32>(cmd, inLine.CertificateOrgId, "@CertificateOrgId");
                    Util.AddSQLParametr<float>(cmd, inLine.RetailMarkup, "@RetailMarkup");
                    Util.AddSQLParametr<decimal>(cmd, inLine.ReestrPrice, "@ReestrPrice");
                    Util.AddSQLParametr<decimal>(cmd, inLine.RetailPrice, "@RetailPrice");
                    cmd.Parameters.AddWithValue("@ContragentId", inLine.ContragentId);
                    Util.AddSQLParametr<DateTime>(cmd, inLine.ContragentDocDate, "@ContragentDocDate");
                    Util.AddStringParametr(cmd, inLine.ContragentDocNumber, "@ContragentDocNumber");
                    Util.AddSQLParametr<Int32>(cmd, inLine.ReturnLineId, "@ReturnLineId");
                    Util.AddStringParametr(cmd,inLine.Note, "@Note");
                    // Here MD is an input taken from the line. In the document methods @MD is an
                    // output.
                    cmd.Parameters.AddWithValue("@MD", inLine.MD);
                    Util.AddStringParametr(cmd, inLine.MW, "@MW");
                    
                    con.Open();

                    Int32 retVal = cmd.ExecuteNonQuery();
                    // Unlike the document insert, any positive row count is accepted. A count of 0
                    // or -1 throws.
                    if (retVal < 1)
                        throw new Exception("Не удалось вставить строку внутреннего прихода");
                }
            }
            catch (SqlException e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                throw e;
            }
            catch (Exception e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                throw e;
            }
        }
        
        /// <summary>
        /// Создает документ внутреннего расхода
        /// </summary>
        public static void ShiftOutDocInsert(out Int32 Id, DateTime docDate, out String docNumber,
            Int32 shiftDepartmentId, Int32 parentId, String note, out DateTime mD, String mW)
        {
            // Runs dbo.ShiftOutDocInsert and returns the id, number and MD through out arguments,
            // as ShiftInDocInsert does, but without counterparty fields.
            String query = "dbo.ShiftOutDocInsert";
            try
            {
                using (SqlConnection con = Common.Connection)
                {
                    SqlCommand cmd = new SqlCommand(query, con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@DocDate", docDate);
                    cmd.Parameters.AddWithValue("@ShiftDepartmentId", shiftDepartmentId);
                    cmd.Parameters.AddWithValue("@ParentId", parentId);
                    Util.AddStringParametr(cmd, note, "@Note");
                    cmd.Parameters.AddWithValue("@MW", mW);

                    SqlParameter outputId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                    outputId.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(outputId);

                    SqlParameter outputNumber = new SqlParameter("@DocNumber", System.Data.SqlDbType.VarChar, 20);
                    outputNumber.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(outputNumber);

                    SqlParameter outputMD = new SqlParameter("@MD", System.Data.SqlDbType.DateTime);
                    outputMD.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(outputMD);

                    con.Open();

                    // No particular row count is required here. The outputs are read as soon as
                    // the procedure returns.
                    Int32 retVal = cmd.ExecuteNonQuery();

                    docNumber = Convert.ToString(outputNumber.Value);
                    Id = Convert.ToInt32(outputId.Value);
                    mD = Convert.ToDateTime(outputMD.Value);
                }
            }
            catch (SqlException e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                throw e;
            }
            catch (Exception e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                throw e;
            }
        }
  
        /// <summary>
        /// Создает строку внутреннего расхода
        /// </summary>
    public static Int32 ShiftOutLinesInsert(Int32 docId, Int32 partyId, Int32 qntty,
        decimal retailSum, String note, DateTime mD, String mW)
    {
        // Runs dbo.ShiftOutLinesInsert for one expense line. It returns the new line id, which the
        // procedure yields as an Id column in its first result row, not through an output
        // parameter.
        String query = "dbo.ShiftOutLinesInsert";
        try
        {
            using (SqlConnection con = Common.Connection)
            {
                SqlCommand cmd = new SqlCommand(query, con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@DocId", docId);
                cmd.Parameters.AddWithValue("@PartyId", partyId); 
                cmd.Parameters.AddWithValue("@Qntty", qntty);
                cmd.Parameters.AddWithValue("@RetailSum", retailSum);
                cmd.Parameters.AddWithValue("@MD", mD);
                cmd.Parameters.AddWithValue("@MW", mW);
                Util.AddStringParametr(cmd, note, "@Note");

                con.Open();
                
                // Returning from inside the using block disposes the connection once the id has
                // been read.
                SqlDataReader reader = cmd.ExecuteReader();
                
                // GetOrdinal is resolved before Read and throws IndexOutOfRangeException if the
                // result has no Id column. An empty result set throws the exception below.
                Int32 colId = reader.GetOrdinal("Id");
                if (!reader.Read())
                    throw new Exception("Ошибка при вставке строки внутреннего расхода");

                Int32 Id = reader.GetInt32(colId);
                return Id;

            }
        }
        catch (SqlException e)
        {
            String er = e.ToString();
            Log.Logger.WriteError(er);
            throw e;
        }
        catch (Exception e)
        {
            String er = e.ToString();
            Log.Logger.WriteError(er);
            throw e;
        }
    }
    }
}
