/*
 * Deletes a document by calling dbo.ShiftOutDocDelete with the document's Id and the modification
 * time the caller holds, and wraps every failure in DIException.
 */
using System;
using System.Data.SqlClient;
using System.Data;


namespace GarlaTo.Data
{
    /// <summary>
    /// Класс предоставляет функции для смены цен
    /// </summary>
    public class ShiftOut : DataBase
    {
        /// <summary>
        /// The private constructor leaves only the static members usable.
        /// </summary>
        private ShiftOut() { }


        public static void ShiftOutDelete(int original_ID, DateTime original_MD)
        {

            string cmdText = "dbo.ShiftOutDocDelete";

            // Whatever connection DataBase.Connection returns is opened here and disposed at the
            // end of the using block.
            using (SqlConnection conn = DataBase.Connection)
            {

                try
                {
                    SqlCommand command = new SqlCommand(cmdText, conn);

                    command.Parameters.AddWithValue("@Original_Id", original_ID);
                    command.Parameters.AddWithValue("@Original_MD", original_MD);

                    command.CommandType = CommandType.StoredProcedure;

                    conn.Open();

                    command.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    string s = ex.ToString();

                    // SQL errors and other errors get the same message, and the original exception
                    // is kept as the inner one.
                    throw new Util.DIException("Невозможно удалить документ", ex);
                }
                catch (Exception ex)
                {

                    string s = ex.ToString();

                    throw new Util.DIException("Невозможно удалить документ", ex);
                }


            }


        }

    }
}
