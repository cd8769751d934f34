/*
 * Provides two process-wide flags read lazily from the database, and helpers that filter a
 * DataTable's default view by its ToDelete column. IsOffice and IsAdmin each run one scalar query
 * on first access, using the configured connection string. They store the result as a boxed bool
 * in a static field and return that stored value on later reads. If a query fails, the error is
 * wrapped in DIException and nothing is stored, so the next access queries again. SetVisible hides
 * rows marked for deletion and dumps the table to debug output, while ClearVisible removes that
 * filter.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using GarlaTo.Data;
using GarlaTo.Util;

namespace GarlaTo.Data
{
    public class Sync
    {
        /// <summary>
        /// Null means not yet determined; after a successful query it holds a boxed bool, so later
        /// reads skip the database.
        /// </summary>
        private static object _isOffice = null;
        private static object _isAdmin = null;

        /// <summary>
        /// Является ли программа запущенной в оффисе
        /// </summary>
        public static bool IsOffice
        {
            get
            {
                if (_isOffice != null)
                    return (bool)_isOffice;

                string sqlConnectionString = global::GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                // Only the lowest DepartmentId in PR.DepartmentOptions decides the result.
                const string sqlCommandString = @"select top 1 DepartmentId from PR.DepartmentOptions
order by DepartmentId";

                // The connection is disposed when the block exits, whether it returns or throws.
                using (SqlConnection dbConnection = new SqlConnection(sqlConnectionString))
                {
                    try
                    {
                        SqlCommand dbCommand = new SqlCommand(sqlCommandString, dbConnection);

                        // выполняем запрос
                        dbConnection.Open();
                        object resObj = dbCommand.ExecuteScalar();

                        // A DBNull value is treated as "not office" and cached.
                        if (System.Convert.IsDBNull(resObj))
                        {
                            _isOffice = false;
                            return false;
                        }
                        else
                        {
                            // The cast requires DepartmentId to come back as an int. For example,
                            // a lowest id of 0 gives true, while 5 gives false.
                            int i = (int)resObj;
                            if (i == 0)
                            {
                                _isOffice = true;
                                return true;
                            }
                            _isOffice = false;
                            return false;
                        }

                    }
                    catch (SqlException ex)
                    {
                        throw new DIException("Ошибка при получении признака оффиса", ex);
                    }
                    catch (Exception ex)
                    {
                        throw new DIException("Ошибка при получении признака оффиса", ex);
                    }
                 }
            }
        }



        /// <summary>
        /// Является ли программа запущенной под пользователем, имеющим полные права
        /// </summary>
        public static bool IsAdmin
        {
            get
            {
                if (_isAdmin != null)
                    return (bool)_isAdmin;

                // Any matching row makes the user an admin; the UserId value itself is never
                // examined.
                string sqlCommandString = @"SELECT     TOP (1) UserId
FROM         vwDIRoleMembers
WHERE (UserName = @UserName) AND (RoleName = 'DIAdmin')";


                string sqlConnectionString = global::GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                using (SqlConnection dbConnection = new SqlConnection(sqlConnectionString))
                {
                    try
                    {
                        SqlCommand dbCommand = new SqlCommand(sqlCommandString, dbConnection);
                        SqlParameter dbAccount = new SqlParameter("@UserName", SqlDbType.VarChar, 50);
                        // The login is read only at the first access, so the cached answer does
                        // not follow a later change of FirstForm.Login.
                        dbAccount.Value = GarlaTo.FirstForm.Login;
                        dbCommand.Parameters.Add(dbAccount);

                        // выполняем запрос
                        dbConnection.Open();
                        object resObj = dbCommand.ExecuteScalar();

                        // ExecuteScalar returns null when no row matches, so both null and DBNull
                        // mean "not admin".
                        if (System.Convert.IsDBNull(resObj) || resObj == null)
                        {
                            _isAdmin = false;
                            return false;
                        }
                        else
                        {
                            _isAdmin = true;
                            return true;
                        }
                    }
                    catch (SqlException ex)
                    {
                        throw new DIException("Ошибка при получении признака администратора", ex);
                    }
                    catch (Exception ex)
                    {
                        throw new DIException("Ошибка при получении признака администратора", ex);
                    }
                }
            }
        }


        /// <summary>
        /// Убираем из вью записи на удаление
        /// </summary>
        public static void SetVisible(System.Data.DataTable data)
        {
            // Checking the column first reports a missing ToDelete as DIException rather than as a
            // filter evaluation error.
            if (!data.Columns.Contains("ToDelete"))
            {
                throw new DIException("Не найден столбец ToDelete");
            }

            // RowFilter affects only DefaultView; data.Rows still holds every row, including those
            // marked for deletion.
            data.DefaultView.RowFilter = "ToDelete = 0";
            PrintTable(data);
        }

        /// <summary>
        /// Показываем во вью все записи, включая записи на удаление
        /// </summary>
        public static void ClearVisible(System.Data.DataTable data)
        {
            if (!data.Columns.Contains("ToDelete"))
            {
                throw new DIException("Не найден столбец ToDelete");
            }

            // An empty filter shows all rows of the default view again.
            data.DefaultView.RowFilter = string.Empty;
        }

        /// <summary>
        /// Writes every row of data.Rows, ignoring any view filter, as tab-separated values with
        /// one line per row to the Debug listeners, which are active only in DEBUG builds.
        /// </summary>
        private static void PrintTable(System.Data.DataTable data)
        {
            foreach(DataRow dr in data.Rows)
            {
                for(int i = 0; i < dr.ItemArray.Length; i++)
                {
                    Debug.Write(dr.ItemArray[i]);
                    Debug.Write("\t");
                }
                Debug.Write("\n");
            }
        }
    }
}
