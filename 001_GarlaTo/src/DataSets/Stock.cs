using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Stock": stock documents: write-offs, repricing, disassembly, internal transfers.
    /// </summary>
    public partial class Stock : DataSet
    {
        private WriteOffsDataTable tableWriteOffs;
        private WriteOffLinesDataTable tableWriteOffLines;
        private RepricesDataTable tableReprices;
        private RepriceLinesDataTable tableRepriceLines;

        public Stock()
        {
            DataSetName = "Stock";
            tableWriteOffs = new WriteOffsDataTable();
            Tables.Add(tableWriteOffs);
            tableWriteOffLines = new WriteOffLinesDataTable();
            Tables.Add(tableWriteOffLines);
            tableReprices = new RepricesDataTable();
            Tables.Add(tableReprices);
            tableRepriceLines = new RepriceLinesDataTable();
            Tables.Add(tableRepriceLines);
        }

        public WriteOffsDataTable WriteOffs
        {
            get { return tableWriteOffs; }
        }

        public WriteOffLinesDataTable WriteOffLines
        {
            get { return tableWriteOffLines; }
        }

        public RepricesDataTable Reprices
        {
            get { return tableReprices; }
        }

        public RepriceLinesDataTable RepriceLines
        {
            get { return tableRepriceLines; }
        }

        /// <summary>
        /// Headers of write-offs (document type 9) or repricings (10): a new row gets a
        /// provisional negative Id, no lines and a sum of 0 until it is saved.
        /// </summary>
        public abstract class StockDocsDataTable<TRow> : TypedTable<TRow> where TRow : DataRow
        {
            protected StockDocsDataTable(string tableName) : base(tableName)
            {
                DataColumn id = AddColumn("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                PrimaryKey = new[] { id };
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                AddColumn("Lines", typeof(int)).DefaultValue = 0;
            }
        }

        public class StockDocRow : DataRow
        {
            internal StockDocRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string DocNumber { get { return this["DocNumber"] as string; } set { this["DocNumber"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
            public int Lines { get { return (int)this["Lines"]; } set { this["Lines"] = value; } }
        }

        public class WriteOffsDataTable : StockDocsDataTable<WriteOffsRow>
        {
            public WriteOffsDataTable() : base("WriteOffs")
            {
                AddColumn("DocSum", typeof(decimal)).DefaultValue = 0m;
            }

            public WriteOffsRow NewWriteOffsRow()
            {
                return (WriteOffsRow)NewRow();
            }

            public void AddWriteOffsRow(WriteOffsRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WriteOffsRow(builder);
            }
        }

        public class WriteOffsRow : StockDocRow
        {
            internal WriteOffsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public decimal DocSum { get { return (decimal)this["DocSum"]; } set { this["DocSum"] = value; } }
        }

        public class RepricesDataTable : StockDocsDataTable<RepricesRow>
        {
            public RepricesDataTable() : base("Reprices")
            {
            }

            public RepricesRow NewRepricesRow()
            {
                return (RepricesRow)NewRow();
            }

            public void AddRepricesRow(RepricesRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RepricesRow(builder);
            }
        }

        public class RepricesRow : StockDocRow
        {
            internal RepricesRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        /// <summary>
        /// Lines of a write-off or a repricing: a batch, a quantity taken off it and the reason.
        /// </summary>
        public abstract class StockDocLinesDataTable<TRow> : TypedTable<TRow> where TRow : DataRow
        {
            protected StockDocLinesDataTable(string tableName) : base(tableName)
            {
                AddColumn("Id", typeof(int));
                AddColumn("DocId", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerId", typeof(int));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Qntty", typeof(int));
                AddColumn("ReasonId", typeof(int));
                AddColumn("ReasonName", typeof(string));
                AddColumn("ReasonText", typeof(string));
                AddColumn("QualityLossMark", typeof(string));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }
        }

        public class StockDocLineRow : DataRow
        {
            internal StockDocLineRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public int ManufacturerId { get { return (int)this["ManufacturerId"]; } set { this["ManufacturerId"] = value; } }
            public string ManufacturerName { get { return this["ManufacturerName"] as string; } set { this["ManufacturerName"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
            public int ReasonId { get { return (int)this["ReasonId"]; } set { this["ReasonId"] = value; } }
            public string ReasonName { get { return this["ReasonName"] as string; } set { this["ReasonName"] = value; } }
            public string ReasonText { get { return this["ReasonText"] as string; } set { this["ReasonText"] = value; } }
            public string QualityLossMark { get { return this["QualityLossMark"] as string; } set { this["QualityLossMark"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
        }

        public class WriteOffLinesDataTable : StockDocLinesDataTable<WriteOffLinesRow>
        {
            public WriteOffLinesDataTable() : base("WriteOffLines")
            {
                AddColumn("PartyId", typeof(int));
                AddColumn("Barcode", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("RetailSum", typeof(decimal));
            }

            public WriteOffLinesRow NewWriteOffLinesRow()
            {
                return (WriteOffLinesRow)NewRow();
            }

            public void AddWriteOffLinesRow(WriteOffLinesRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WriteOffLinesRow(builder);
            }
        }

        public class WriteOffLinesRow : StockDocLineRow
        {
            internal WriteOffLinesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            public decimal RetailSum { get { return (decimal)this["RetailSum"]; } set { this["RetailSum"] = value; } }
        }

        /// <summary>
        /// Lines of a repricing: the quantity moves from the old batch to a new one at the new
        /// price, which the server makes with a barcode of its own.
        /// </summary>
        public class RepriceLinesDataTable : StockDocLinesDataTable<RepriceLinesRow>
        {
            public RepriceLinesDataTable() : base("RepriceLines")
            {
                AddColumn("OldPartyId", typeof(int));
                AddColumn("OldBarCode", typeof(string));
                AddColumn("OldRetailPrice", typeof(decimal));
                AddColumn("NewPartyId", typeof(int));
                AddColumn("NewBarCode", typeof(string));
                AddColumn("NewRetailPrice", typeof(decimal));
            }

            public RepriceLinesRow NewRepriceLinesRow()
            {
                return (RepriceLinesRow)NewRow();
            }

            public void AddRepriceLinesRow(RepriceLinesRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RepriceLinesRow(builder);
            }
        }

        public class RepriceLinesRow : StockDocLineRow
        {
            internal RepriceLinesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int OldPartyId { get { return (int)this["OldPartyId"]; } set { this["OldPartyId"] = value; } }
            public decimal OldRetailPrice { get { return (decimal)this["OldRetailPrice"]; } set { this["OldRetailPrice"] = value; } }
            public decimal NewRetailPrice { get { return (decimal)this["NewRetailPrice"]; } set { this["NewRetailPrice"] = value; } }
        }
    }
}

namespace GarlaTo.DataSets.StockTableAdapters
{
    /// <summary>
    /// Headers of write-offs and repricings: numbered by the server (dbo.StockDocInsert), changed
    /// and deleted (dbo.StockDocDelete, which gives the stock back) only when MD is still the one
    /// read.
    /// </summary>
    public abstract class StockDocsTableAdapter : TableAdapter
    {
        private readonly int docTypeId;

        protected StockDocsTableAdapter(int docTypeId)
        {
            this.docTypeId = docTypeId;
        }

        protected int Fill(DataTable dataTable)
        {
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocNumber, d.DocDate, d.Note, d.MD, d.MW,
    (SELECT COUNT(*) FROM CA.RepriceWriteoffLines AS r INNER JOIN CA.GoodsDocLines AS l ON l.Id = r.LineId WHERE l.DocId = d.Id) AS Lines,
    -ISNULL((SELECT SUM(l.RetailSum) FROM CA.RepriceWriteoffLines AS r INNER JOIN CA.GoodsDocLines AS l ON l.Id = r.LineId WHERE l.DocId = d.Id), 0) AS DocSum
FROM CA.Documents AS d
WHERE d.DocTypeId = @DocTypeId
ORDER BY d.DocDate, d.Id", CommandType.Text, Parameter("@DocTypeId", SqlDbType.Int, docTypeId)));
        }

        protected int Update(params DataRow[] rows)
        {
            return Update(rows, Insert, Change, Delete);
        }

        private SqlCommand Insert(DataRow row)
        {
            SqlParameter id = Parameter("@Id", SqlDbType.Int, null), number = Parameter("@DocNumber", SqlDbType.VarChar, null), md = Parameter("@MD", SqlDbType.DateTime, null);
            id.Direction = number.Direction = md.Direction = ParameterDirection.Output;
            number.Size = 20;
            return Command("dbo.StockDocInsert", CommandType.StoredProcedure,
                Parameter("@DocTypeId", SqlDbType.Int, docTypeId),
                Parameter("@DocDate", SqlDbType.DateTime, row["DocDate"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, row["MW"]),
                id, number, md);
        }

        private SqlCommand Change(DataRow row)
        {
            SqlParameter md = Parameter("@MD", SqlDbType.DateTime, DateTime.Now);
            md.Direction = ParameterDirection.InputOutput;
            return Command(@"UPDATE CA.Documents SET DocDate = @DocDate, Note = @Note, MD = @MD, MW = @MW
WHERE Id = @Original_Id AND MD = @Original_MD", CommandType.Text,
                Parameter("@DocDate", SqlDbType.DateTime, row["DocDate"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, FirstForm.Login),
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]),
                md);
        }

        private SqlCommand Delete(DataRow row)
        {
            return Command("dbo.StockDocDelete", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
        }
    }

    public partial class WriteOffsTableAdapter : StockDocsTableAdapter
    {
        public WriteOffsTableAdapter() : base(9)
        {
        }

        public int Fill(Stock.WriteOffsDataTable dataTable)
        {
            return Fill((DataTable)dataTable);
        }

        public int Update(Stock.WriteOffsRow row)
        {
            return Update(new DataRow[] { row });
        }

        public int Update(Stock.WriteOffsDataTable dataTable)
        {
            return Update(dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted));
        }
    }

    public partial class RepricesTableAdapter : StockDocsTableAdapter
    {
        public RepricesTableAdapter() : base(10)
        {
        }

        public int Fill(Stock.RepricesDataTable dataTable)
        {
            return Fill((DataTable)dataTable);
        }

        public int Update(Stock.RepricesRow row)
        {
            return Update(new DataRow[] { row });
        }

        public int Update(Stock.RepricesDataTable dataTable)
        {
            return Update(dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted));
        }
    }

    /// <summary>
    /// Lines of write-offs and repricings, written through the procedures that move the stock
    /// (dbo.RepriceWriteoffLineInsert, …Update, …Delete); a write-off line has no new price.
    /// </summary>
    public abstract class StockDocLinesTableAdapter : TableAdapter
    {
        protected const string LinesSql = @"SELECT l.Id, l.DocId, l.PartyId, g.FullName AS Name, gg.ManufacturerId, g.ManufacturerName,
    p.BarCode, p.RetailPrice, -l.Qntty AS Qntty, -l.RetailSum AS RetailSum, np.Id AS NewPartyId, np.BarCode AS NewBarCode,
    np.RetailPrice AS NewRetailPrice, r.ReasonId, rr.Name AS ReasonName, r.ReasonText, r.QualityLossMark, l.Note, l.MD, l.MW
FROM CA.GoodsDocLines AS l
    INNER JOIN CA.RepriceWriteoffLines AS r ON r.LineId = l.Id
    INNER JOIN CO.RepriceWriteoffReason AS rr ON rr.Id = r.ReasonId
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    INNER JOIN CA.Goods AS gg ON gg.Id = p.GoodsId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
    LEFT OUTER JOIN CD.Parties AS np ON np.Id = r.NewPartyId
WHERE l.DocId = @DocId
ORDER BY l.Id";

        private readonly string partyColumn;
        private readonly bool reprice;

        protected StockDocLinesTableAdapter(string partyColumn, bool reprice)
        {
            this.partyColumn = partyColumn;
            this.reprice = reprice;
        }

        protected int Update(DataTable table)
        {
            return Update(table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted), Insert, Change, Delete);
        }

        private object NewPrice(DataRow row)
        {
            return reprice ? row["NewRetailPrice"] : null;
        }

        private SqlCommand Insert(DataRow row)
        {
            SqlParameter id = Parameter("@Id", SqlDbType.Int, null), md = Parameter("@MD", SqlDbType.DateTime, null);
            id.Direction = md.Direction = ParameterDirection.Output;
            return Command("dbo.RepriceWriteoffLineInsert", CommandType.StoredProcedure,
                Parameter("@DocId", SqlDbType.Int, row["DocId"]),
                Parameter("@PartyId", SqlDbType.Int, row[partyColumn]),
                Parameter("@Qntty", SqlDbType.Int, row["Qntty"]),
                Parameter("@NewRetailPrice", SqlDbType.Decimal, NewPrice(row)),
                Parameter("@ReasonId", SqlDbType.Int, row["ReasonId"]),
                Parameter("@ReasonText", SqlDbType.VarChar, row["ReasonText"]),
                Parameter("@QualityLossMark", SqlDbType.VarChar, row["QualityLossMark"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, row["MW"]),
                id, md);
        }

        private SqlCommand Change(DataRow row)
        {
            SqlParameter md = Parameter("@MD", SqlDbType.DateTime, null);
            md.Direction = ParameterDirection.Output;
            return Command("dbo.RepriceWriteoffLineUpdate", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]),
                Parameter("@Qntty", SqlDbType.Int, row["Qntty"]),
                Parameter("@NewRetailPrice", SqlDbType.Decimal, NewPrice(row)),
                Parameter("@ReasonId", SqlDbType.Int, row["ReasonId"]),
                Parameter("@ReasonText", SqlDbType.VarChar, row["ReasonText"]),
                Parameter("@QualityLossMark", SqlDbType.VarChar, row["QualityLossMark"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, FirstForm.Login),
                md);
        }

        private SqlCommand Delete(DataRow row)
        {
            return Command("dbo.RepriceWriteoffLineDelete", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
        }
    }

    public partial class WriteOffLinesTableAdapter : StockDocLinesTableAdapter
    {
        public WriteOffLinesTableAdapter() : base("PartyId", false)
        {
        }

        public int Fill(Stock.WriteOffLinesDataTable dataTable, int docId)
        {
            return Fill(dataTable, Command(LinesSql, CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }

        public int Update(Stock.WriteOffLinesDataTable dataTable)
        {
            return Update((DataTable)dataTable);
        }

        public int Update(Stock dataSet)
        {
            return Update(dataSet.WriteOffLines);
        }
    }

    public partial class RepriceLinesTableAdapter : StockDocLinesTableAdapter
    {
        public RepriceLinesTableAdapter() : base("OldPartyId", true)
        {
        }

        public int Fill(Stock.RepriceLinesDataTable dataTable, int docId)
        {
            return Fill(dataTable, Command(LinesSql.Replace("l.PartyId, g.FullName", "l.PartyId AS OldPartyId, g.FullName")
                .Replace("p.BarCode, p.RetailPrice", "p.BarCode AS OldBarCode, p.RetailPrice AS OldRetailPrice"), CommandType.Text,
                Parameter("@DocId", SqlDbType.Int, docId)));
        }

        public int Update(Stock.RepriceLinesDataTable dataTable)
        {
            return Update((DataTable)dataTable);
        }

        public int Update(Stock dataSet)
        {
            return Update(dataSet.RepriceLines);
        }
    }
}
