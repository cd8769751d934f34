/*
 * Loads a price list from the dBASE table named price in the folder given by Path, through the Jet
 * OLE DB provider, into PriceItem objects. LoadData runs one SELECT that renames the source
 * columns to PriceItem names and looks up each column's ordinal once. It then converts every row
 * into an item stamped with ContragentId. Path must name an existing folder and ContragentId must
 * be set, or their getters throw.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

namespace RalteTro.Prices
{
    public class Sia : IPriceLoad
    {
        #region Private members

        private string _path;
        private string ConnectionStringTemplate =
            @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}
               ;Extended Properties=dBASE IV;User ID=Admin;Password=";
        /// <summary>
        /// The aliases are the names the ordinal lookups in LoadData search for, so renaming one
        /// here requires the same change there. With the dBASE provider, the table "price" is the
        /// price.dbf file in the Path folder.
        /// </summary>
        private string QueryString =
            @"SELECT CODE AS GoodsCode, NAME AS GoodsName, PRODUCER AS ManufacturerName, 
PRICE AS Price, REESTR AS ReestrPrice, AMOUNT AS Qntty 
FROM  price";

        private int _contragentId = int.MinValue;

        #endregion
                
        #region PublicProperties

        private string ConnectionString
        { 
            get 
            {
                string connectionString = string.Format(ConnectionStringTemplate, Path);
                return connectionString;
            }
        }

        public List<PriceItem> LoadData()
        {
            List<PriceItem> result = new List<PriceItem>();

            try
            {
                using (OleDbConnection connection = new OleDbConnection(ConnectionString))
                {
                    OleDbCommand command = new OleDbCommand(QueryString, connection);
                    // The query is allowed 120 seconds before the command times out.
                    command.CommandTimeout = 120;
                    connection.Open();
                    OleDbDataReader reader = command.ExecuteReader();
                    // The first Read does two jobs: it detects an empty table and returns an empty
                    // list, and it positions the reader on the first row, which the do-while loop
                    // consumes before calling Read again.
                    if (!reader.Read()) { return result; }
                    // Ordinals are resolved once by alias so that the loop can read by index.
                    int goodsCodeIndex = reader.GetOrdinal("GoodsCode");
                    int goodsNameIndex = reader.GetOrdinal("GoodsName");
                    int manufacturerIndex = reader.GetOrdinal("ManufacturerName");
                    int priceIndex = reader.GetOrdinal("Price");
                    int qnttyIndex = reader.GetOrdinal("Qntty");
                    int reestrPriceIndex = reader.GetOrdinal("ReestrPrice");
                    do
                    {
                        PriceItem res = new PriceItem();
                        res.ContragentID = ContragentId;
                        // CODE is read as a string and converted, so it must be non-null and
                        // numeric, and GoodsName must be non-null. Either failure throws and
                        // aborts the whole load, unlike the null-checked columns below.
                        res.GoodsCode = Convert.ToInt32(reader.GetString(goodsCodeIndex));
                        res.GoodsName = reader.GetString(goodsNameIndex);
                        if (!reader.IsDBNull(manufacturerIndex))
                        { res.ManufacturerName = reader.GetString(manufacturerIndex); }
                        if (!reader.IsDBNull(priceIndex))
                        { res.Price = Convert.ToDecimal(reader.GetDouble(priceIndex)); }
                        if (!reader.IsDBNull(qnttyIndex))
                        { res.Qntty = Convert.ToInt32(reader.GetDouble(qnttyIndex)); }
                        if (!reader.IsDBNull(reestrPriceIndex))
                        { res.ReestrPrice = Convert.ToDecimal(reader.GetDouble(reestrPriceIndex)); }
                        result.Add(res);
                    }
                    while (reader.Read());
                }
                
                return result;
            }
            catch (OleDbException ex)
            {
                ex.ToString();
                throw ex;
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw ex;
            }
        }

        public string Path
        {
            get
            {
                if (string.IsNullOrEmpty(_path))
                { throw new Exception(@"Не инициализирован путь к файлам"); }

                if (!Directory.Exists(_path))
                { throw new Exception(@"Указанный путь к файлам не существует"); }
                return _path;
            }
            set { _path = value; }
        }

        public int ContragentId
        {
            get
            {
                if (_contragentId == int.MinValue)
                { throw new Exception("Не задан идентификатор контрагента"); }
                return _contragentId;
            }
            set { _contragentId = value; }
        }

        #endregion
    }
}
