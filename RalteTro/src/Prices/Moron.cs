/*
 * Loads a price list from dBASE tables in the Path folder through the Jet OLE DB provider, joining
 * PRICE with NLK_LEK on the goods code. LoadData maps each joined row into a PriceItem tagged with
 * ContragentId, and an empty result gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using RalteTro;
using System.IO;

namespace RalteTro.Prices
{
    public class Moron:IPriceLoad
    {


        private string ConnectionStringTemplate =
@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}
               ;Extended Properties=dBASE IV;User ID=Admin;Password=";


        private string _path;

        /// <summary>
        /// The Data Source is the folder itself, so PRICE and NLK_LEK resolve to .dbf files inside
        /// Path.
        /// </summary>
        private string ConnectionString
        {
            get 
            {
                string res = string.Format(this.ConnectionStringTemplate,Path);
                return res;
            }
        }

        string QueryString =
@"SELECT PRICE.DATEP, PRICE.NLKLEK AS GoodsCode, NLK_LEK.NAM_LEK AS GoodsName, 
PRICE.CENA AS Price, NLK_LEK.PRCNDS AS NDSTax, PRICE.COUNT AS Qntty, PRICE.SERII AS BatchNumber, 
PRICE.SROK AS ReadyBefore, NLK_LEK.BARCODE AS ManufactureBarCode, 
NLK_LEK.KOLUP as RetailPack,  NLK_LEK.OBAS as Mandatory
FROM PRICE INNER JOIN NLK_LEK ON PRICE.NLKLEK = NLK_LEK.KOD_NLKLEK;";
         




        public List<PriceItem> LoadData()
        {
            try
            {
                List<PriceItem> priceList = new List<PriceItem>();
                // The query runs inside one connection, which the using block closes even when
                // mapping a row throws.
                using (OleDbConnection conn = new OleDbConnection(ConnectionString))
                {
                    OleDbCommand select = new OleDbCommand(QueryString, conn);
                    conn.Open();
                    OleDbDataReader reader = select.ExecuteReader();

                    // Returning here skips the column lookup when there are no rows. Otherwise the
                    // ordinals are resolved once and reused for each row.
                    if (!reader.Read())
                        return priceList;

                    int gc = reader.GetOrdinal("GoodsCode");
                    int gn = reader.GetOrdinal("GoodsName");
                    int price = reader.GetOrdinal("Price");
                    int ndsTax = reader.GetOrdinal("NDSTax");
                    int qntty = reader.GetOrdinal("Qntty");
                    int batchN = reader.GetOrdinal("BatchNumber");
                    int readyBefore = reader.GetOrdinal("ReadyBefore");
					int bar = reader.GetOrdinal("ManufactureBarCode");
                    int retailPack = reader.GetOrdinal("RetailPack");
                    int mandatory = reader.GetOrdinal("Mandatory");
                    do
                    {
                        PriceItem pi = new PriceItem();
                        // ContragentId throws on the first row if it was never set, after the
                        // query has already run.
                        pi.ContragentID = ContragentId;
						// Null columns leave the PriceItem default. Numeric fields arrive as
						// double and Convert rounds halves to even, so 2.5 becomes 2 and 3.5
						// becomes 4.
						if (!reader.IsDBNull(gc)) pi.GoodsCode = Convert.ToInt32(reader.GetDouble(gc));
						if (!reader.IsDBNull(gn)) pi.GoodsName = reader.GetString(gn);
						if (!reader.IsDBNull(price)) pi.Price = Convert.ToDecimal(reader.GetDouble(price));
						// Convert.ToByte throws OverflowException for a value outside 0 to 255.
						if (!reader.IsDBNull(ndsTax)) pi.NDSTax = Convert.ToByte(reader.GetDouble(ndsTax));
						if (!reader.IsDBNull(qntty)) pi.Qntty = Convert.ToInt32(reader.GetDouble(qntty));
						if (!reader.IsDBNull(batchN)) pi.BatchNumber = reader.GetString(batchN);
						if (!reader.IsDBNull(readyBefore)) pi.ReadyBefore = reader.GetDateTime(readyBefore);
						if (!reader.IsDBNull(bar)) pi.ManufactureBarCode = reader.GetString(bar);
						if (!reader.IsDBNull(retailPack)) pi.RetailPack = Convert.ToInt32(reader.GetDouble(retailPack));
						// Read as an object and passed to Convert.ToBoolean, which accepts
						// booleans, numbers (nonzero is true) and the strings True or False.
						if (!reader.IsDBNull(mandatory)) pi.Mandatory = Convert.ToBoolean(reader[mandatory]);
                        priceList.Add(pi);
                    }
                    while (reader.Read());
                }

                return priceList;
            }

            catch (OleDbException e)
            {
                e.ToString();
                throw e;
            }
            catch (Exception e)
            {
                e.ToString();
                throw e;
            }
        }


        /// <summary>
        /// Checks only that the folder is set and exists.
        /// </summary>
        public string Path
        {
            get
            {
                if (string.IsNullOrEmpty(_path))
                    throw new Exception("Не инициализирован путь к файлам");
                if (!Directory.Exists(_path))
                    throw new Exception("Указанный путь к файлам не существует");
                return _path;
            }
            set
            {
                _path = value;
            }
        }


        private int _contragentId = int.MinValue;

       public int ContragentId
        {
            get
            {
                if (_contragentId == int.MinValue)
                    throw new Exception("Не задан идентификатор контрагента");
                return _contragentId;
            }
            set
            {
                _contragentId = value;
            }
        }




    }
}
