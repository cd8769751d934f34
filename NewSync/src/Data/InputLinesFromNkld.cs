/*
 * Loads the parties created from the input lines of one document, each with its line quantity and
 * retail sum and with its remaining quantity and value. InputLinesFromNkld is both the
 * XML-serializable record and the static loader that fills a list of such records.
 * GetInputLinesFromNkld runs one query joining dbo.vwInputLines to cd.Parties and maps each row to
 * one record.
 */
using System;
using System.Collections.Generic;

using NewSync.Log;
using System.Data.SqlClient;
using NewSync.Data;
using System.Data;

using System.Xml.Serialization;

namespace NewSync.Data
{
    /// <summary>
    /// The XmlType namespace determines the XML namespace this type is written under, so changing
    /// it changes the serialized output.
    /// </summary>
    [XmlType(Namespace = "TALDAVIO.NewSync")]
    [Serializable]
    public class InputLinesFromNkld
    {
        #region Поля
        private int _partyId;
        private int _qntty;
        private decimal _retailSum;
        private int _restQntty;
        private decimal _restSum;
        #endregion Поля

        public int PartyId
        {
            get { return _partyId; }
            set { _partyId = value; }
        }
        public int Qntty
        {
            get { return _qntty; }
            set { _qntty = value; }
        }
        public decimal RetailSum
        {
            get { return _retailSum; }
            set { _retailSum = value; }
        }
        public int RestQntty
        {
            get { return _restQntty; }
            set { _restQntty = value; }
        }
        public decimal RestSum
        {
            get { return _restSum; }
            set { _restSum = value; }
        }



        /// <summary>
        /// Returns one item per party row joined to an input line of document docId, so a line with
        /// several parties yields several items. A document without lines yields an empty list. Any
        /// NULL in the selected columns makes the Get calls throw.
        /// </summary>
        public static List<InputLinesFromNkld> GetInputLinesFromNkld(int docId)
        {
            // RestSum is computed in SQL as RestQntty * RetailPrice. For example, 3 remaining
            // units at 12.50 give 37.50. The reads below use GetInt32 and GetDecimal, so the
            // column types must match those methods.
            string query = @"SELECT	i.PartyId, i.Qntty, i.RetailSum, p.RestQntty,
p.RestQntty * p.RetailPrice AS RestSum
FROM	dbo.vwInputLines AS i INNER JOIN 
cd.Parties AS p ON	p.InputLineId = i.Id
WHERE	i.DocId	=  @DocId";


            try
            {
                List<InputLinesFromNkld> list = new List<InputLinesFromNkld>();

                #region SQL
                using (SqlConnection conn = Common.Connection)
                {
                    SqlCommand command = new SqlCommand(query, conn);
                    command.Parameters.AddWithValue("@DocId", docId);

                    conn.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    int colPartyId = reader.GetOrdinal("PartyId");
                    int colQntty = reader.GetOrdinal("Qntty");
                    int colRetailSum = reader.GetOrdinal("RetailSum");
                    int colRestQntty = reader.GetOrdinal("RestQntty");
                    int colRestSum = reader.GetOrdinal("RestSum");

                    while (reader.Read())
                    {
                        InputLinesFromNkld item = new InputLinesFromNkld();

                        item.PartyId = reader.GetInt32(colPartyId);
                        item.Qntty = reader.GetInt32(colQntty);
                        item.RestQntty = reader.GetInt32(colRestQntty);
                        item.RestSum = reader.GetDecimal(colRestSum);
                        item.RetailSum = reader.GetDecimal(colRetailSum);

                        list.Add(item); 

                    }
                    
                }
                #endregion
          

                // The list is returned after the using block, so the connection is already closed
                // at this point.
                return list;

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

        } //GetInputLinesFromNkld


    }
}
