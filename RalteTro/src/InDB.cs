/*
 * Writes price data to SQL Server through three kinds of call: one stored-procedure call per price
 * line, a header row in PR.PriceInfo, and a call to [dbo].[ArhivePriceFor] for a contragent. Every
 * method opens and disposes its own connection built from ConnectionString, which must be set
 * first or the call throws. Price-line failures are shown in a message box and skipped, so a batch
 * keeps going. The header insert and the procedure call rethrow to the caller instead.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace RalteTro
{
    public class InDB
    {
        private string _connectionString;
        /// <summary>
        /// Null or empty counts as unset, and the getter throws rather than return it, so a missing
        /// setting surfaces at the first database call.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    throw new Exception("Не инициализирована строка подключения к БД");
                }
                return _connectionString;
            }
            set { _connectionString = value; }
        }
        

        /// <summary>
        /// Sends one price line to dbo.PriceLinesInsert. Optional strings go as DBNull when null or
        /// empty, and nullable values go as DBNull when they have no value, so the procedure gets
        /// NULL rather than an empty string. Errors are shown through ErrorLog and swallowed, so
        /// the caller never learns which lines failed.
        /// </summary>
        private void PriceItemInsert(PriceItem pi)
        {
            // Lines with a quantity of zero or less are skipped without touching the database.
            // This check runs before the try block, so a null item throws NullReferenceException
            // to the caller.
            if (pi.Qntty < 1)
            {
                return;
            }
            string tn = "dbo.PriceLinesInsert";
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(tn, cn);
                    // Allows 120 seconds per call instead of the default 30.
                    cmd.CommandTimeout = 120;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ContragentId", pi.ContragentID);
                    cmd.Parameters.AddWithValue("@GoodsCode", pi.GoodsCode);
                    cmd.Parameters.AddWithValue("@GoodsName", pi.GoodsName);

                    if (string.IsNullOrEmpty(pi.CountryName))
                    {
                        cmd.Parameters.AddWithValue("@CountryName", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@CountryName", pi.CountryName);
                    }

                    if (string.IsNullOrEmpty(pi.ManufacturerName))
                    {
                        cmd.Parameters.AddWithValue("@ManufacturerName", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@ManufacturerName", pi.ManufacturerName);
                    }
                    
                    cmd.Parameters.AddWithValue("@Price", pi.Price);
                    cmd.Parameters.AddWithValue("@Qntty", pi.Qntty);
                    
                    // Nullable values use parameters with an explicit SqlDbType, so the declared
                    // type stays the same whether the value or DBNull is sent.
                    SqlParameter p = cmd.Parameters.Add("@NDSTax", SqlDbType.TinyInt);
                    if (pi.NDSTax != null)
                        p.Value = pi.NDSTax.Value;
                    else
                        p.Value = DBNull.Value;

                    if (string.IsNullOrEmpty(pi.BatchNumber))
                    {
                        cmd.Parameters.AddWithValue("@BatchNumber", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@BatchNumber", pi.BatchNumber);
                    }
                    
                    // SmallDateTime keeps minute precision and a narrower range than DateTime. A
                    // date outside that range fails the call, which is then reported through
                    // ErrorLog.
                    p = cmd.Parameters.Add("@ReadyBefore", SqlDbType.SmallDateTime);
                    if (pi.ReadyBefore != null)
                        p.Value = pi.ReadyBefore.Value;
                    else
                        p.Value = DBNull.Value;
                    
                    p = cmd.Parameters.Add("@ReestrPrice", SqlDbType.Decimal);
                    if (pi.ReestrPrice != null)
                        p.Value = pi.ReestrPrice.Value;
                    else
                        p.Value = DBNull.Value;

                    p = cmd.Parameters.Add("@ReestrDate", SqlDbType.SmallDateTime);
                    if (pi.ReestrDATE != null)
                        p.Value = pi.ReestrDATE.Value;
                    else
                        p.Value = DBNull.Value;
                    
                    p = cmd.Parameters.Add("@Mandatory", SqlDbType.Bit);
                    if (pi.Mandatory != null)
                        p.Value = pi.Mandatory.Value;
                    else
                        p.Value = DBNull.Value;
                    
                    p = cmd.Parameters.Add("@Drastic", SqlDbType.Bit);
                    if (pi.Drastic != null)
                        p.Value = pi.Drastic.Value;
                    else
                        p.Value = DBNull.Value;
                    
                    p = cmd.Parameters.Add("@RetailPack", SqlDbType.Int);
                    if (pi.RetailPack != null)
                        p.Value = pi.RetailPack;
                    else
                        p.Value = DBNull.Value;

                    if (string.IsNullOrEmpty(pi.ManufactureBarCode))
                    {
                        cmd.Parameters.AddWithValue("@ManufactureBarCode", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@ManufactureBarCode", pi.ManufactureBarCode);
                    }
                    
                    p = cmd.Parameters.Add("@GNVLS", SqlDbType.Bit);
                    if (pi.GNVLS != null)
                        p.Value = pi.GNVLS;
                    else
                        p.Value = DBNull.Value;

                    if (string.IsNullOrEmpty(pi.Note))
                    {
                        cmd.Parameters.AddWithValue("@Note", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Note", pi.Note);
                    }
                    
                    //Результат
                    p = new SqlParameter("RETURN_VALUE", SqlDbType.Int);
                    // The return-value parameter is filled only after ExecuteNonQuery completes,
                    // so it is read after execution.
                    p.Direction = ParameterDirection.ReturnValue;
                    cmd.Parameters.Add(p);

                    cn.Open();
                    cmd.ExecuteNonQuery();

                    object obj = p.Value;
                    int ret_value = 0;
                    if (obj != null)
                        ret_value = Convert.ToInt32(obj);
                }
                catch (SqlException ex)
                {
                    // Both catch branches show the full exception text and return normally,
                    // letting PriceItemsInsert continue with the next line.
                    ErrorLog.Log(ex.ToString());
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Inserts lines one at a time in list order, each on its own connection, with no
        /// transaction spanning the calls, so lines before a failing one stay in the database. A
        /// null list throws at list.Count, and a null element throws from PriceItemInsert.
        /// </summary>
        public void PriceItemsInsert(List<PriceItem> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                this.PriceItemInsert(list[i]);
            }
        }

        /// <summary>
        /// Adds one header row to PR.PriceInfo for the contragent. Loaded and MD both receive a
        /// single DateTime.Now value captured once, so the two columns match exactly; priceData,
        /// note and mW are stored as given. Errors are rethrown to the caller.
        /// </summary>
        public void PriceInfoInsert(int contragentId, DateTime priceData, string note, string mW)
        {
            string qu = @"INSERT INTO [PR].[PriceInfo]
([ContragentId],[Loaded],[PriceDate],[Note],[MD],[MW])
VALUES
(@ContragentId,@Loaded,@PriceDate,@Note,@MD,@MW)";
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cm = new SqlCommand(qu, cn);
                    cm.CommandTimeout = 120;
                    cm.Parameters.AddWithValue("@ContragentId", contragentId);
                    DateTime d=DateTime.Now;
                    cm.Parameters.AddWithValue("@Loaded", d);
                    cm.Parameters.AddWithValue("@PriceDate", priceData);
                    cm.Parameters.AddWithValue("@Note", note);
                    cm.Parameters.AddWithValue("@MD", d);
                    cm.Parameters.AddWithValue("@MW", mW);
                    cn.Open();
                    cm.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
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

        /// <summary>
        /// Runs [dbo].[ArhivePriceFor] for one contragent with a 120-second timeout. Unlike the
        /// price-line inserts, any error here propagates to the caller.
        /// </summary>
        public void ArhivePrice(int contragentId)
        {
            string proc = "[dbo].[ArhivePriceFor]";
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(proc, cn);
                    cmd.CommandTimeout = 120;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ContragentId", contragentId);
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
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
        }
    }
}
