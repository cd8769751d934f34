using System.Data.SqlClient;

namespace GarlaTo.Data
{
    /// <summary>
    /// What GoodsVsContragents and PriceLines share: a new connection to the database of the
    /// settings and the login that writes (MW).
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// A new, closed connection; the caller opens and disposes it.
        /// </summary>
        public static SqlConnection Connection
        {
            get { return new SqlConnection(Properties.Settings.Default.ValmeTorConnectionString); }
        }

        public static string MW
        {
            get { return FirstForm.Login; }
        }
    }
}
