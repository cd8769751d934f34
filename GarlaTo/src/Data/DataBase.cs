/*
 * Gives subclasses the connection string from application settings and, on each read of
 * Connection, a new unopened SqlConnection that the caller has to open and dispose.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GarlaTo.Data
{
    public class DataBase
    {
        protected static string ConnectionString
        {
            get { return Properties.Settings.Default.DIAptekaConnectionString; }
        }

        protected static SqlConnection Connection
        {
            get
            {
                SqlConnection conn = new SqlConnection(ConnectionString);
                return conn;
            }
        }

    }
}
