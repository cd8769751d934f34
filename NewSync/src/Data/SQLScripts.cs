/*
 * Builds and runs T-SQL that copies one row. CreateScript reads the current row with a given Id
 * from the named table and turns its values into the text of an INSERT or UPDATE statement.
 * RunScript executes a given statement. GetSelect gets the column list from MetaData,
 * GetSelectResult reads the row in that column order, and GetString renders each value as a SQL
 * literal, so names and values line up by index. Each database call takes a connection from
 * Common.Connection inside a using block.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data.SqlClient;
using NewSync.Utils;
using NewSync.Log;

namespace NewSync.Data
{
    public class SQLScripts
    {

        /// <summary>
        /// Returns an empty string on success. Otherwise it returns a message: either the Validator
        /// rejection with the script appended, or the logged exception text. Scripts flagged by
        /// IsDrop or IsDelete are never sent to the server.
        /// </summary>
        public String RunScript(String script)
        {
            if (Validator.IsDrop(script))
                return "Запрос содержит слово DROP\n" + script;
            else if (Validator.IsDelete(script))
                return "Запрос содержит слово DELETE\n" + script;
            try
            {
                using (SqlConnection con = Common.Connection)
                {
                    SqlCommand cmd = new SqlCommand(script, con);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    return String.Empty;
                }
            }
            catch (SqlException sqlException)
            {
                String error = sqlException.ToString();
                Logger.WriteError(error);
                return error;
            }
            catch (Exception ex)
            {
                String error = ex.ToString();
                Logger.WriteError( error);
                return error;
            }
        }
        /// <summary>
        /// Invariant culture keeps numbers in SQL form whatever the machine locale, e.g. 1.5 rather
        /// than 1,5.
        /// </summary>
        private CultureInfo ci = CultureInfo.InvariantCulture;

        /// <summary>
        /// Returns an empty string when no row with data.Id exists. Any operation other than INSERT
        /// or UPDATE throws.
        /// </summary>
        public String CreateScript(IdMD data, String tableName)
        {
            SchemaAndTable sAndT = Util.GetScemaAndTableFromTableName(tableName);
            if (data.Operation == Operation.INSERT)
            {
                return GetInsert(data, tableName );
            }
            else if (data.Operation == Operation.UPDATE)
            {
                return GetUpdate(data, tableName);
            }
            else
            {
                throw new Exception("Неправильный тип операции");
            }
        }
        //Формирует SELECT
        private String GetSelect(int id,String tableName, out int length, out string[] colmns)
        {
            // The name is split only for the metadata lookup; the FROM clause uses tableName
            // exactly as passed.
            SchemaAndTable sAndT = Util.GetScemaAndTableFromTableName(tableName);

            string[] dbColumns = MetaData.GetTableColumns(sAndT.SchemaName, sAndT.TableName);

            StringBuilder select = new StringBuilder();
            select.Append(" SELECT ");
            int length1 = dbColumns.Length;
            // A table with no columns would produce an invalid SELECT, so it is rejected here.
            if (length1 < 1)
            {
                throw new Exception("Количество столбцов таблицы должно быть больше 0");
            }

            // Each name is bracketed, with commas only between names; columns Id and Name give "
            // [Id] , [Name] ".
            for (int i = 0; i < length1; i++)
            {
                select.Append(" [").Append(dbColumns[i]).Append("] ");
                if (i < length1 - 1)
                {
                    select.Append(",");
                }
            }
            select.Append(Environment.NewLine);
            select.Append(" FROM ").Append(tableName).Append(Environment.NewLine);
            select.Append(" WHERE Id = ").Append( id.ToString());

            // The same column array and count are handed back, so callers can pair value i with
            // column i.
            colmns = dbColumns;
            length = length1;
            return select.ToString();
        }

        //Возвращает результат SELECT'a
        private object[] GetSelectResult(string selectCommand,int length)
        {

            try
            {
                // Slots for DB NULL values stay null, and GetString later writes them as NULL.
                object[] selectValues = new object[length];
                using (SqlConnection con = Common.Connection )
                {
                    SqlCommand cmd = new SqlCommand(selectCommand, con);
                    con.Open();
                    SqlDataReader read = cmd.ExecuteReader();
                    // No matching row gives null, which makes both script builders return an empty
                    // string. Only the first row is read.
                    if (!read.Read())
                    {
                        return null;
                    }
                    
                    for (int i = 0; i < length; i++)
                    {
                        if (!read.IsDBNull(i))
                        {
                            selectValues[i] = read[i];
                        }
                    }
                    return selectValues;
                }               
            }
            catch (SqlException sqlEx)
            {
                String error = sqlEx.ToString();
                Logger.WriteError(error);
                // The error is logged and then passed on, so CreateScript fails instead of
                // producing a partial script.
                throw sqlEx;
            }
            catch (Exception ex)
            {
                String error = ex.ToString();
                Logger.WriteError(error);
                throw ex;
            }

        }

        //Создает UPDATE
        private string GetUpdate(IdMD data, string tableName)
        {
            int length; 
            string[] colmns;
            string select = GetSelect(data.Id , tableName, out length, out  colmns);
            object[] selectResult = GetSelectResult(select, length);

            if (selectResult == null)
                return String.Empty;

            // SET DATEFORMAT ymd makes the server read the date literals from GetDateTimeString as
            // year-month-day, whatever the session language.
            StringBuilder update = new StringBuilder(" SET DATEFORMAT ymd ").Append(Environment.NewLine);
            update.Append(" UPDATE ").Append(tableName).Append(Environment.NewLine);
            update.Append(" SET ").Append(Environment.NewLine);

            // Every column, Id included, is assigned the value just read.
            for (int i = 0; i < length; i++)
            {
                update.Append(" [").Append(colmns[i]).Append("]=").Append(GetString(selectResult[i])).Append(Environment.NewLine);
                if (i < length-1)
                {
                    update.Append(" , ");
                }
            }
            update.Append(Environment.NewLine);
            update.Append(" WHERE Id = ").Append( data.Id);
            return update.ToString();
        }

        //Создает INSERT
        private string GetInsert(IdMD data, string tableName)
        {
            int length;
            string[] colmns;
            string select = GetSelect(data.Id , tableName, out length, out  colmns);
            object[] selectResult = GetSelectResult(select, length);
            if (selectResult == null)
                return String.Empty;

            StringBuilder insert = new StringBuilder(" SET DATEFORMAT ymd ").Append(Environment.NewLine);
            // The column list and the VALUES list below are written in the same index order.
            insert.Append(" INSERT INTO ").Append(tableName).Append(Environment.NewLine).Append(" ( ");

            for (int i = 0; i < length; i++)
            {
                insert.Append(" [").Append(colmns[i]).Append("]");
                if (i < length-1)
                {
                    insert.Append(" , ");
                }
            }
            insert.Append(" ) ").Append(Environment.NewLine);
            insert.Append(" VALUES (");
            for (int i = 0; i < length; i++)
            {
                insert.Append(" ").Append(GetString(selectResult[i]));
                if (i < length-1)
                {
                    insert.Append(" , ");
                }
            }
            insert.Append(" ) ");
            return insert.ToString();
        }


        //Если в object[] некоторые значения null, то заменяем на NULL
        private String GetString(object obj)
        {
            if (obj == null)
            {
                return " NULL ";
            }
            else if (obj is DateTime)
            {
                DateTime result = Convert.ToDateTime(obj);
                return GetDateTimeString(result);
            }
            else if (obj is String)
            {
                // The N prefix makes a Unicode literal, and single quotes are doubled, so O'Brien
                // becomes N'O''Brien'.
                string result = " N'" + Convert.ToString(obj).Replace("'", "''") + "' ";
                return result;
            }
            else if (obj is Boolean)
            {
                // Booleans become 1 or 0, matching SQL bit values.
                Boolean result = Convert.ToBoolean(obj);
                if (result)
                {
                    return " 1 ";
                }
                else
                    return " 0 ";

            }
            else
            {
                IConvertible convert = obj as IConvertible;
                // uniqueidentifier, time and datetimeoffset are written as quoted text, varbinary
                // as a hex literal.
                if (obj is byte[])
                    return " 0x" + BitConverter.ToString((byte[])obj).Replace("-", String.Empty) + " ";
                // Byte arrays become a hex literal; bytes 0x0A and 0xFF give 0x0AFF.
                if (obj is DateTimeOffset)
                    return " '" + ((DateTimeOffset)obj).ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", ci) + "' ";
                // Values that are not IConvertible, such as Guid or TimeSpan, are written as
                // quoted text from their ToString.
                if (convert == null)
                    return " '" + obj + "' ";
                // Remaining IConvertible values, such as numbers, are written unquoted using
                // invariant culture.
                return convert.ToString(ci);
            }
        }

        private String GetDateTimeString(DateTime date)
        {
            // Only milliseconds are zero-padded, to three digits: month 3 is written 3, and
            // millisecond 5 is written 005. Precision finer than a millisecond is dropped.
            string formatString = @"'{0}-{1}-{2} {3}:{4}:{5}.{6:000}'";
            string result = string.Format(formatString, date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond);
            return result;
        }
    }
}
