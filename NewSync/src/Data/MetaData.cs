/*
 * Reads SQL Server catalog data for one table, given separately by schema name and table name.
 * GetChildTables follows the table's foreign keys to the tables they reference, and
 * GetTableColumns lists its column names. The schema and table pair can come from
 * Util.GetScemaAndTableFromTableName, and each result set is read and closed within a single call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using NewSync.Data;
using NewSync.Log;

namespace NewSync.Data
{

    public class MetaData
    {

        /// <summary>
        /// Returns the schema and name of every table that a foreign key of the given user table
        /// points to. Despite the method's name, these are the referenced tables, not tables that
        /// reference this one. A table with two foreign keys to the same table gets that table
        /// twice, and a self-reference returns the table itself. An unknown table yields an empty
        /// array.
        /// </summary>
        public static SchemaAndTable[] GetChildTables(string schema, string table)
        {
            string query = @"
select --f.object_id, f.referenced_object_id,
 --f.name, 
--f.schema_id, f.parent_object_id,
--o.name as pName, s.name as sName, 
o1.name as fName,s1.name as s1Name
from sys.foreign_keys as f
inner join sys.objects as o
on f.parent_object_id = o.object_id
inner join sys.objects as o1
on o1.object_id = f.referenced_object_id
inner join sys.schemas as s
on s.schema_id = o.schema_id
inner join sys.schemas as s1
on s1.schema_id = o1.schema_id
where o.[type] = 'U' and o.name = @tableName and s.name = @schemaName";

            // The o.[type] = 'U' filter limits the lookup to user tables, so a view or system
            // object with the same name is not matched.
            try
            {
                List<SchemaAndTable> tableList = new List<SchemaAndTable>();
                #region SQL
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand comand = new SqlCommand(query, conn);
                    comand.Parameters.AddWithValue("@tableName", table);
                    comand.Parameters.AddWithValue("@schemaName", schema);

                    conn.Open();
                    SqlDataReader reader = comand.ExecuteReader();
                    int colTableName = reader.GetOrdinal("fName");
                    int colSchemaName = reader.GetOrdinal("s1Name");
                    while (reader.Read())
                    {
                        SchemaAndTable item = new SchemaAndTable();
                        item.SchemaName = reader.GetString(colSchemaName);
                        item.TableName = reader.GetString(colTableName);
                        tableList.Add(item); 
                    }
                    return tableList.ToArray();
                }
                #endregion
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
        }

        /// <summary>
        /// Returns the table's column names in their defined order, from
        /// INFORMATION_SCHEMA.COLUMNS. DATA_TYPE is selected but not read. A table that does not
        /// exist yields an empty array, not an error.
        /// </summary>
        public static string[] GetTableColumns(string schema, string table)
        {
            string query = @"
SELECT COLUMN_NAME, ORDINAL_POSITION, DATA_TYPE 
FROM INFORMATION_SCHEMA.COLUMNS
WHERE TABLE_NAME = @TABLE_NAME AND TABLE_SCHEMA = @TABLE_SCHEMA
ORDER BY ORDINAL_POSITION";

            try
            {
                List<string> tableList = new List<string>();
                #region SQL
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand comand = new SqlCommand(query, conn);
                    comand.Parameters.AddWithValue("@TABLE_NAME", table);
                    comand.Parameters.AddWithValue("@TABLE_SCHEMA", schema);

                    conn.Open();
                    SqlDataReader reader = comand.ExecuteReader();
                    int colTableName = reader.GetOrdinal("COLUMN_NAME");
                    while (reader.Read())
                    {
                        string item = reader.GetString(colTableName);
                        tableList.Add(item);
                    }
                    return tableList.ToArray();
                }
 
                #endregion
            }
            catch (SqlException ex)
            {
                #region Catch
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
            catch (Exception ex)
            {
                #region
                string errorMessadge = ex.ToString();
                throw ex;
                #endregion
            }
        }

    }
}
