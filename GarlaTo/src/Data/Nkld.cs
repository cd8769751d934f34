/*
 * Writes supplier invoice data to the database. Two static methods insert an invoice header and
 * its lines through typed table adapters. A third updates a header by calling the
 * dbo.SupplierInvoiceDocUpdate stored procedure directly, using a connection string from
 * application settings. The line insert needs an existing header ID as DocId, so a header is
 * created before its lines. Required arguments are checked before any database work and fail with
 * ArgumentException, while every failure inside the database step is rethrown as Util.DIException
 * with the original as inner exception. No state is kept between calls.
 */
using System;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data;

namespace GarlaTo.Data
{
    /// <summary>
    /// Holds only static methods, and each call builds its own adapter or connection, so nothing is
    /// cached or shared between calls.
    /// </summary>
    public class Nkld
    {
        /// <summary>
        /// Создает накладную и приходует товар
        /// </summary>
        /// <param name="DocData">Дата приходной накладной</param>
        /// <param name="DocNumber">Номер приходной накладной</param>
        /// <param name="ContragentId">ID поставщика</param>
        /// <param name="ContragentDocDate">Дата счета/фактуры</param>
        /// <param name="ContragentDocNumber">Номер счета/фактуры</param>
        /// <param name="PaymentDate">Призводить отплату до...</param>
        /// <param name="Note">Примечание</param>
        /// <param name="MD">Время модификации записи</param>
        /// <param name="MW">Логин пользователя, модифицировавшего запись</param>
        /// <returns></returns>
        public static DataSets.waybillsData.SupplierInvoiceDocInsertDataTable SupplierInvoiceDocInsert(
            DateTime? DocData,
            string DocNumber,
            int? ContragentId,
            DateTime? ContragentDocDate,
            string ContragentDocNumber,
            DateTime? PaymentDate,
            string Note,
            DateTime? MD,
            string  MW
            
            )
        {
            // These checks run before the try block, so their ArgumentExceptions reach the caller
            // unwrapped. DocNumber, ContragentDocNumber, Note, MD and MW are not checked and may
            // be null.
            if (!DocData.HasValue)
                throw new ArgumentException("docDate");
            if (!ContragentId.HasValue)
                throw new ArgumentException("ContragentId");
            if (!ContragentDocDate.HasValue)
                throw new ArgumentException("ContragentDocDate");
            if (!PaymentDate.HasValue)
                throw new ArgumentException("PaymentDate");


            try
            {
                // A fresh adapter is created for each call. GetData receives all nine values in
                // declaration order and returns the rows it produces as a typed table.
                DataSets.waybillsDataTableAdapters.SupplierInvoiceDocInsertTableAdapter ta = new GarlaTo.DataSets.waybillsDataTableAdapters.SupplierInvoiceDocInsertTableAdapter();

                DataSets.waybillsData.SupplierInvoiceDocInsertDataTable tab = ta.GetData(
                    DocData,
                    DocNumber,
                    ContragentId,
                    ContragentDocDate,
                    ContragentDocNumber,
                    PaymentDate,
                    Note,
                    MD,
                    MW);

                // Exactly one row is accepted, and an empty result or several rows count as
                // failure. This throw is inside the try, so the general catch below wraps it
                // again, and the caller gets a DIException whose inner exception is this
                // DIException.
                if (tab.Count!=1)
                    throw new Util.DIException("Невозможно создать шапку накладной");


                return tab;
            }
            catch (SqlException ex)
            {
                // SQL errors and other errors get the same message. The original exception is kept
                // as the inner exception, so the server's error text is still available.
                throw new Util.DIException("Невозможно создать шапку накладной", ex);
            }
            catch (Exception ex)
            {
                throw new Util.DIException("Невозможно создать шапку накладной", ex);
            }

        }

