/*
 * Splits a schema.table name into a SchemaAndTable and adds SqlCommand parameters that send
 * DBNull.Value when the value is absent.
 */
using System;

using System.Data.SqlClient;

namespace NewSync.Data
{
    public class Util
    {
        /// <summary>
        /// Accepts exactly one dot. "CA.Goods" gives schema CA and table Goods, while "Goods" or
        /// "dbo.CA.Goods" throws ArgumentException. A null name fails inside Split.
        /// </summary>
        public static global::NewSync.Data.SchemaAndTable GetScemaAndTableFromTableName(string tableName)
        {

            global::NewSync.Data.SchemaAndTable res = new global::NewSync.Data.SchemaAndTable();

            string[] words = tableName.Split('.');

            if (words.Length != 2)
            {
                throw new ArgumentException("Полное имя таблицы дожно представлять из себя - имя схемы.имя таблицы");
            }
            else
            {
                res.SchemaName = words[0];
                res.TableName = words[1];
            }
            return res;
        }
        #region AddSQLParametr
        /// <summary>
        /// A null Nullable is sent as DBNull.Value, which AddWithValue needs because it cannot send
        /// a C# null as SQL NULL.
        /// </summary>
        public static void AddSQLParametr<T>(SqlCommand command, T? par, string name) where T : struct
        {
            if (!par.HasValue)
            {
                command.Parameters.AddWithValue(name, DBNull.Value);
            }
            else
            {
                command.Parameters.AddWithValue(name, par.Value);
            }
        }
        /// <summary>
        /// Both null and the empty string become SQL NULL, so an empty string can never be stored
        /// through this helper.
        /// </summary>
        public static void AddStringParametr(SqlCommand command, string par, string name)
        {
            if (String.IsNullOrEmpty(par))
            {
                command.Parameters.AddWithValue(name, DBNull.Value);
            }
            else
            {
                command.Parameters.AddWithValue(name, par);
            }
        }
        #endregion

    }
}
