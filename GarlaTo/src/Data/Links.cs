/*
 * Writes goods-to-supplier recodings: one is added through a typed table adapter, and one is
 * deleted or updated through stored procedures on a fresh connection from the application's
 * connection string. Add and delete stamp the change with FirstForm.Login; update takes the login
 * from its caller as mW. Delete and update identify the row by its Id together with the
 * modification time the caller last saw. Failures surface differently: add wraps them in
 * DIException, delete shows a message box and then throws DIException, and update rethrows the
 * caught exception.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace GarlaTo.Data
{
    public class Links
    {
        /// <summary>
        /// Inserts a recoding through the adapter's GetData, passing the current time and login
        /// along with the nullable ids and text values, and returns the table the adapter produces.
        /// SQL failures and other failures both come back as DIException with the same message,
        /// keeping the original as the inner exception.
        /// </summary>
        public static GarlaTo.DataSets.waybillsData.GoodsVsContragentsInsertDataTable AddNewLink(
            int? goodsId, 
            int? contragentId, 
            int? goodsCode, 
            string goodsName, 
            string countryName, 
            string manufacturerName, 
            string note)
        {



            DateTime dt = DateTime.Now;
            String lg = FirstForm.Login;

            try
            {
                DataSets.waybillsDataTableAdapters.GoodsVsContragentsInsertTableAdapter taLink = new GarlaTo.DataSets.waybillsDataTableAdapters.GoodsVsContragentsInsertTableAdapter();

                DataSets.waybillsData.GoodsVsContragentsInsertDataTable tabLink = null;

                tabLink = taLink.GetData(goodsId, contragentId, goodsCode, goodsName, countryName, manufacturerName, note, dt, lg);

                return tabLink;
            }
            catch (SqlException ex)
            {
                throw new Util.DIException("Ошибка при добавлении новой перекодировки", ex);
            }
            catch (Exception ex)
            {
                throw new Util.DIException("Ошибка при добавлении новой перекодировки", ex);
            }
        }

        /// <summary>
        /// Удаляет перекодировку из таблицы <b>GoodsLinksContragent</b>
        /// </summary>
        /// <param name="linkId">ID удаляемой строки</param>
        /// <param name="mD">Время последней модификации удаляемой строки</param>
        public static void DeleteLink(int linkId, DateTime mD)
        {

            string conStr = Properties.Settings.Default.ValmeTorConnectionString;
            string cmdText = "dbo.GoodsVsContragentsDelete";

            using (SqlConnection conn = new SqlConnection(conStr))
            {
                try
                {
                    // Runs dbo.GoodsVsContragentsDelete as a stored procedure. Its parameters are
                    // matched by name, so adding @MW before @Original_MD does not matter.
                    SqlCommand command = new SqlCommand(cmdText, conn);
                    command.CommandType = CommandType.StoredProcedure;

                    SqlParameter parOriginal_Id = new SqlParameter("@Original_Id", SqlDbType.Int);
                    parOriginal_Id.Value = linkId;
                    command.Parameters.Add(parOriginal_Id);

                    // The caller's last known modification time is sent alongside the Id, so the
                    // caller must supply the MD value it read with the row.
                    SqlParameter parOriginal_MD = new SqlParameter("@Original_MD", SqlDbType.DateTime);
                    parOriginal_MD.Value = mD;
                    SqlParameter parMW = new SqlParameter("@MW", SqlDbType.VarChar,50);
                    parMW.Value = FirstForm.Login;

                    command.Parameters.Add(parMW);

                    command.Parameters.Add(parOriginal_MD);

                    conn.Open();
                    command.ExecuteNonQuery();
                
                
                }
                catch (SqlException ex)
                {
                    // The user sees the error in a dialog here, and the caller still receives a
                    // DIException with an empty message and the original as inner exception.
                    // Callers must therefore catch it even though the message was already shown.
                    System.Windows.Forms.MessageBox.Show("Невозможно удалить перекодировку\n"+ex.Message,"Ошибка",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    throw new Util.DIException("",ex);
                
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Невозможно удалить перекодировку\n" + ex.Message, "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    throw new Util.DIException("", ex);

                }



            }
        }

        /// <summary>
        /// Обновляет перекодировку в таблице <b>GoodsLinksContragent</b>
        /// </summary>
        /// <param name="goodsId">ID товара</param>
        /// <param name="contragentId">ID поставщика</param>
        /// <param name="goodsCode">Код товара у поставщикаъ</param>
        /// <param name="goodsName">Наименование товара у поставщикаъ</param>
        /// <param name="countryName">Страна производителя</param>
        /// <param name="manufacturerName">Производитель</param>
        /// <param name="note">Примечания</param>
        /// <param name="mD">Время модификации записи</param>
        /// <param name="mW">Логин пользователя, модифицировавшего запись</param>
        /// <param name="toDelete">Требуется ли удаление перекодировки</param>
        /// <param name="original_Id">Параметр SqlParameter</param>
        /// <param name="original_MD">Параметр SqlParameter</param>
        public static void UpdateLink(int goodsId, int contragentId, int goodsCode, string goodsName,  string countryName, string manufacturerName, string note, DateTime mD, string mW, bool toDelete, int original_Id, DateTime original_MD)
        {
            // Sends every field of the recoding, plus the toDelete flag, to
            // dbo.GoodsVsContragentsUpdateEx in one call, identifying the row by original_Id and
            // original_MD.
            string cmdtext = "dbo.GoodsVsContragentsUpdateEx";
            string conStr = Properties.Settings.Default.ValmeTorConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(conStr))
                {
                    SqlCommand comm = new SqlCommand(cmdtext, conn);
                    comm.CommandType = CommandType.StoredProcedure;



                    // AddWithValue infers each SQL type from the .NET value, so the ids and code
                    // go as int, the dates as datetime and toDelete as bit.
                    comm.Parameters.AddWithValue("@GoodsId", goodsId);

                    comm.Parameters.AddWithValue("@ContragentId", contragentId);

                    comm.Parameters.AddWithValue("@GoodsCode", goodsCode);

                    // An empty or null goods name is rejected before the connection is opened. The
                    // exception lands in the general catch below and is rethrown to the caller.
                    if (string.IsNullOrEmpty(goodsName))
                        throw new Exception("Наименование товара не может быть пустым");
                    comm.Parameters.AddWithValue("@GoodsName", goodsName);

                    comm.Parameters.AddWithValue("@MD", mD);

                    comm.Parameters.AddWithValue("@MW", mW);

                    comm.Parameters.AddWithValue("@Original_Id", original_Id);

                    comm.Parameters.AddWithValue("@Original_MD", original_MD);

                    comm.Parameters.AddWithValue("@ToDelete", toDelete);


                    SqlParameter par;
                    // The optional texts get explicit varchar sizes and send DBNull when null or
                    // empty, so an empty string is stored as NULL rather than as an empty string.
                    // For example, a note of "" and a null note both reach the procedure as NULL.
                    par = comm.Parameters.Add("@ManufacturerName", SqlDbType.VarChar, 70);

                    if (string.IsNullOrEmpty(manufacturerName))
                    {
                        par.Value = DBNull.Value;
                    }
                    else
                    {
                        par.Value = manufacturerName;
                    }
                    
                    par = comm.Parameters.Add("@CountryName", SqlDbType.VarChar, 20);

                    if (string.IsNullOrEmpty(countryName))
                    {
                        par.Value = DBNull.Value;
                    }
                    else
                    {
                        par.Value = countryName;
                    }
                
                
                    par = comm.Parameters.Add("@Note", SqlDbType.VarChar, 50);

                    if (string.IsNullOrEmpty(note))
                    {
                        par.Value = DBNull.Value;
                    }
                    else
                    {
                        par.Value = note;
                    }


                    // The connection opens only after all parameters are built, so a validation
                    // failure never reaches the database.
                    conn.Open();
                    comm.ExecuteNonQuery();

                    
                }
            }
            catch (SqlException ex)
            {
                string exStr = ex.ToString();
                throw ex;
            }
            catch (Exception ex)
            {
                string exStr = ex.ToString();
                throw ex;
            }

        }
    }
}