        /// <summary>
        /// Создает строку накладной и приходует товар.
        /// </summary>
        /// <param name="DocId">ID шапки накладной</param>
        /// <param name="GoodsId">ID товра по справочнику</param>
        /// <param name="BarCode">Штрих - код товара поставщика</param>
        /// <param name="DocQntty">Количество по документу</param>
        /// <param name="Qntty">Количество фактическое</param>
        /// <param name="SupplierGoodsId">ID товара у поставщика</param>
        /// <param name="ManufacturePrice">Цена произврдителя</param>
        /// <param name="SupplierPrice">Цена поставщиика</param>
        /// <param name="SupplierSumNOTAX">Цена поставщика без НДС</param>
        /// <param name="ImportMarkup">Торговая надбавка на импорт</param>
        /// <param name="SupplierMarkap">Торговая надбавка при закупке</param>
        /// <param name="BatchNumber">Номер серии</param>
        /// <param name="ReadyBefory">Годен до...</param>
        /// <param name="MadeDate">-пусто-</param>
        /// <param name="NDSTax">Битовая налоговая ставка НДС</param>
        /// <param name="NDSValue">Величина НДС</param>
        /// <param name="ReestrPrice">Цена из Гос. реестра</param>
        /// <param name="ReestrDate">Дата реестра цен- пусто</param>
        /// <param name="GTDNumber">Номер ГТД</param>
        /// <param name="CertificateNumber">Номер сертификата</param>
        /// <param name="CertifikateDate">Дата окончания сертификата</param>
        /// <param name="CertifikateOrgId">ID органа, выдавшего сертификат</param>
        /// <param name="RetailMarkup">Розничная наценка</param>
        /// <param name="RetailPrice">Цена розничная</param>
        /// <param name="Note">Примечание</param>
        /// <param name="MD">Время модификации записи</param>
        /// <param name="MW">Логин пользователя, модифицировавшего запись</param>
        /// <returns></returns>
        public static DataSets.waybillsData.SupplierInvoiceLinesInsertDataTable SupplierInvoiceLinesInsert(
            int? DocId,
            int? GoodsId,
            string BarCode,
            int? DocQntty,
            int? Qntty,
            int? SupplierGoodsId,
            decimal? ManufacturePrice,
            decimal? SupplierPrice ,
            decimal? SupplierSumNOTAX ,
            double? ImportMarkup ,
            double? SupplierMarkap ,
            string BatchNumber ,
            DateTime? ReadyBefory ,
            DateTime? MadeDate ,
            byte? NDSTax ,
            decimal? NDSValue ,
            decimal? ReestrPrice ,
            DateTime? ReestrDate ,
            string GTDNumber ,
            string CertificateNumber ,
            DateTime? CertifikateDate ,
            int? CertifikateOrgId ,
            double? RetailMarkup ,
            decimal? RetailPrice ,
            String Note ,
            DateTime? MD ,
            String MW
            )
        {
            // These four values are required for a line. The exceptions carry no message or
            // parameter name, so all four failures look alike to the caller. Prices, markups, tax,
            // dates and certificate fields may all be null.
            if (!DocId.HasValue)
                throw new ArgumentException();
            if (!GoodsId.HasValue)
                throw new ArgumentException();
            if (!DocQntty.HasValue)
                throw new ArgumentException();
            if (!SupplierGoodsId.HasValue)
                throw new ArgumentException();

            try
            {
                // Values are forwarded by position, so adding or reordering a parameter here must
                // match the order in the adapter's GetData signature.
                DataSets.waybillsDataTableAdapters.SupplierInvoiceLinesInsertTableAdapter ta =
                    new GarlaTo.DataSets.waybillsDataTableAdapters.SupplierInvoiceLinesInsertTableAdapter();

                DataSets.waybillsData.SupplierInvoiceLinesInsertDataTable tab = ta.GetData(
                    DocId,
                    GoodsId,
                    BarCode,
                    DocQntty,
                    Qntty,
                    SupplierGoodsId,
                    ManufacturePrice,
                    SupplierPrice,
                    SupplierSumNOTAX,
                    ImportMarkup,
                    SupplierMarkap,
                    BatchNumber,
                    ReadyBefory,
                    MadeDate ,
                    NDSTax ,
                    NDSValue ,
                    ReestrPrice ,
                    ReestrDate ,
                    GTDNumber ,
                    CertificateNumber ,
                    CertifikateDate ,
                    CertifikateOrgId,
                    RetailMarkup ,
                    RetailPrice ,
                    Note ,
                    MD ,
                    MW 
                    );

                // The one-row rule is the same as for the header. Because this throw sits inside
                // the try, the general catch below wraps it once more.
                if (tab.Count != 1)
                    throw new Util.DIException("Ошибка вставки строки накладной!");

                return tab;
            }
            catch (SqlException ex)
            {
                // Only the SQL branch writes the full exception text to debug output, and
                // Debug.WriteLine runs only in builds where DEBUG is defined.
                Debug.WriteLine(ex.ToString());
                throw new Util.DIException("Ошибка вставки строки накладной!", ex);

            }
            catch (Exception ex)
            {
                throw new Util.DIException("Ошибка вставки строки накладной!", ex);
            }

        }


