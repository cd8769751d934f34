/*
 * Tests whether the configured DIAptekaConnectionString can open a SQL Server connection, then
 * closes it at once. It returns true or false and puts a status or error message in the out
 * parameter.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace GarlaTo.Util.Login
{
    public class CheckLogin
    {
        public static bool Check(out string result)
        {
            string connectionString =
                Properties.Settings.Default.DIAptekaConnectionString;
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    if (connection.State != ConnectionState.Open)
                    {
                        throw new DIException("Ошибка авторизации");
                    }
                }

                result = "Все нормально";
                return true;
            }
            catch (Exception ex)
            {
                result = ex.Message;
                return false;
            }
        }
    }
}
