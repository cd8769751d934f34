/*
 * Records a refusal in two steps. First an absence document header is inserted with the current
 * time and login and no supplier data. Then one line for the goods and quantity is inserted
 * against the new header's Id. Any failure, including the checks on the header result, comes back
 * as a DIException with the same message.
 */
using System;

namespace GarlaTo.Data
{
    public class Refusals
    {

        public static DataSets.Util.AbsenceLinesInsertDataTable AddRefusal(int GoodsId, int Qntty, String Note)
        {



            DateTime dt = DateTime.Now;
            string supplier = null;
            string supplierDocNumber = null;
            DateTime supplierDocDate = DateTime.Now;
            String lg = FirstForm.Login;

            try
            {
                DataSets.Util.AbsenceLinesInsertDataTable ret = null;

                DataSets.UtilTableAdapters.AbsenceDocInsertTableAdapter taDoc = new GarlaTo.DataSets.UtilTableAdapters.AbsenceDocInsertTableAdapter();

                DataSets.Util.AbsenceDocInsertDataTable tabDoc = null;

                tabDoc = taDoc.GetData(dt, supplier, supplierDocNumber, supplierDocDate, lg);

                if (tabDoc == null)
                    throw new Util.DIException("Невозможно создать отказ");
                // The header insert must return exactly one row, because its Id links the line to
                // the header; zero or several rows stop the process before any line is written.
                if (tabDoc.Count != 1)
                    throw new Util.DIException("Невозможно создать отказ");

                DataSets.Util.AbsenceDocInsertRow dr = tabDoc.Rows[0] as DataSets.Util.AbsenceDocInsertRow;

                if (dr == null)
                    throw new Util.DIException("Невозможно создать отказ");


                DataSets.UtilTableAdapters.AbsenceLinesInsertTableAdapter taLine = new GarlaTo.DataSets.UtilTableAdapters.AbsenceLinesInsertTableAdapter();


                ret = taLine.GetData(dr.Id, GoodsId, Qntty, Note, supplierDocDate, lg);


                return ret;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Util.DIException("Невозможно создать отказ", ex);
            }
            catch (Exception ex)
            {

                throw new Util.DIException("Невозможно создать отказ", ex);
            }
        }

    }
}
