using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.Util
{
    public static class Data
    {
        /// <summary>
        /// The goods ordered together with an aggregated goods item (DefekturaAggregate): the
        /// others of its assortment and retail pack that are aggregated too and not deleted.
        /// </summary>
        public static List<int> GetAgretativeGoods(int goodsId)
        {
            List<int> goods = new List<int>();
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.ValmeTorConnectionString))
            {
                SqlCommand command = new SqlCommand(@"SELECT g1.Id
FROM CA.Goods AS g1 INNER JOIN CA.Goods AS g2 ON g1.AssortmentId = g2.AssortmentId AND g1.RetailPack = g2.RetailPack AND g1.Id <> g2.Id
WHERE g1.ToDelete = 0 AND g1.DefekturaAggregate = 1 AND g2.Id = @GoodsId AND g2.DefekturaAggregate = 1", connection);
                command.Parameters.Add("@GoodsId", SqlDbType.Int).Value = goodsId;
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        goods.Add(reader.GetInt32(0));
            }
            return goods;
        }
    }
}
