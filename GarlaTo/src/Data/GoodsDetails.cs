/*
 * Holds one row of the detailed goods view and searches that view by name. GetTop200Goods builds a
 * contains-pattern from the filter and runs one parameterized query on a new connection. It maps
 * each reader row into a GoodsDetails object by column ordinal and returns at most 200 items
 * sorted by Id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace GarlaTo.Data
{
    public class GoodsDetails
    {
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _FullName;

        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }
        private string _ManufacturerName;

        public string ManufacturerName
        {
            get { return _ManufacturerName; }
            set { _ManufacturerName = value; }
        }
        private string _CountryName;

        public string CountryName
        {
            get { return _CountryName; }
            set { _CountryName = value; }
        }
        private int _RetailPack;

        public int RetailPack
        {
            get { return _RetailPack; }
            set { _RetailPack = value; }
        }



        /// <summary>
        /// Returns up to 200 goods whose FullName contains the filter text. An empty filter becomes
        /// '%%', so it matches every row, still capped at 200. A null filter throws on Replace.
        /// </summary>
        public static List<GoodsDetails> GetTop200Goods(string filtr)
        {
            const string sql = @"
SELECT     TOP (200) Id, FullName, ManufacturerName, CountryName, RetailPack
FROM         vwGoodsDetailed
WHERE     (FullName LIKE @tmp)
ORDER BY Id";
            // Percent signs in the user's text are removed so the only wildcards are the two added
            // next; for example "as%pir" becomes "aspir" and then "%aspir%".
            string tmp = filtr.Replace("%", string.Empty);
            tmp = '%' + tmp + '%';

            List<GoodsDetails> ret
                = new List<GoodsDetails>(200);

            try
            {
                string connectionString = Properties.Settings.Default.ValmeTorConnectionString;
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlCommand comm = new SqlCommand(sql, conn);
                    SqlParameter param = new SqlParameter("@tmp", SqlDbType.VarChar, 213);
                    param.Value = tmp;
                    comm.Parameters.Add(param);

                    conn.Open();
                    SqlDataReader reader = comm.ExecuteReader();
                    // Ordinals are looked up once before the loop, so each row is read by index
                    // rather than by name.
                    int idOrgin = reader.GetOrdinal("Id");
                    int FullNameOrdinal = reader.GetOrdinal("FullName");
                    int ManufacturerNameOrdinal = reader.GetOrdinal("ManufacturerName");
                    int CountryNameOrdinal = reader.GetOrdinal("CountryName");
                    int RetailPackOrdinal = reader.GetOrdinal("RetailPack");

                    while (reader.Read())
                    {
                        GoodsDetails gd = new GoodsDetails();

                        // No column is checked for DBNull, so a NULL in any of the five columns
                        // makes the typed getter throw and ends the search.
                        gd.Id = reader.GetInt32(idOrgin);
                        gd.FullName = reader.GetString(FullNameOrdinal);
                        gd.ManufacturerName = reader.GetString(ManufacturerNameOrdinal);
                        gd.CountryName = reader.GetString(CountryNameOrdinal);
                        gd.RetailPack = reader.GetInt32(RetailPackOrdinal);

                        ret.Add(gd);
                    }

                    return ret;
                }
            }
            catch (SqlException ex)
            {
                string exStr = ex.ToString();
                throw ex;
            }
            catch (Exception ex)
            {
                string exStr = ex.ToString();
                throw ex;
            }
        }
    }
}
