/*
 * Wraps three stored procedures that insert, update and delete goods-to-contragent records. Each
 * method gets a connection from Common.Connection inside a using block, builds a stored-procedure
 * command with named parameters, opens the connection and runs it. Insert and Update stamp @MD
 * with the local current time and @MW with Common.MW, while Delete takes its MW value from the
 * caller. Failures end differently: Insert returns the ids read so far, Update returns
 * int.MinValue, and Delete rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace GarlaTo.Data
{
    public class GoodsVsContragents
    {
        /// <summary>
        /// Returns the int in the first column of each row the procedure yields, in row order; an
        /// empty array means either no rows or a failure before the first row was read.
        /// </summary>
        public static int[] Insert(int goodsId, int contragentId, int goodsCode, string goodsName, string countryName, string manufacturerName, string note)
        {
            // Declared outside the try so both catch blocks can still return whatever ids were
            // collected before an error.
            List<int> res = new List<int>();
            string cmdText = "dbo.GoodsVsContragentsInsertEx";
            using (var conn = Common.Connection)
            {
                try
                {
                    SqlCommand comm = new SqlCommand(cmdText, conn);
                    comm.CommandType = System.Data.CommandType.StoredProcedure;
                    comm.Parameters.AddWithValue("@GoodsId", goodsId);
                    comm.Parameters.AddWithValue("@ContragentId", contragentId);
                    comm.Parameters.AddWithValue("@GoodsCode", goodsCode);
                    comm.Parameters.AddWithValue("@GoodsName", goodsName);
                    SqlParameter par;
                    // A null or empty country is sent as SQL NULL on an explicitly typed
                    // VarChar(20) parameter; any other value goes through AddWithValue unchanged.
                    if (string.IsNullOrEmpty(countryName))
                    {
                        par = comm.Parameters.Add("@CountryName", System.Data.SqlDbType.VarChar, 20);
                        par.Value = DBNull.Value;
                    }
                    else
                        comm.Parameters.AddWithValue("@CountryName", countryName);

                    // Same null-or-empty rule as country, with a VarChar(70) parameter.
                    if (string.IsNullOrEmpty(manufacturerName))
                    {
                        par = comm.Parameters.Add("@ManufacturerName", System.Data.SqlDbType.VarChar, 70);
                        par.Value = DBNull.Value;
                    }
                    else
                        comm.Parameters.AddWithValue("@ManufacturerName", manufacturerName);

                    // Same rule again, with a VarChar(250) parameter.
                    if (string.IsNullOrEmpty(note))
                    {
                        par = comm.Parameters.Add("@Note", System.Data.SqlDbType.VarChar, 250);
                        par.Value = DBNull.Value;
                    }
                    else
                        comm.Parameters.AddWithValue("@Note", note);

                    // DateTime.Now is local machine time, not UTC.
                    comm.Parameters.AddWithValue("@MD", DateTime.Now);
                    comm.Parameters.AddWithValue("@MW", Common.MW);

                    conn.Open();
                    SqlDataReader dr = comm.ExecuteReader();
                    while (dr.Read())
                        res.Add(dr.GetInt32(0));
                    return res.ToArray();
                }
                catch (SqlException)
                {
                    // If reading the third row fails, for example, the two ids already read are
                    // returned and the caller cannot tell this from success.
                    return res.ToArray();
                }
                catch (Exception)
                {
                    return res.ToArray();
                }
            }
        }

        /// <summary>
        /// Returns the Id column of the first result row, or int.MinValue if no row comes back or
        /// any exception occurs. Unlike Insert, null or empty texts are passed straight to
        /// AddWithValue.
        /// </summary>
        public static int Update(int goodsId, int contragentId, int goodsCode, string goodsName, 
            string countryName, string manufacturerName, string note, bool toDelete, int original_Id, DateTime original_MD)
        {
            string cmdText = "dbo.GoodsVsContragentsUpdate";
            using (var conn = Common.Connection)
            {
                try
                {
                    SqlCommand comm = new SqlCommand(cmdText, conn);
                    comm.CommandType = System.Data.CommandType.StoredProcedure;
                    comm.Parameters.AddWithValue("@GoodsId", goodsId);
                    comm.Parameters.AddWithValue("@ContragentId", contragentId);
                    comm.Parameters.AddWithValue("@GoodsCode", goodsCode);
                    comm.Parameters.AddWithValue("@GoodsName", goodsName);
                    comm.Parameters.AddWithValue("@CountryName", countryName);
                    comm.Parameters.AddWithValue("@ManufacturerName", manufacturerName);
                    comm.Parameters.AddWithValue("@Note", note);
                    comm.Parameters.AddWithValue("@MD", DateTime.Now);
                    comm.Parameters.AddWithValue("@MW", Common.MW);
                    comm.Parameters.AddWithValue("@ToDelete", toDelete);
                    comm.Parameters.AddWithValue("@Original_Id", original_Id);
                    comm.Parameters.AddWithValue("@Original_MD", original_MD);

                    conn.Open();
                    SqlDataReader dr = comm.ExecuteReader();
                    // An empty result throws here, and the general catch below turns that into
                    // int.MinValue, so the message never reaches the caller.
                    if (!dr.Read())
                        throw new Exception("Не удалось добавить перекодировку");
                    string id = "Id";
                    // The column is found by name, so its position in the result set does not
                    // matter.
                    int ordinal = dr.GetOrdinal(id);
                    int res = dr.GetInt32(ordinal);
                    return res;
                }
                catch (SqlException)
                {
                    return int.MinValue;
                }
                catch (Exception)
                {
                    return int.MinValue;
                }
            }
        }

        /// <summary>
        /// The row is identified by its original id and original MD value. Unlike Insert and
        /// Update, the MW value comes from the caller rather than Common.MW.
        /// </summary>
        public static void Delete(int original_Id, DateTime original_MD, string mW)
        {
            string cmdText = "dbo.GoodsVsContragentsDelete";
            using (SqlConnection conn = Common.Connection)
            {
                try
                {
                    SqlCommand comm = new SqlCommand(cmdText, conn);
                    comm.CommandType = System.Data.CommandType.StoredProcedure;
                    comm.Parameters.AddWithValue("@Original_Id", original_Id);
                    comm.Parameters.AddWithValue("@Original_MD", original_MD);
                    comm.Parameters.AddWithValue("@MW", mW);
                    conn.Open();
                    // The affected row count is not checked, so deleting a row that no longer
                    // matches passes silently; errors are passed on to the caller.
                    int rowCount = comm.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    // A bare throw rethrows with the original stack trace, after the using block
                    // has disposed the connection.
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
    }
}
