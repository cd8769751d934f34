/*
 * Records a cash register document and its lines through stored procedures, and deletes the
 * document again when a step fails. Each instance holds one connection string and at most one
 * document. CreateNewDoc or CreateNewDoc2 inserts the header once and keeps the Id and MD it
 * returns. InsertNewLine or InsertNewLine2 then adds lines against a document Id the caller passes
 * in. On failure these methods call Rollback, which uses the stored Id and MD to remove the header
 * and then writes a log entry. Each call opens and disposes its own connection, and no transaction
 * spans the header and its lines.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.Data
{
    /// <summary>
    /// Класс работы с таблицей расходов
    /// </summary>
    public class Cash
    {
        /// <summary>
        /// Set only through CashDocId and read only for the rollback log entry; it is independent
        /// of _docId.
        /// </summary>
        int _cashDocId;
        string _conString;
        /// <summary>
        /// Marks that no document has been created yet; InnerRollback compares against this same
        /// 1900-01-01 value, so the two must stay in step.
        /// </summary>
        DateTime _docMd = new DateTime(1900,1,1);
        /// <summary>
        /// int.MinValue means no header Id has been read back; it is replaced together with _docMd
        /// once the insert returns a valid row.
        /// </summary>
        int _docId = int.MinValue;
        /// <summary>
        /// Set before the insert is tried and never cleared, so a second create call on the same
        /// instance throws even when the first one failed; use a new Cash for another document.
        /// </summary>
        private bool isDocCreate = false;

        /// <summary>
        /// Hidden so that every instance is built with a connection string.
        /// </summary>
        Cash() { }
        public DateTime MD { get { return _docMd; } }
        public int CashDocId { get { return _cashDocId; } set { _cashDocId = value; } }
        public int DocId { get { return _docId; }  }

        public Cash(string connectionString)
        {
            _conString = connectionString;
        }

        /// <summary>
        /// Создания нового расхода наличных 
        /// </summary>
        /// <param name="docDate">Дата создания документа</param>
        /// <param name="docNumber">Номер расходного документа</param>
        /// <param name="note">Примечание</param>
        /// <returns>Возвращает ИД добавленного документа</returns>
        public int CreateNewDoc(DateTime docDate, int docNumber, int cashRegisterShiftId, int? departmentUserId,
            string note, DateTime md, string mw)
        {
            if (isDocCreate) throw new Exception("Документ уже создан");
            isDocCreate = true;
            string cmdText = "dbo.CashRegisterDocInsert";

            SqlConnection conn= null;

            SqlDataReader sqlDataReader = null;
            try
            {
                using (conn = new SqlConnection(_conString))
                {
                    

                    SqlCommand com = new SqlCommand(cmdText, conn);
                    conn.Open();

                    com.CommandType = CommandType.StoredProcedure;
                    // SmallDateTime keeps whole minutes, so a docDate of 10:15:40 reaches the
                    // server rounded to 10:16.
                    SqlParameter p = new SqlParameter("@DocDate", SqlDbType.SmallDateTime);
                    p.Value = docDate;
                    com.Parameters.Add(p);

                    SqlParameter pish = new SqlParameter("@DocNumber", SqlDbType.Int);
                    pish.Value = docNumber;
                    com.Parameters.Add(pish);


                    SqlParameter pid = new SqlParameter("@CashRegisterShiftId", SqlDbType.Int);
                    pid.Value = cashRegisterShiftId;
                    com.Parameters.Add(pid);


                     // Boxing an empty int? gives a null reference, not DBNull, so the empty case
                     // is mapped to DBNull.Value explicitly to send SQL NULL.
                     SqlParameter p1 = new SqlParameter("@DepartmentUserId", SqlDbType.Int);

                    if (departmentUserId.HasValue)
                        p1.Value = departmentUserId;
                    else
                        p1.Value = DBNull.Value;

                    com.Parameters.Add(p1);

                    // A null note becomes an empty string; with size 250, a longer note is cut to
                    // its first 250 characters before it is sent.
                    SqlParameter p2 = new SqlParameter("@Note", SqlDbType.VarChar, 250);
                    p2.Value = note ?? "";
                    com.Parameters.Add(p2);

                    SqlParameter p4 = new SqlParameter("@MD", SqlDbType.DateTime);
                    p4.Value = md;
                    com.Parameters.Add(p4);

                    SqlParameter p5 = new SqlParameter("@MW", SqlDbType.VarChar, 50);
                    p5.Value = mw;
                    com.Parameters.Add(p5);

                    

                    // Only the first result row is read, and it must carry both an Id and an MD
                    // column.
                    sqlDataReader = com.ExecuteReader();

                    if (!sqlDataReader.Read())
                    {
                        throw new Exception("Не удалось создать документ в БД");
                    }
                    else
                    {
                        // GetOrdinal throws if either column is missing; that error also goes
                        // through the catch blocks below, so it triggers Rollback as well.
                        int indexId = sqlDataReader.GetOrdinal("Id");
                        int indexMd = sqlDataReader.GetOrdinal("MD");

                        // A null Id or MD counts as a failed insert; _docId and _docMd are
                        // assigned only when both are present, which is what InnerRollback's early
                        // returns rely on.
                        if (sqlDataReader.IsDBNull(indexId))
                        {
                            throw new Exception("Не удалось создать документ в БД");
                        }
                        else
                        {
                            if (sqlDataReader.IsDBNull(indexMd))
                            {
                                throw new Exception("Не удалось создать документ в БД");
                            }
                            else
                            {
                                _docId = Convert.ToInt32(sqlDataReader[indexId]);
                                _docMd = Convert.ToDateTime(sqlDataReader[indexMd]);
                            }
                        }
                    }
                    return _docId;
                }
            }
            catch (SqlException ex)
            {
                // When the failure happened before a row was read, InnerRollback finds the initial
                // values and deletes nothing. If Rollback itself throws, its exception replaces
                // the DIException.
                Rollback();
                throw new Util.DIException("Ошибка", ex);
            }
            catch (Exception ex)
            {
                // The plain exceptions thrown above for a missing row or null column land here, so
                // callers receive them wrapped in DIException.
                Rollback();
                throw new Util.DIException("Ошибка", ex);
            }
        }

        /// <summary>
        /// Same flow and state changes as CreateNewDoc, plus a discount type Id and a cashless
        /// flag. The two create methods share the one-document guard, so only one of them can run
        /// per instance.
        /// </summary>
        public int CreateNewDoc2(DateTime docDate, int docNumber, int cashRegisterShiftId, int? departmentUserId,
            int saleDiscountTypesId, bool cashlessPayment, string note, DateTime md, string mw)
        {
            if (isDocCreate) throw new Exception("Документ уже создан");
            isDocCreate = true;
            string cmdText = "dbo.CashRegisterDocInsert";

            SqlConnection conn = null;

            SqlDataReader sqlDataReader = null;
            try
            {
                using (conn = new SqlConnection(_conString))
                {


                    SqlCommand com = new SqlCommand(cmdText, conn);
                    conn.Open();

                    com.CommandType = CommandType.StoredProcedure;
                    SqlParameter p = new SqlParameter("@DocDate", SqlDbType.SmallDateTime);
                    p.Value = docDate;
                    com.Parameters.Add(p);

                    SqlParameter pish = new SqlParameter("@DocNumber", SqlDbType.Int);
                    pish.Value = docNumber;
                    com.Parameters.Add(pish);


                    SqlParameter pid = new SqlParameter("@CashRegisterShiftId", SqlDbType.Int);
                    pid.Value = cashRegisterShiftId;
                    com.Parameters.Add(pid);


                    SqlParameter p1 = new SqlParameter("@DepartmentUserId", SqlDbType.Int);

                    if (departmentUserId.HasValue)
                        p1.Value = departmentUserId;
                    else
                        p1.Value = DBNull.Value;

                    com.Parameters.Add(p1);

                    SqlParameter psdti = new SqlParameter("@SaleDiscountTypesId", SqlDbType.Int);
                    psdti.Value = saleDiscountTypesId;
                    com.Parameters.Add(psdti);

                    // SqlDbType.Bit sends the bool as 1 or 0.
                    SqlParameter pcp = new SqlParameter("@СashlessPayment", SqlDbType.Bit);
                    pcp.Value = cashlessPayment;
                    com.Parameters.Add(pcp);

                    SqlParameter p2 = new SqlParameter("@Note", SqlDbType.VarChar, 250);
                    p2.Value = note ?? "";
                    com.Parameters.Add(p2);

                    SqlParameter p4 = new SqlParameter("@MD", SqlDbType.DateTime);
                    p4.Value = md;
                    com.Parameters.Add(p4);

                    SqlParameter p5 = new SqlParameter("@MW", SqlDbType.VarChar, 50);
                    p5.Value = mw;
                    com.Parameters.Add(p5);



                    sqlDataReader = com.ExecuteReader();

                    if (!sqlDataReader.Read())
                    {
                        throw new Exception("Не удалось создать документ в БД");
                    }
                    else
                    {
                        int indexId = sqlDataReader.GetOrdinal("Id");
                        int indexMd = sqlDataReader.GetOrdinal("MD");

                        if (sqlDataReader.IsDBNull(indexId))
                        {
                            throw new Exception("Не удалось создать документ в БД");
                        }
                        else
                        {
                            if (sqlDataReader.IsDBNull(indexMd))
                            {
                                throw new Exception("Не удалось создать документ в БД");
                            }
                            else
                            {
                                _docId = Convert.ToInt32(sqlDataReader[indexId]);
                                _docMd = Convert.ToDateTime(sqlDataReader[indexMd]);
                            }
                        }
                    }
                    return _docId;
                }
            }
            catch (SqlException ex)
            {
                Rollback();
                throw new Util.DIException("Ошибка", ex);
            }
            catch (Exception ex)
            {
                Rollback();
                throw new Util.DIException("Ошибка", ex);
            }
        }
        /// <summary>
        /// Добавляет одну новую строчку в документ расходных операций
        /// </summary>
        public int InsertNewLine(int docId, int partyId, int qntty, decimal retailSum, string note, DateTime md, string mw)
        {
            // Adds one line to the document whose Id is passed in, which need not be the Id this
            // instance created, and returns the new line's Id from the single result row.
            string cmdText = "dbo.CashRegisterLinesInsert";

            SqlConnection conn = null;

            SqlDataReader sqlDataReader = null;
            try
            {
                using (conn = new SqlConnection(_conString))
                {
                    SqlCommand com = new SqlCommand(cmdText, conn); 
                    com.CommandType = CommandType.StoredProcedure;
                    conn.Open();

                    SqlParameter p = new SqlParameter("@DocId", SqlDbType.Int);
                    p.Value = docId;
                    com.Parameters.Add(p);

                    SqlParameter pi = new SqlParameter("@PartyId", SqlDbType.Int);
                    pi.Value = partyId;
                    com.Parameters.Add(pi);

                    SqlParameter pich = new SqlParameter("@Qntty", SqlDbType.Int);
                    pich.Value = qntty;
                    com.Parameters.Add(pich);

                    SqlParameter p12 = new SqlParameter("@RetailSum", SqlDbType.Decimal);
                    p12.Value = retailSum;
                    com.Parameters.Add(p12);


                    SqlParameter p2 = new SqlParameter("@Note", SqlDbType.VarChar, 250);
                    // Unlike the header methods, the note is passed as given, with no substitution
                    // for null.
                    p2.Value = note;
                    com.Parameters.Add(p2);

                    SqlParameter p4 = new SqlParameter("@MD", SqlDbType.DateTime);
                    p4.Value = md;
                    com.Parameters.Add(p4);

                    SqlParameter p5 = new SqlParameter("@MW", SqlDbType.VarChar, 50);
                    p5.Value = mw;
                    com.Parameters.Add(p5);

                    sqlDataReader = com.ExecuteReader();

                    // No row or a null Id fails the line; the message includes partyId, so the log
                    // shows which line was rejected.
                    if (!sqlDataReader.Read())
                    {
                        throw new Exception("Не удалось создать строку чека в БД\t партия " + partyId.ToString());
                    }
                    else
                    {
                        int index = sqlDataReader.GetOrdinal("Id");

                        if (sqlDataReader.IsDBNull(index))
                        {
                            throw new Exception("Не удалось создать строку чека в БД\t партия " + partyId.ToString());
                        }
                        else
                        {
                            int result = Convert.ToInt32(sqlDataReader[index]);
                            return result;
                        }

                    }
                }
            }
            catch (SqlException ex)
            {
                // A failed line rolls back the whole header created on this instance, not just the
                // line. The new Exception has an empty message, so the detail is only in
                // InnerException.
                Rollback();
                throw new Exception("", ex);
            }
            catch (Exception ex)
            {
                Rollback();
                throw new Exception("", ex);
            }

        }

        /// <summary>
        /// Same as InsertNewLine plus a discount value; being a byte, it always fits TinyInt's 0 to
        /// 255 range.
        /// </summary>
        public int InsertNewLine2(int docId, int partyId, int qntty, decimal retailSum, Byte discountValue, string note, DateTime md, string mw)
        {
            string cmdText = "dbo.CashRegisterLinesInsert";

            SqlConnection conn = null;

            SqlDataReader sqlDataReader = null;
            try
            {
                using (conn = new SqlConnection(_conString))
                {
                    SqlCommand com = new SqlCommand(cmdText, conn);
                    com.CommandType = CommandType.StoredProcedure;
                    conn.Open();

                    SqlParameter p = new SqlParameter("@DocId", SqlDbType.Int);
                    p.Value = docId;
                    com.Parameters.Add(p);

                    SqlParameter pi = new SqlParameter("@PartyId", SqlDbType.Int);
                    pi.Value = partyId;
                    com.Parameters.Add(pi);

                    SqlParameter pich = new SqlParameter("@Qntty", SqlDbType.Int);
                    pich.Value = qntty;
                    com.Parameters.Add(pich);

                    SqlParameter p12 = new SqlParameter("@RetailSum", SqlDbType.Decimal);
                    p12.Value = retailSum;
                    com.Parameters.Add(p12);


                    SqlParameter pdv = new SqlParameter("@DiscountValue", SqlDbType.TinyInt);
                    pdv.Value = discountValue;
                    com.Parameters.Add(pdv);



                    SqlParameter p2 = new SqlParameter("@Note", SqlDbType.VarChar, 250);
                    p2.Value = note;
                    com.Parameters.Add(p2);

                    SqlParameter p4 = new SqlParameter("@MD", SqlDbType.DateTime);
                    p4.Value = md;
                    com.Parameters.Add(p4);

                    SqlParameter p5 = new SqlParameter("@MW", SqlDbType.VarChar, 50);
                    p5.Value = mw;
                    com.Parameters.Add(p5);

                    sqlDataReader = com.ExecuteReader();

                    if (!sqlDataReader.Read())
                    {
                        throw new Exception("Не удалось создать строку чека в БД\t партия " + partyId.ToString());
                    }
                    else
                    {
                        int index = sqlDataReader.GetOrdinal("Id");

                        if (sqlDataReader.IsDBNull(index))
                        {
                            throw new Exception("Не удалось создать строку чека в БД\t партия " + partyId.ToString());
                        }
                        else
                        {
                            int result = Convert.ToInt32(sqlDataReader[index]);
                            return result;
                        }

                    }
                }
            }
            catch (SqlException ex)
            {
                Rollback();
                throw new Exception("", ex);
            }
            catch (Exception ex)
            {
                Rollback();
                throw new Exception("", ex);
            }

        }

        /// <summary>
        /// Вызывается когда возможно при сохранении произошла ошибка и необходимо провести откат
        /// </summary>
        public void Rollback()
        {
            // The header is deleted first and the log entry is written only after that succeeds,
            // so a failed delete is not logged. When no header was created, InnerRollback returns
            // early and the entry still records the 1900-01-01 MD.
            try
            {
                InnerRollback();
                // Logs CashDocId, the value supplied through the property, not the database Id
                // held in _docId.
                Util.DILogInFile.LogDBCancelDoc(_docMd, CashDocId);
            }
            catch (Exception ex)
            {
                throw new Exception("Внутрення ошибка. Возможны данные в базе данных не будут соответсвовать данным на фескальном регистраторе", ex);
            }
        }
        /// <summary>
        /// Does nothing until a create call has stored both an Id and an MD; otherwise it calls the
        /// delete procedure with those two values.
        /// </summary>
        private void InnerRollback()
        {
            if (_docId == int.MinValue)
                return;

            DateTime defaultMd = new DateTime(1900, 1, 1);

            if (_docMd == defaultMd)
                return;

            string cmdText = "dbo.CashRegisterDocDelete";
            try
            {
                using (SqlConnection conn = new SqlConnection(_conString))
                {

                    SqlCommand com = new SqlCommand(cmdText, conn);
                    com.CommandType = CommandType.StoredProcedure;
                    conn.Open();

                    // The row is identified by the Id and MD read back at creation, not by values
                    // supplied by the caller.
                    SqlParameter p = new SqlParameter("@Original_Id", SqlDbType.Int);
                    p.Value = _docId;
                    com.Parameters.Add(p);

                    SqlParameter p2 = new SqlParameter("@Original_MD", SqlDbType.DateTime);
                    p2.Value = _docMd;
                    com.Parameters.Add(p2);
                    // The affected-row count is ignored, so a delete that matches nothing raises
                    // no error here.
                    com.ExecuteNonQuery();

                }


            }
            catch (SqlException ex)
            {
                // This wrapped exception reaches Rollback, which wraps it once more with its own
                // message.
                throw new Exception("Ошибка при удаленнии документа", ex);
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка при удаленнии документа", ex);
            }
        }
    }
}