        /// <summary>
        /// Обновляет шапку накладной
        /// </summary>
        /// <param name="docDate">Дата накладной</param>
        /// <param name="docNumber">Номер накладной</param>
        /// <param name="contragentId">ID поставщика</param>
        /// <param name="contragentDocDate">Дата счета/фактуры</param>
        /// <param name="contragentDocNumber">Номер счета/фактуры</param>
        /// <param name="paymentDate">Производить оплату до...</param>
        /// <param name="note">Примечания</param>
        /// <param name="mD">Время модификации записи</param>
        /// <param name="mW">Логин пользователя, модифицировавшего запись</param>
        /// <param name="original_Id">Параметр SqlParameter</param>
        /// <param name="original_MD">Параметр SqlParameter</param>
        public static void SupplierInvoiceDocUpdate(
            DateTime docDate,
            string docNumber,
            int contragentId,
            DateTime? contragentDocDate,
            string contragentDocNumber,
            DateTime? paymentDate,
            string note,
            DateTime mD,
            string mW,
            int original_Id,
            DateTime original_MD
            )
        {
            // The connection string is read from settings on every call. Unlike the inserts, this
            // method builds the stored procedure command by hand instead of using an adapter.
            string conStr = Properties.Settings.Default.ValmeTorConnectionString;
            string cmdtext = "dbo.SupplierInvoiceDocUpdate";

            // The using block closes and disposes the connection on every exit path, including the
            // rethrows in the catch blocks.
            using (SqlConnection conn = new SqlConnection(conStr))
            {
                try
                {
                    SqlCommand comm = new SqlCommand();
                    comm.CommandText = cmdtext;
                    comm.CommandType = CommandType.StoredProcedure;
                    comm.Connection = conn;

                    // Parameter names must match the stored procedure's. SmallDateTime keeps only
                    // whole minutes, so a time of 10:15:40 is stored as 10:16, whereas MD and
                    // Original_MD are sent as DateTime.
                    SqlParameter par = new SqlParameter("@DocDate", SqlDbType.SmallDateTime);
                    par.Value = docDate;
                    comm.Parameters.Add(par);

                    // Because the size is set to 20, a longer string is cut to its first 20
                    // characters when it is sent; Note and MW are limited to 250 and 50 the same
                    // way.
                    par = new SqlParameter("@DocNumber", SqlDbType.VarChar, 20);
                    par.Value = docNumber;
                    comm.Parameters.Add(par);

                    par = new SqlParameter("@ContragentId", SqlDbType.Int);
                    par.Value = contragentId;
                    comm.Parameters.Add(par);


                    // An empty nullable date is sent as DBNull.Value, so the procedure receives
                    // SQL NULL. The non-nullable docDate, contragentId and mD always carry a
                    // value.
                    par = new SqlParameter("@ContragentDocDate", SqlDbType.SmallDateTime);
                    if (contragentDocDate.HasValue)
                        par.Value = contragentDocDate;
                    else
                        par.Value = DBNull.Value;
                    comm.Parameters.Add(par);

                    par = new SqlParameter("@ContragentDocNumber", SqlDbType.VarChar, 20);
                    par.Value = contragentDocNumber;
                    comm.Parameters.Add(par);

                    par = new SqlParameter("@PaymentDate", SqlDbType.SmallDateTime);
                    if (paymentDate.HasValue)
                        par.Value = paymentDate;
                    else
                        par.Value = DBNull.Value;
                    comm.Parameters.Add(par);


                    par = new SqlParameter("@Note", SqlDbType.VarChar, 250);
                    par.Value = note;
                    comm.Parameters.Add(par);

                    par = new SqlParameter("@MD", SqlDbType.DateTime);
                    par.Value = mD;
                    comm.Parameters.Add(par);

                    par = new SqlParameter("@MW", SqlDbType.VarChar, 50);
                    par.Value = mW;
                    comm.Parameters.Add(par);

                    // Original_Id and Original_MD describe the row as the caller last read it, and
                    // they are sent alongside the new MD and MW values.
                    par = new SqlParameter("@Original_Id", SqlDbType.Int);
                    par.Value = original_Id;
                    comm.Parameters.Add(par);

                    par = new SqlParameter("@Original_MD", SqlDbType.DateTime);
                    par.Value = original_MD;
                    comm.Parameters.Add(par);

                    // The connection is opened only after every parameter is built, so it stays
                    // open just for this single execution.
                    conn.Open();

                    // ExecuteNonQuery returns the affected-row count reported for the procedure.
                    // Only exactly one is accepted, so zero, several, or -1 when the procedure
                    // does not report counts will all throw.
                    int ret = comm.ExecuteNonQuery();

                    if (ret != 1)
                        throw new Util.DIException("Не удалось изменить заголовок накладной");

                }
                catch (SqlException ex)
                {
                    // The server message is appended to the generic text after a newline. The
                    // DIException from the row-count check is caught by the general catch below
                    // and wrapped the same way, with its own message becoming the appended part.
                    throw new Util.DIException("Не удалось изменить накладную\n" + ex.Message, ex);
                }
                catch (Exception ex)
                {
                    throw new Util.DIException("Не удалось изменить накладную\n" + ex.Message, ex);
                }
            }
        }

    }
}
