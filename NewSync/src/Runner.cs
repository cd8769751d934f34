/*
 * Copies a local document to a remote host reached through the SyncService web service.
 * FromArrivalToInternalCharge drives the sequence: confirm a repeated export, check that the
 * service answers, then send local Id/MD pairs of the document's related tables to
 * GetNewUpdateRows. Each returned entry becomes a script that is sent to Metod1. Finally it writes
 * a local expense document and a matching remote receipt document. MoveDoc does the local half
 * through Data.Shifts, and MoveDocToRemoteHost does the remote half through the service, using the
 * local document's number and date as the counterparty reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NewSync.Data;
using NewSync.NewSync;
using NewSync.Utils;

namespace NewSync
{
    public class Runner
    {
        /// <summary>
        /// The script stages report failures in a message box and carry on. Failures while writing
        /// the two documents are logged and rethrown.
        /// </summary>
        public void FromArrivalToInternalCharge(int docId,
            int shiftDepartmentId, string mW, string serviceURL)
        {
            // A document already marked as exported asks for confirmation, and Cancel stops before
            // any remote call.
            if (Data.All.IsUnloaded(docId))
            {
                DialogResult res = MessageBox.Show("Данный документ уже выгружался, " +
                    "выгрузить еще раз?", "Предупреждение", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);
                if (res == DialogResult.Cancel) return;
            }

            SyncService ss = new SyncService();
            ss.Url = serviceURL;
            DateTime ds;
            try
            {
                // Echoo is the reachability check: if it throws, the user is told the remote
                // computer is unreachable and nothing else runs.
                ds = ss.Echoo(); 
            }
            catch (Exception e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                MessageBox.Show("Не удалось подключиться к удаленному компьютеру", "Ошибка",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
                
            //обновляем таблицы в удаленной БД
            Dictionary<String,  Data.IdMD[]> list = Data.All.GetChildForDocuments(docId);
            
            // Each name in docTablesNames has to be a key of the dictionary above. Otherwise the
            // indexer throws KeyNotFoundException, which the catch below turns into an error
            // message.
            String[] docTablesNames = Data.All.docTablesNames;

            int length = docTablesNames.Length;
            
            List<String> queryBuffer = new List<String>();
            SQLScripts sql = new SQLScripts();

            try
            {

                for (int i = 0; i < length; i++)
                {
                    
                    // One table's local pairs are converted to the service type, sent to
                    // GetNewUpdateRows, and the answer is converted back. Each returned entry
                    // becomes one script for that table.
                    Data.IdMD[] list2 = Convert(ss.GetNewUpdateRows(Convert2(list[docTablesNames[i]]), docTablesNames[i]));
                    foreach (Data.IdMD elmt in list2)
                    {
                        Data.IdMD str = elmt;

                        String query = sql.CreateScript(str, docTablesNames[i]);
                        queryBuffer.Add(query);
                    }
                }
            }
            catch (Exception e)
            {
                // A failure ends this stage only. Scripts already buffered are kept, and the
                // method continues.
                String er = e.ToString();
                Log.Logger.WriteError(er);
                MessageBox.Show("Не удалось создать скрипты обновления", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The same steps run for the tables in docForInputLines, using the
            // GetChildForILDocuments dictionary and appending to the same buffer.
            Dictionary<String, Data.IdMD[]> list1 = Data.All.GetChildForILDocuments(docId);
            String[] inputLinesDocs = Data.All.docForInputLines;
            length = inputLinesDocs.Length;
            try
            {
                for (int i = 0; i < length; i++)
                {
                    Data.IdMD[] list2 = Convert(ss.GetNewUpdateRows(Convert2(list1[inputLinesDocs[i]]), inputLinesDocs[i]));
                    foreach (Data.IdMD elmt in list2)
                    {
                        Data.IdMD str = elmt;
                        String query = sql.CreateScript(str, inputLinesDocs[i]);
                        queryBuffer.Add(query);
                    }
                }
            }
            catch (Exception e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                MessageBox.Show("Не удалось создать скрипты обновления", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            List<String> results = new List<string>();

            try
            {
                // Scripts are sent in buffer order, one call each, and the first failure stops the
                // remaining sends.
                foreach (String query in queryBuffer)
                {
                    String result = ss.Metod1(query);
                    if (!String.IsNullOrEmpty(result))
                        results.Add(result);
                }
            }
            catch (Exception e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                MessageBox.Show("Не удалось выполнить скрипты обновления", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #region пишем документ
            //пишем документ:

            string conDocNumber;
            DateTime conDocDate;
            int intId;

            #endregion


            try
            {
                // The local document is written first because its number and date become the
                // counterparty reference of the remote document.
                intId = MoveDoc(docId, shiftDepartmentId, mW, out conDocNumber, out conDocDate);
            }
            catch (Exception e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                throw e;
            }

            try
            {
                // If the remote insert fails, the local expense document written above stays in
                // place.
                int outId = MoveDocToRemoteHost(docId, shiftDepartmentId, mW, serviceURL, conDocNumber, conDocDate);
            }
            catch (Exception e)
            {
                String er = e.ToString();
                Log.Logger.WriteError(er);
                throw e;
            }
        }

        /// <summary>
        /// Creates the local expense document with docId as its parent and a note stamped with the
        /// current time, then adds one line per input line of docId. It returns the new id, and the
        /// number and date through dNumber and dDate.
        /// </summary>
        private int MoveDoc(int docId, 
            int shiftDepartmentId, string mW, out string dNumber, out DateTime dDate)
        {

            #region 1 вариант


            int intDocId;
            DateTime docDate = DateTime.Now;
            String docNumber;
            String note = "Выгрузка накладной во внутренний расход " + docDate.ToString();
            DateTime custMD;
            Data.Shifts.ShiftOutDocInsert(out intDocId, docDate, out docNumber,
                shiftDepartmentId, docId, note,out custMD, mW);

            List<InputLinesFromNkld> list = InputLinesFromNkld.GetInputLinesFromNkld(docId);
            // custMD is replaced by the local clock, so every line gets this one timestamp instead
            // of the MD the procedure returned.
            custMD = DateTime.Now;
            foreach (InputLinesFromNkld str in list)
            {
                // Quantity is capped at remaining stock. Qntty 10 with RestQntty 3 gives 3.
                // RestQntty 0 gives 0, so that line is skipped with a warning.
                int qnt = Math.Min(str.Qntty, str.RestQntty);
                if (qnt < 1)
                {
                    String mes = "По партии " + str.PartyId + " текущий остаток меньше 1. Строка игнорируется";
                    System.Windows.Forms.MessageBox.Show(mes, "Предупреждение",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                Data.Shifts.ShiftOutLinesInsert(intDocId, str.PartyId, qnt, str.RestSum, string.Empty, custMD, mW);
            }

            #endregion

            dNumber = docNumber;
            dDate = docDate;
            return intDocId;
        }

        /// <summary>
        /// Creates the receipt document on the remote host with docId as parent and the local
        /// number and date as counterparty reference, then sends the input lines of docId one at a
        /// time. It returns the remote id.
        /// </summary>
        private int MoveDocToRemoteHost(int docId, int shiftDepartmentId, string mW,
            string serviceURL, string contragentDocNumber, DateTime contragentDocDate)
        {
            SyncService ss = new SyncService();
            ss.Url = serviceURL;

            #region 2 вариант

            DateTime docDate = DateTime.Now;
            DateTime mD;
            String docNumber;

            int id = ss.ShiftInDocInsert(docDate, shiftDepartmentId, contragentDocDate, 
                contragentDocNumber, docId, string.Empty, mW, out docNumber, out mD);

            List<Data.InputLines> lines = Data.InputLinesUtil.GetInputLinesFromNKLD(docId);
            foreach (Data.InputLines l in lines)
            {
                Data.InputLines inLine = l;
                inLine.DocId = id;
            }

            List<NewSync.InputLines> lines2 = new List<global::NewSync.NewSync.InputLines>();

            foreach (Data.InputLines l in lines)
            {
                Data.InputLines inLine = l;
                // Utils.Converter maps each local line to the proxy type of the same name before
                // each remote insert.
                NewSync.InputLines inLine2 = Utils.Converter.Convert<Data.InputLines, NewSync.InputLines>(inLine);
                ss.ShiftInLinesInsert(inLine2);
            }

            #endregion

            return id; 
        }

        /// <summary>
        /// Maps each service IdMD to the local type in order. An empty array gives an empty array.
        /// </summary>
        private Data.IdMD[] Convert(NewSync.IdMD[] list)
        {
            List<Data.IdMD> result = new List<Data.IdMD>();
            foreach (NewSync.IdMD str in list)
            {
                Data.IdMD val = Utils.Converter.Convert<NewSync.IdMD, Data.IdMD>(str);
                result.Add(val);
            }
            return result.ToArray();
        }
        /// <summary>
        /// Reverse of Convert, used to send local pairs to the service.
        /// </summary>
        private NewSync.IdMD[] Convert2(Data.IdMD[] list)
        {
            List<NewSync.IdMD> result = new List<NewSync.IdMD>();
            foreach (Data.IdMD str in list)
            {
                NewSync.IdMD val = Utils.Converter.Convert<Data.IdMD, NewSync.IdMD>(str);
                result.Add(val);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Maps the four local Operation values to the service enum. Any other value throws.
        /// </summary>
        private NewSync.Operation ConvertOperation(Data.Operation opr)
        {
            switch (opr)
            {
                case Data.Operation.DELETE: return NewSync.Operation.DELETE;
                case Data.Operation.EMPTY: return NewSync.Operation.EMPTY;
                case Data.Operation.INSERT: return NewSync.Operation.INSERT;
                case Data.Operation.UPDATE: return NewSync.Operation.UPDATE;
                default: throw new Exception("Невозможно конвертировать операцию");
            }
        }
        /// <summary>
        /// Reverse of ConvertOperation, with the same throw for unknown values.
        /// </summary>
        private Data.Operation ConvertOperation2(NewSync.Operation opr)
        {
            switch (opr)
            {
                case NewSync.Operation.DELETE: return Data.Operation.DELETE;
                case NewSync.Operation.EMPTY: return Data.Operation.EMPTY;
                case NewSync.Operation.INSERT: return Data.Operation.INSERT;
                case NewSync.Operation.UPDATE: return Data.Operation.UPDATE;
                default: throw new Exception("Невозможно конвертировать операцию");
            }
        }
    }
}
