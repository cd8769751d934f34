/*
 * Refreshes supplier price lists in the database from the price files named in the settings file.
 * Load walks the configured orders, keeps only those whose Note is "2", and picks a Do* method by
 * PriceType. Each Do* method reads items through a RalteTro.Prices reader, archives the supplier's
 * current price and records a new price header via PriceUtil, then inserts the items with
 * RalteTro.InDB. Errors are rethrown, so the first failing supplier ends the whole load.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Properties;

namespace GarlaTo.Util.Orders
{
    public class PricesLoad
    {
        /// <summary>
        /// The success message is reached only if every selected supplier loaded without an
        /// exception, because the Do* methods do not swallow errors.
        /// </summary>
        public void Load()
        {
            SettingFile setting = Setting2.GetSetting();
            List<OrderInfo> orders = setting.Orders;

            foreach (OrderInfo order in orders)
            {
                if (order.Note != "2") continue; // загрузка только из 2-го путя

                // Price types without a case here are skipped silently.
                switch (order.PriceType)
                {
                    case PriceType.MORON:
                        DoMoron(order);
                        break;

                    case PriceType.TALTALIA:
                        DoTaltalia(order);
                        break;

                    case PriceType.APTEKA2002:
                        DoApteka2002(order);
                        break;

                    case PriceType.KATREN:
                        DoKatren(order);
                        break;

                    case PriceType.SIA:
                        DoSia(order);
                        break;

                    case PriceType.A_HOLDING:
                        DoAHolding(order);
                        break;
                }
            }
            MessageBox.Show("Загрузка прайсов успешно выполнена!");
        }

        /// <summary>
        /// Archives the supplier's current price and then inserts a new price header stamped with
        /// the current time, an empty string and the logged-in user. It must run before
        /// PriceItemsInsert so that the new items follow the fresh header.
        /// </summary>
        private void PriceUtil(OrderInfo o, RalteTro.InDB db)
        {
            db.ArhivePrice(o.ContragentId);
            db.PriceInfoInsert(o.ContragentId, DateTime.Now, String.Empty, FirstForm.Login);
        }

        /// <summary>
        /// Items are read from the file before PriceUtil runs, so a file that cannot be read throws
        /// before the current price is archived.
        /// </summary>
        private void DoSia(OrderInfo o)
        {
            try
            {
                RalteTro.Prices.Sia md = new RalteTro.Prices.Sia();
                md.ContragentId = o.ContragentId;
                md.Path = o.PricePath;
                List<RalteTro.PriceItem> priceItems = md.LoadData();
                RalteTro.InDB db = new RalteTro.InDB();
                db.ConnectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                PriceUtil(o, db);
                db.PriceItemsInsert(priceItems);
            }
            catch (Exception ex)
            {
                string mess = ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// Loads the A_HOLDING price list from PricePath using the same read, archive, insert
        /// sequence.
        /// </summary>
        private void DoAHolding(OrderInfo o)
        {
            try
            {
                RalteTro.Prices.AHolding md = new RalteTro.Prices.AHolding();
                md.ContragentId = o.ContragentId;
                md.Path = o.PricePath;
                List<RalteTro.PriceItem> priceItems = md.LoadData();
                RalteTro.InDB db = new RalteTro.InDB();
                db.ConnectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                PriceUtil(o, db);
                db.PriceItemsInsert(priceItems);
            }
            catch (Exception ex)
            {
                string mess = ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// Loads the KATREN price list from PricePath using the same read, archive, insert
        /// sequence.
        /// </summary>
        private void DoKatren(OrderInfo o)
        {
            try
            {
                RalteTro.Prices.Katren md = new RalteTro.Prices.Katren();
                md.ContragentId = o.ContragentId;
                md.Path = o.PricePath;
                List<RalteTro.PriceItem> priceItems = md.LoadData();
                RalteTro.InDB db = new RalteTro.InDB();
                db.ConnectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                PriceUtil(o, db);
                db.PriceItemsInsert(priceItems);
            }
            catch (Exception ex)
            {
                string mess = ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// Loads the MORON price list from PricePath using the same read, archive, insert sequence.
        /// </summary>
        private void DoMoron(OrderInfo o)
        {
            try
            {
                RalteTro.Prices.Moron md = new RalteTro.Prices.Moron();
                md.ContragentId = o.ContragentId;
                md.Path = o.PricePath;
                List<RalteTro.PriceItem> priceItems = md.LoadData();
                RalteTro.InDB db = new RalteTro.InDB();
                db.ConnectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                PriceUtil(o, db);
                db.PriceItemsInsert(priceItems);
            }
            catch (Exception ex)
            {
                string mess = ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// There is no try block here, but exceptions reach Load in the same way as from the other
        /// loaders.
        /// </summary>
        private void DoApteka2002(OrderInfo o)
        {
            RalteTro.Prices.Apteka2002 md = new RalteTro.Prices.Apteka2002();
            md.ContragentId = o.ContragentId;
            md.Path = o.PricePath;
            List<RalteTro.PriceItem> priceItems = md.LoadData();
            RalteTro.InDB db = new RalteTro.InDB();
            db.ConnectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
            PriceUtil(o, db);
            db.PriceItemsInsert(priceItems);
        }

        /// <summary>
        /// Loads the TALTALIA price list from PricePath using the same read, archive, insert
        /// sequence.
        /// </summary>
        private void DoTaltalia(OrderInfo o)
        {
            try
            {
                RalteTro.Prices.Taltalia md = new RalteTro.Prices.Taltalia();
                md.ContragentId = o.ContragentId;
                md.Path = o.PricePath;
                List<RalteTro.PriceItem> priceItems = md.LoadData();
                RalteTro.InDB db = new RalteTro.InDB();
                db.ConnectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                PriceUtil(o, db);
                db.PriceItemsInsert(priceItems);
            }
            catch (Exception ex)
            {
                string mess = ex.ToString();
                throw;
            }
        }

        private void DeletePrices(int contragentId)
        {
            string sql = "delete PR.PriceLinesNOTParsed where ContragentId = @ContragentId\r\ndelete PR.PriceLinesParsed where ContragentId = @ContragentId";
            using (
                SqlConnection conn =
                    new SqlConnection(GarlaTo.Properties.Settings.Default.ValmeTorConnectionString))
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, conn);
                    command.Parameters.AddWithValue("@ContragentId", contragentId);
                    conn.Open();
                    command.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    string a = ex.ToString();
                    throw;
                }
                catch (Exception ex)
                {
                    string a = ex.ToString();
                    throw;
                }
            }
        }
    }
}
