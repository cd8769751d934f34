/*
 * Fills the turnover book's Data table with one row per batch that either held stock before DateF
 * or moved in the period. Each row gives the batch's department, goods, retail price, and its
 * opening, incoming, outgoing, cash-sold and closing quantities. GetData clears the table, runs
 * one SQL batch with the two dates as parameters, and lets any error reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Reports.Util;

namespace Reports.TurnoverBook
{
    public class DataLoader
    {
        public static void GetData(DataSet.DataDataTable data, string ConnectionString, string DepList, DateTime DateF,
            DateTime DateT)
        {
            // @t keeps batches whose summed quantities before DateF are positive, and @tab adds
            // batches with lines dated from DateF to DateT inclusive. The quantity subqueries
            // count from DateF inclusive to DateT exclusive: a batch with +10 before DateF and +5,
            // −3 inside gives StartRest 10, IncomeCount 5, ExpenceCount 3, EndRest 12. DepList is
            // pasted after the final WHERE condition, so it must be empty or begin with a
            // connective such as AND. Rows sort by GoodsName.
            string readBeginCommand = 

@"DECLARE @tab TABLE(pId int primary key clustered)
DECLARE @t TABLE(pId int primary key clustered)

INSERT INTO @t
SELECT  L.PartyId
FROM  CA.GoodsDocLines AS L  INNER JOIN
CA.Documents AS D  ON L.DocId = D.Id 
WHERE D.DocDate < @DateF
GROUP BY L.PartyId 
HAVING SUM(L.Qntty) > 0

insert into @tab
SELECT DISTINCT  CA.GoodsDocLines.PartyId
FROM CA.GoodsDocLines INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
WHERE     (CA.Documents.DocDate BETWEEN @DateF AND @DateT)
OR CA.GoodsDocLines.PartyId IN (SELECT pId from @t)

SELECT  ISNULL(CO.Departments.Name,'Департамент') as DepartName, 
CD.Parties.GoodsId as GoodsCode,
ISNULL(vwGoodsDetailed.FullName, ' Неизвестный') AS GoodsName, 
CD.Parties.RetailPrice as RoznPrice,
(select isnull(sum(Qntty),0) from dbo.vwGoodsTransfer where dbo.vwGoodsTransfer.PartyId = CD.Parties.Id
and dbo.vwGoodsTransfer.DocDate < @DateF) 
as StartRest,

(select isnull(sum(Qntty),0) from dbo.vwGoodsTransfer where 
dbo.vwGoodsTransfer.PartyId = CD.Parties.Id and 
dbo.vwGoodsTransfer.DocDate >= @DateF AND dbo.vwGoodsTransfer.DocDate < @DateT and Qntty>0) 
as IncomeCount,

(select isnull(sum(Qntty),0) *-1 from dbo.vwGoodsTransfer as gt
where gt.PartyId = CD.Parties.Id and gt.docDate >= @DateF and gt.docDate < @DateT
and Qntty < 0
) as ExpenceCount,

(select isnull(sum(Qntty),0) from dbo.vwGoodsTransfer as gt
where gt.PartyId = CD.Parties.Id  and gt.docDate < @DateT
) as EndRest,

(select isnull(sum(Qntty),0) * -1 from dbo.vwGoodsTransfer as gt
where gt.PartyId = CD.Parties.Id and CD.Parties.DepartmentId = gt.DepartmentId
and gt.DocTypeId = 3 and gt.docDate >= @DateF AND gt.docDate < @DateT
) as CashExpenceCount


FROM    CD.Parties INNER JOIN
CD.InputLines ON CD.Parties.InputLineId = CD.InputLines.Id
and CD.Parties.DocId=CD.InputLines.DocId 
INNER JOIN
vwGoodsDetailed ON CD.Parties.GoodsId = vwGoodsDetailed.Id inner join CA.Documents dd 
on dd.Id = CD.Parties.DocId left outer join CO.Departments 
on dd.DepartmentId = CO.Departments.Id
INNER JOIN @tab as t
ON CD.Parties.Id = t.pId
where dd.DocDate < @DateT" + Environment.NewLine + DepList + Environment.NewLine +
            "order by 3"; 
            try
            {
                using (SqlConnection ReadDataConnection = new SqlConnection(ConnectionString))
                {
                    // Clearing first keeps a reused table from holding rows of an earlier call.
                    data.Clear();
                    data.AcceptChanges();
                    SqlCommand beginDataCommand = new SqlCommand(readBeginCommand, ReadDataConnection);
                    SqlParameter DFCriteria = new SqlParameter("@DateF", SqlDbType.DateTime);
                    DFCriteria.Value = DateF;
                    beginDataCommand.Parameters.Add(DFCriteria);
                    SqlParameter DTCriteria = new SqlParameter("@DateT", SqlDbType.DateTime);
                    DTCriteria.Value = DateT;
                    beginDataCommand.Parameters.Add(DTCriteria);
                    SqlDataAdapter myCommand = new SqlDataAdapter(beginDataCommand);
                    myCommand.Fill(data);
                }
            }
            catch (SqlException)
            {
                // Both handlers rethrow unchanged, so the caller sees the original exception.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
