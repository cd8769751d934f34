/*
 * Reads and writes goods records in the database. It covers a lazily cached goods view, lookups of
 * a linked goods Id and of a goods item's catalog, and insert, update and delete calls to stored
 * procedures. The cache is a static field shared by the whole process until ClearData drops it;
 * the write methods do not clear it. NewGood first asks IfExist for a matching record and inserts
 * only when none is found. The SQL methods each open and dispose their own connection and wrap
 * failures in DIException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GarlaTo.DataSets;
using GarlaTo.DataSets.DictionaryTableAdapters;
using System.Data.SqlClient;
using GarlaTo.Data;


namespace GarlaTo.Data
{
    public class Goods
    {
        private static DataSets.Dictionary.vwGoodsDetailedDataTable _data = null;
        
        /// <summary>
        /// The first read loads the whole view with no filter. Later reads return the same table
        /// object until ClearData, so changes made through NewGood, GoodsModifi or GoodsDelete
        /// appear only after the cache is cleared and read again.
        /// </summary>
        public static DataSets.Dictionary.vwGoodsDetailedDataTable Data
        {
            get
            {
                if (_data == null)
                {
                    vwGoodsDetailedTableAdapter ta = new vwGoodsDetailedTableAdapter();
                    _data = ta.GetData();
                }

                return _data;
            }
        }

        /// <summary>
        /// Очищает данные.
        /// </summary>
        public static void ClearData()
        {
            _data = null;
        }

        /// <summary>
        /// Возвращает Id связанного товара
        /// </summary>
        public static int? GetParentId(int goodsId)
        {
            // Returns what GoodChildId gives for goodsId only when it is a boxed int; DBNull, a
            // null reference or any other type all give null.
            int? result=null;
            DataSets.UtilTableAdapters.UtilQueries ut = new GarlaTo.DataSets.UtilTableAdapters.UtilQueries();
           
            object o = ut.GoodChildId(goodsId);

            if (o is DBNull)
                return result;
            if (o is int)
                result = (int)o;

            return result;
        }

        /// <summary>
        /// Возвращает Id каталога по Id товара
        /// </summary>
        public static int GetCatalog(int goodsId)
        {
            // Joins the goods row to its assortment to reach the catalog Id; an unknown goodsId
            // returns no row, which ExecuteScalar reports as null.
            string cmdText = @"SELECT CA.Assortment.CatalogId
FROM CA.Goods INNER JOIN
CA.Assortment ON CA.Goods.AssortmentId = CA.Assortment.Id
WHERE (CA.Goods.Id = @Id)";
            string strCon = Properties.Settings.Default.DIAptekaConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strCon))
                {
                    SqlCommand com = new SqlCommand(cmdText, conn);

                    SqlParameter p = new SqlParameter("@Id", SqlDbType.Int);
                    p.Value = goodsId;
                    com.Parameters.Add(p);
                    conn.Open();
                    object o = com.ExecuteScalar();

                    // Checking both DBNull and null covers a NULL CatalogId as well as a missing
                    // row.
                    if (Convert.IsDBNull(o) || o == null)
                    {
                        throw new Util.DIException("Не удалось определить каталог для товара");
                    }
                    else
                    {
                        // Unboxing with (int) needs the column to arrive as an int; any other
                        // numeric type throws InvalidCastException, which is wrapped below.
                        return (int)o;
                    }
                }

            }
            catch (SqlException ex)
            {
                throw new Util.DIException("Не удалось определить каталог для товара", ex);
            }
            catch (Exception ex)
            {
                // The DIException thrown above for a missing catalog also lands here and is
                // wrapped again in a DIException with the same message.
                throw new Util.DIException("Не удалось определить каталог для товара", ex);
            }
        }

        /// <summary>
        /// Returns the Id of an existing goods record matching assortment, manufacturer, country
        /// and retail pack, leaving that record unchanged; only when none matches does it insert a
        /// new one with all the given fields.
        /// </summary>
        public static int NewGood(int assortmentId, int manufacturerId, int countryId, int wholesalePack, int retailPack, int? childId,
                                    bool allowUnPack, string manufactureBarCode, decimal? fixedPrice, bool defekturaAggregate, string note, DateTime mD, string mW)
        {
            string cmdText = "dbo.GoodsInsert";
            string strCon = Properties.Settings.Default.DIAptekaConnectionString;

            // For example, a call with the same four keys as an existing row but a different
            // wholesalePack or barcode returns that row's Id, and the new values are not stored.
            int result = IfExist(assortmentId, manufacturerId, countryId, retailPack);

            if (result != Int32.MinValue)
                return result;

            // Created outside the try so that the finally block can dispose it on every path,
            // including the early throws.
            SqlConnection sqlConnection = new SqlConnection(strCon);


            try
            {
                SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                // The (string, object) constructor and AddWithValue infer the SQL type from the
                // boxed value, so int, bool, decimal and DateTime arguments map to their matching
                // SQL types.
                SqlParameter sqlParameter = new SqlParameter("@AssortmentId", assortmentId);
                sqlCommand.Parameters.Add(sqlParameter);
                sqlParameter = new SqlParameter("@ManufacturerId", manufacturerId);
                sqlCommand.Parameters.Add(sqlParameter);
                sqlParameter = new SqlParameter("@CountryId", countryId);
                sqlCommand.Parameters.Add(sqlParameter);
                sqlCommand.Parameters.AddWithValue("@WholesalePack", wholesalePack);
                sqlCommand.Parameters.AddWithValue("@RetailPack", retailPack);

                // An empty childId becomes DBNull; with a value, AddWithValue receives the boxed
                // int.
                if (childId.HasValue)
                    sqlCommand.Parameters.AddWithValue("@ChildId", childId);
                else
                    sqlCommand.Parameters.AddWithValue("@ChildId", DBNull.Value);

                sqlCommand.Parameters.AddWithValue("@AllowUnPack", allowUnPack);

                // Only null becomes DBNull; an empty string is sent as an empty string.
                if (manufactureBarCode == null)
                    sqlCommand.Parameters.AddWithValue("@ManufactureBarCode", DBNull.Value);
                else
                    sqlCommand.Parameters.AddWithValue("@ManufactureBarCode", manufactureBarCode);

                if (fixedPrice.HasValue)
                    sqlCommand.Parameters.AddWithValue("@FixedPrice", fixedPrice);
                else
                    sqlCommand.Parameters.AddWithValue("@FixedPrice", DBNull.Value);

                sqlCommand.Parameters.AddWithValue("@DefekturaAggregate", defekturaAggregate);
                sqlCommand.Parameters.AddWithValue("@Note", (object)note ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@MD", mD);
                sqlCommand.Parameters.AddWithValue("@MW", mW);

                sqlConnection.Open();

                SqlDataReader sr = sqlCommand.ExecuteReader();

                // GetOrdinal reads the result schema, so it works before Read; a result without an
                // Id column throws here and is wrapped below.
                int index = sr.GetOrdinal("Id");

                if (sr.Read())
                {
                    if (sr.IsDBNull(index))
                    {
                        throw new Util.DIException("Не удалось добавить товар");
                    }

                    // GetInt32 expects an int column and throws on any other type.
                    int id = sr.GetInt32(index);


                    return id;
                }
                else
                {
                    throw new Util.DIException("Не удалось добавить товар");
                }
            }
            catch (SqlException ex)
            {
                throw new Util.DIException("Ошибка при добавлении товара", ex);
            }
            catch (Exception ex)
            {
                throw new Util.DIException("Ошибка при добавлении товара", ex);
            }
            finally
            {
                if (sqlConnection != null) sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Returns the Id of a goods row matching all four values, or Int32.MinValue when there is
        /// none or the Id is NULL; with several matches ExecuteScalar gives the first column of the
        /// first row returned.
        /// </summary>
        public static int IfExist(int assortmentId, int manufacturerId, int countryId, int retailPack)
        {
            string cmdText = @"select Id from CA.Goods
where AssortmentId = @AssortmentId and ManufacturerId = @ManufacturerId
and CountryId = @CountryId and RetailPack = @RetailPack";
            string strCon = Properties.Settings.Default.DIAptekaConnectionString;

            using (SqlConnection sqlConnection = new SqlConnection(strCon))
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);

                    // Only this parameter sets its type explicitly; the other three take Int from
                    // their boxed int values.
                    SqlParameter sqlParameter = new SqlParameter("@AssortmentId", SqlDbType.Int);
                    sqlParameter.Value = assortmentId;
                    sqlCommand.Parameters.Add(sqlParameter);
                    sqlParameter = new SqlParameter("@ManufacturerId", manufacturerId);
                    sqlCommand.Parameters.Add(sqlParameter);
                    sqlParameter = new SqlParameter("@CountryId", countryId);
                    sqlCommand.Parameters.Add(sqlParameter);
                    sqlParameter = new SqlParameter("@RetailPack", retailPack);
                    sqlCommand.Parameters.Add(sqlParameter);

                    sqlConnection.Open();
                    object o = sqlCommand.ExecuteScalar();

                    if (Convert.IsDBNull(o) || o == null)
                    {
                        return Int32.MinValue;
                    }
                    else
                    {
                        return Convert.ToInt32(o);
                    }
                }
                catch (SqlException ex)
                {
                    throw new Util.DIException("Ошибка при проверке товара", ex);
                }
                catch (Exception ex)
                {
                    throw new Util.DIException("Ошибка при проверке товара", ex);
                }
            }
        }

        /// <summary>
        /// Sends every field of the goods item to the update procedure, with Original_Id and
        /// Original_MD naming the row to change, and returns the Id from the first result row.
        /// </summary>
        public static int GoodsModifi(int assortmentId, int manufacturerId, int countryId, int wholesalePack, int retailPack, int? childId, bool allowUnPack, string manufactureBarCode,
                            decimal? fixedPrice, bool toDelete, bool defekturaAggregate, string note, DateTime mD, string mW, int original_Id, DateTime original_MD)
        {
            string cmdText = "dbo.GoodsUpdate";
            string strCon = Properties.Settings.Default.DIAptekaConnectionString;

            using (SqlConnection sqlConnection = new SqlConnection(strCon))
            {

                try
                {
                    SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
                    sqlCommand.CommandType = CommandType.StoredProcedure;

                    SqlParameter sqlParameter = new SqlParameter("@AssortmentId", assortmentId);
                    sqlCommand.Parameters.Add(sqlParameter);
                    sqlParameter = new SqlParameter("@ManufacturerId", manufacturerId);
                    sqlCommand.Parameters.Add(sqlParameter);
                    sqlParameter = new SqlParameter("@CountryId", countryId);
                    sqlCommand.Parameters.Add(sqlParameter);
                    sqlCommand.Parameters.AddWithValue("@WholesalePack", wholesalePack);
                    sqlCommand.Parameters.AddWithValue("@RetailPack", retailPack);

                    if (childId.HasValue)
                        sqlCommand.Parameters.AddWithValue("@ChildId", childId);
                    else
                        sqlCommand.Parameters.AddWithValue("@ChildId", DBNull.Value);

                    sqlCommand.Parameters.AddWithValue("@AllowUnPack", allowUnPack);
                    sqlCommand.Parameters.AddWithValue("@ManufactureBarCode", (object)manufactureBarCode ?? DBNull.Value);

                    if (fixedPrice.HasValue)
                        sqlCommand.Parameters.AddWithValue("@FixedPrice", fixedPrice);
                    else
                        sqlCommand.Parameters.AddWithValue("@FixedPrice", DBNull.Value);

                    sqlCommand.Parameters.AddWithValue("@DefekturaAggregate", defekturaAggregate);

                    if (note != null)
                        sqlCommand.Parameters.AddWithValue("@Note", note);
                    else
                        sqlCommand.Parameters.AddWithValue("Note", DBNull.Value);

                    sqlCommand.Parameters.AddWithValue("@MD", mD);
                    sqlCommand.Parameters.AddWithValue("@MW", mW);
                    // toDelete is passed to the update procedure as a flag; this method itself
                    // deletes nothing.
                    sqlCommand.Parameters.AddWithValue("@ToDelete", toDelete);
                    sqlCommand.Parameters.AddWithValue("@Original_Id", original_Id);
                    sqlCommand.Parameters.AddWithValue("@Original_MD", original_MD);

                    sqlConnection.Open();

                    SqlDataReader sr = sqlCommand.ExecuteReader();

                    // No row or a null Id raises a DIException, which the general handler below
                    // wraps again.
                    int index = sr.GetOrdinal("Id");

                    if (sr.Read())
                    {
                        if (sr.IsDBNull(index))
                        {
                            throw new Util.DIException("Не удалось добавить товар");
                        }

                        int id = sr.GetInt32(index);


                        return id;
                    }
                    else
                    {
                        throw new Util.DIException("Не удалось добавить товар");
                    }

                }
                catch (SqlException ex)
                {
                    throw new Util.DIException("Ошибка при изменении товара", ex);
                }
                catch (Exception ex)
                {
                    throw new Util.DIException("Ошибка при изменении товара", ex);
                }

            }
        }

        /// <summary>
        /// Удаляет товар из собстаенного справочника
        /// </summary>
        public static int GoodsDelete(int id, DateTime mD, string mW)
        {
            // Returns the count from ExecuteNonQuery, which is -1 when the procedure turns row
            // counts off and otherwise the number of rows it changed.
            string cmdText = "dbo.GoodsDelete";
            string strCon = Properties.Settings.Default.DIAptekaConnectionString;

            using (SqlConnection sqlConnection = new SqlConnection(strCon))
            {

                try
                {
                    SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
                    sqlCommand.CommandType = CommandType.StoredProcedure;

                    sqlCommand.Parameters.AddWithValue("@Original_Id", id);
                    // Here mD goes as @Original_MD, so the row is named by Id and MD, whereas
                    // NewGood and GoodsModifi send their mD as @MD.
                    sqlCommand.Parameters.AddWithValue("@Original_MD", mD);
                    sqlCommand.Parameters.AddWithValue("@MW", mW);

                    sqlConnection.Open();

                    int result = sqlCommand.ExecuteNonQuery();

                    return result;

                }
                catch (SqlException ex)
                {
                    throw new Util.DIException("Ошибка при удалении товара", ex);
                }
                catch (Exception ex)
                {
                    throw new Util.DIException("Ошибка при удалении товара", ex);
                }

            }
        }
    }
}
