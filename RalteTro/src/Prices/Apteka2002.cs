/*
 * Reads a dBASE IV price table through the Jet OLE DB provider and turns each row into a PriceItem
 * stamped with ContragentId. Path names the folder handed to the provider as its data source and
 * is checked on every read. LoadData builds the connection string from Path, runs the fixed query
 * and maps the aliased columns onto PriceItem properties. Set Path and ContragentId before calling
 * LoadData.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data.OleDb;


namespace RalteTro.Prices
{
    public class Apteka2002 : IPriceLoad
    {
        private string _path;
        private int _contragentId;

        /// <summary>
        /// Each column is aliased to the PriceItem property it feeds so LoadData can find it by
        /// name; BatchNumber and Mandatory come from constants, not table columns.
        /// </summary>
        private string QueryString = @"SELECT price.[CODEPST] AS GoodsCode, price.[NAME] AS GoodsName, price.[PRICE1] AS Price, price.[NDS] AS NDSTax, price.[QNT] AS Qntty, 
'' AS BatchNumber,  price.[GDATE] AS ReadyBefore , price.[EAN13] AS ManufactureBarCode,  price.[QNTPACK] as RetailPack, 0  as Mandatory    
FROM price;
";

        private string ConnectionStringTemplate = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}
               ;Extended Properties=dBASE IV;User ID=Admin;Password=";

        /// <summary>
        /// Rebuilt on each access, so it follows the current Path and repeats Path's checks.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                string qry = string.Format(ConnectionStringTemplate, this.Path);
                return qry;
            }
        }

        public List<PriceItem> LoadData()
        {
            try
            {
                List<PriceItem> priceItems = new List<PriceItem>();
                using (OleDbConnection conn = new OleDbConnection(this.ConnectionString))
                {
                    OleDbCommand comm = new OleDbCommand(this.QueryString, conn);
                    conn.Open();
                    OleDbDataReader reader = comm.ExecuteReader();
                    // Reading the first row here lets an empty table return an empty list before
                    // any ordinal lookup; the do-while then starts on this already-read row.
                    if (reader.Read() == false) return priceItems;

                    int iGoodsCode = reader.GetOrdinal("GoodsCode");
                    int iGoodsName = reader.GetOrdinal("GoodsName");
                    int iPrice = reader.GetOrdinal("Price");
                    int iNDSTax = reader.GetOrdinal("NDSTax");
                    int iQntty = reader.GetOrdinal("Qntty");
                    int iBatchNumber = reader.GetOrdinal("BatchNumber");
                    int iReadyBefore = reader.GetOrdinal("ReadyBefore");
                    int iManufactureBarCode = reader.GetOrdinal("ManufactureBarCode");
                    int iRetailPack = reader.GetOrdinal("RetailPack");
                    int iMandatory = reader.GetOrdinal("Mandatory");

                    PriceItem priceItem;

                    do
                    {
                        priceItem = new PriceItem();
                        priceItem.ContragentID = this.ContragentId;

                        // GoodsCode is read as text and parsed, so a non-numeric code throws
                        // FormatException and aborts the whole load; null columns leave the
                        // property unset.
                        if (!reader.IsDBNull(iGoodsCode)) priceItem.GoodsCode = Convert.ToInt32(reader.GetString(iGoodsCode));
                        if (!reader.IsDBNull(iGoodsName)) priceItem.GoodsName = reader.GetString(iGoodsName);
                        if (!reader.IsDBNull(iPrice)) priceItem.Price = Convert.ToDecimal(reader.GetDouble(iPrice));
                        // Convert rounds to the nearest integer with ties to even, e.g. 2.5 gives
                        // 2 and 3.5 gives 4; a tax outside 0–255 throws OverflowException.
                        if (!reader.IsDBNull(iNDSTax)) priceItem.NDSTax = Convert.ToByte(reader.GetDouble(iNDSTax));
                        if (!reader.IsDBNull(iQntty)) priceItem.Qntty = Convert.ToInt32(reader.GetDouble(iQntty));
                        if (!reader.IsDBNull(iBatchNumber)) priceItem.BatchNumber = reader.GetString(iBatchNumber);
                        if (!reader.IsDBNull(iReadyBefore)) priceItem.ReadyBefore = reader.GetDateTime(iReadyBefore);
                        if (!reader.IsDBNull(iManufactureBarCode)) priceItem.ManufactureBarCode = reader.GetString(iManufactureBarCode);
                        if (!reader.IsDBNull(iRetailPack)) priceItem.RetailPack = Convert.ToInt32(reader.GetDouble(iRetailPack));
                        // The query's constant 0 converts to false.
                        if (!reader.IsDBNull(iMandatory)) priceItem.Mandatory = Convert.ToBoolean(reader[iMandatory]);

                        priceItems.Add(priceItem);
                    } while (reader.Read());
                }
                return priceItems;
            }
            catch (Exception excNotExists)
            {
                excNotExists.ToString();
                // Any failure, including the Path checks, reaches the caller and no partial list
                // is returned.
                throw excNotExists;
            }
        }

        public string Path
        {
            set { _path = value; }
            // Throws when the path is null or empty, or when no such directory exists.
            get
            {
                if (String.IsNullOrEmpty(_path))
                {
                    throw new Exception("Не задан путь к прайсам");
                }
                if (!Directory.Exists(_path))
                {
                    throw new Exception("Заданного пути не существует");
                }

                return _path;
            }
        }

        public int ContragentId
        {
            get { return _contragentId; }
            set { _contragentId = value; }
        }
    }
}
