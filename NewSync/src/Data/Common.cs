/*
 * Keeps one connection string for the whole process and builds a new, unopened SQL Server
 * connection from it on each read of Connection. The string must be set before any data access.
 */
using System;
using System.Data.SqlClient;

namespace NewSync.Data
{
    public class Common
    {
        /// <summary>
        /// Строка подключения.
        /// </summary>
        private static String _connectionString;
        /// <summary>
        /// Получает или Задает строку подключения.
        /// </summary>
        public static String ConnectionString
        {
            get 
            {
                // An unset or empty string throws NullReferenceException instead of returning a
                // value, so the first data access fails.
                if (string.IsNullOrEmpty(_connectionString))
                    throw new NullReferenceException();
                return _connectionString; 
            }
            set { _connectionString = value; }
        }

        public static SqlConnection Connection
        {
            get
            {
                // Each read builds a separate connection that the caller owns and must open and
                // dispose, as InputLinesUtil does with a using block.
                SqlConnection connection = new SqlConnection(ConnectionString);
                return connection;
            }
        }


    }
}
