/*
 * Looks up a contragent's parent id in PR.ContragentVsContragents, matching the given id on either
 * side of a link. It opens its own connection per call and throws when no usable row comes back.
 */
using System;
using System.Data.SqlClient;

namespace RalteTro.Data
{
    class Util
    {
        public static int GetParentContragent(string connectionString, int contragentId)
        {
            // Because either column can match, an id listed as a parent yields itself and an id
            // listed as a child yields its parent. For example, a row (2, 5) returns 2 for id 5
            // and also for id 2.
            string qu = @"SELECT     TOP (1) ParentContragentId
FROM         PR.ContragentVsContragents
WHERE     (ParentContragentId = @ContragentId) OR
                      (ChildContragentId = @ContragentId)";
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                try
                {
                    SqlCommand cm = new SqlCommand(qu, cn);
                    cm.Parameters.AddWithValue("@ContragentId", contragentId);
                    cn.Open();
                    object retval = cm.ExecuteScalar();
                    // ExecuteScalar gives null when no row matches and DBNull when the column is
                    // NULL; both cases end in the exception.
                    if (retval == null || Convert.IsDBNull(retval))
                    {
                        throw new Exception
                            (
                                "Не удалось получить идентификатор родительского контрагента!" 
                                + Environment.NewLine 
                                + "ID=" + contragentId.ToString()
                            );
                    }

                    return Convert.ToInt32(retval);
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
