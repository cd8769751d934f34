using System;
using System.Collections.Generic;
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
        private DisgathersDataTable tableDisgathers;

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
            InitDisgather();
            tableDisgathers = new DisgathersDataTable();
            Tables.Add(tableDisgathers);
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

        public DisgathersDataTable Disgathers
        {
            get { return tableDisgathers; }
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

        /// <summary>
        /// The list of disassembly documents (type 12): what pack of which batch each split.
        /// </summary>
        public class DisgathersDataTable : TypedTable<DisgathersRow>
        {
            public DisgathersDataTable() : base("Disgathers")
            {
                DataColumn id = AddColumn("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DocNumber", typeof(string));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                AddColumn("GoodsName0", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Barcode0", typeof(string));
                AddColumn("RetailPrice0", typeof(decimal));
            }

            public DisgathersRow AddDisgathersRow(DateTime DocDate, string DocNumber, string Note, DateTime MD, string MW, string GoodsName0, string ManufacturerName, string Barcode0, decimal RetailPrice0)
            {
                return (DisgathersRow)Rows.Add(null, DocDate, DocNumber, Note, MD, MW, GoodsName0, ManufacturerName, Barcode0, RetailPrice0);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DisgathersRow(builder);
            }
        }

        public class DisgathersRow : DataRow
        {
            internal DisgathersRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
        }
    }

    public partial class Stock
    {
        private DisgatheredGoodsDataTable tableDisgatheredGoods;
        private DisgatherDataTable tableDisgather;

        private void InitDisgather()
        {
            tableDisgatheredGoods = new DisgatheredGoodsDataTable();
            Tables.Add(tableDisgatheredGoods);
            tableDisgather = new DisgatherDataTable();
            Tables.Add(tableDisgather);
        }

        public DisgatheredGoodsDataTable DisgatheredGoods
        {
            get { return tableDisgatheredGoods; }
        }

        public DisgatherDataTable Disgather
        {
            get { return tableDisgather; }
        }

        /// <summary>
        /// The goods a goods item's pack is split into (Id NULL when it has none) and that goods'
        /// pack, under both names its callers read.
        /// </summary>
        public class DisgatheredGoodsDataTable : TypedTable<DisgatheredGoodsRow>
        {
            public DisgatheredGoodsDataTable() : base("DisgatheredGoods")
            {
                AddColumn("Id", typeof(int));
                AddColumn("RetailPack", typeof(int));
                AddColumn("RetailPackChild", typeof(int));
                AddColumn("FullName", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DisgatheredGoodsRow(builder);
            }
        }

        public class DisgatheredGoodsRow : DataRow
        {
            internal DisgatheredGoodsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int RetailPack { get { return (int)this["RetailPack"]; } set { this["RetailPack"] = value; } }
            public int RetailPackChild { get { return (int)this["RetailPackChild"]; } set { this["RetailPackChild"] = value; } }
            public string FullName { get { return (string)this["FullName"]; } set { this["FullName"] = value; } }
            public bool IsIdNull() { return IsNull("Id"); }
        }

        /// <summary>
        /// A pack split document (type 12): one unit of batch PartyId (position 0) becomes Qntty1
        /// units of goods GoodsId at RetailPrice1 and Qntty2 at RetailPrice2, two new batches. The
        /// form binds its boxes to the row, so an empty quantity or price reads as 0.
        /// </summary>
        public class DisgatherDataTable : TypedTable<DisgatherRow>
        {
            public DisgatherDataTable() : base("Disgather")
            {
                AddColumn("Id", typeof(int));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                AddColumn("Note", typeof(string));
                AddColumn("PartyId", typeof(int));
                AddColumn("GoodsId", typeof(int));
                AddColumn("GoodsName0", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Barcode0", typeof(string));
                AddColumn("Qntty0", typeof(int));
                AddColumn("RetailPrice0", typeof(decimal));
                AddColumn("GoodsName1", typeof(string));
                AddColumn("Barcode1", typeof(string));
                AddColumn("Qntty1", typeof(int));
                AddColumn("RetailPrice1", typeof(decimal));
                AddColumn("Barcode2", typeof(string));
                AddColumn("Qntty2", typeof(int));
                AddColumn("RetailPrice2", typeof(decimal));
            }

            public DisgatherRow NewDisgatherRow()
            {
                return (DisgatherRow)NewRow();
            }

            protected override void OnColumnChanged(DataColumnChangeEventArgs e)
            {
                base.OnColumnChanged(e);
                ((DisgatherRow)e.Row).OnChanged(e.Column.ColumnName);
            }

            public void AddDisgatherRow(DisgatherRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DisgatherRow(builder);
            }
        }

        public class DisgatherRow : DataRow
        {
            internal DisgatherRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string DocNumber { get { return this["DocNumber"] as string; } set { this["DocNumber"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return (string)this["MW"]; } set { this["MW"] = value; } }
            public string Note { get { return IsNull("Note") ? null : (string)this["Note"]; } set { this["Note"] = (object)value ?? DBNull.Value; } }
            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } set { this["GoodsId"] = value; } }
            public string GoodsName0 { get { return this["GoodsName0"] as string; } set { this["GoodsName0"] = value; } }
            public string ManufacturerName { get { return this["ManufacturerName"] as string; } set { this["ManufacturerName"] = value; } }
            public string Barcode0 { get { return this["Barcode0"] as string; } set { this["Barcode0"] = value; } }
            public int Qntty0 { get { return IsNull("Qntty0") ? 0 : (int)this["Qntty0"]; } set { this["Qntty0"] = value; } }
            public decimal RetailPrice0 { get { return IsNull("RetailPrice0") ? 0m : (decimal)this["RetailPrice0"]; } set { this["RetailPrice0"] = value; } }
            public string GoodsName1 { get { return this["GoodsName1"] as string; } set { this["GoodsName1"] = value; } }
            public string Barcode1 { get { return this["Barcode1"] as string; } set { this["Barcode1"] = value; } }
            public int Qntty1 { get { return IsNull("Qntty1") ? 0 : (int)this["Qntty1"]; } set { this["Qntty1"] = value; } }
            public decimal RetailPrice1 { get { return IsNull("RetailPrice1") ? 0m : (decimal)this["RetailPrice1"]; } set { this["RetailPrice1"] = value; } }
            public string Barcode2 { get { return this["Barcode2"] as string; } set { this["Barcode2"] = value; } }
            public int Qntty2 { get { return IsNull("Qntty2") ? 0 : (int)this["Qntty2"]; } set { this["Qntty2"] = value; } }
            public decimal RetailPrice2 { get { return IsNull("RetailPrice2") ? 0m : (decimal)this["RetailPrice2"]; } set { this["RetailPrice2"] = value; } }

            /// <summary>
            /// The XChanged events of the columns the form's boxes are bound to: a binding to the
            /// row itself learns of a changed value through them.
            /// </summary>
            private readonly Dictionary<string, EventHandler> changed = new Dictionary<string, EventHandler>();

            private void Changed(string column, EventHandler handler, bool add)
            {
                EventHandler handlers;
                changed.TryGetValue(column, out handlers);
                changed[column] = add ? handlers + handler : handlers - handler;
            }

            internal void OnChanged(string column)
            {
                EventHandler handlers;
                if (changed.TryGetValue(column, out handlers) && handlers != null)
                    handlers(this, EventArgs.Empty);
            }

            public event EventHandler GoodsName0Changed { add { Changed("GoodsName0", value, true); } remove { Changed("GoodsName0", value, false); } }
            public event EventHandler ManufacturerNameChanged { add { Changed("ManufacturerName", value, true); } remove { Changed("ManufacturerName", value, false); } }
            public event EventHandler Barcode0Changed { add { Changed("Barcode0", value, true); } remove { Changed("Barcode0", value, false); } }
            public event EventHandler Qntty0Changed { add { Changed("Qntty0", value, true); } remove { Changed("Qntty0", value, false); } }
            public event EventHandler RetailPrice0Changed { add { Changed("RetailPrice0", value, true); } remove { Changed("RetailPrice0", value, false); } }
            public event EventHandler GoodsName1Changed { add { Changed("GoodsName1", value, true); } remove { Changed("GoodsName1", value, false); } }
            public event EventHandler Barcode1Changed { add { Changed("Barcode1", value, true); } remove { Changed("Barcode1", value, false); } }
            public event EventHandler Qntty1Changed { add { Changed("Qntty1", value, true); } remove { Changed("Qntty1", value, false); } }
            public event EventHandler RetailPrice1Changed { add { Changed("RetailPrice1", value, true); } remove { Changed("RetailPrice1", value, false); } }
            public event EventHandler Barcode2Changed { add { Changed("Barcode2", value, true); } remove { Changed("Barcode2", value, false); } }
            public event EventHandler Qntty2Changed { add { Changed("Qntty2", value, true); } remove { Changed("Qntty2", value, false); } }
            public event EventHandler RetailPrice2Changed { add { Changed("RetailPrice2", value, true); } remove { Changed("RetailPrice2", value, false); } }
            public event EventHandler NoteChanged { add { Changed("Note", value, true); } remove { Changed("Note", value, false); } }

            public bool IsGoodsName1Null() { return IsNull("GoodsName1"); }
            public bool IsBarcode1Null() { return IsNull("Barcode1"); }
            public bool IsRetailPrice1Null() { return IsNull("RetailPrice1"); }
            public bool IsQntty1Null() { return IsNull("Qntty1"); }
            public bool IsBarcode2Null() { return IsNull("Barcode2"); }
            public bool IsRetailPrice2Null() { return IsNull("RetailPrice2"); }
            public bool IsQntty2Null() { return IsNull("Qntty2"); }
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

    public partial class DisgatheredGoodsTableAdapter : TableAdapter
    {
        private SqlCommand SelectCommand(int goodsId)
        {
            return Command(@"SELECT c.Id, c.RetailPack, c.RetailPack AS RetailPackChild, cd.FullName
FROM CA.Goods AS g LEFT OUTER JOIN CA.Goods AS c ON c.Id = g.ChildId
    LEFT OUTER JOIN dbo.vwGoodsDetailed AS cd ON cd.Id = c.Id
WHERE g.Id = @GoodsId", CommandType.Text, Parameter("@GoodsId", SqlDbType.Int, goodsId));
        }

        public int Fill(Stock.DisgatheredGoodsDataTable dataTable, int goodsId)
        {
            return Fill(dataTable, SelectCommand(goodsId));
        }

        public Stock.DisgatheredGoodsDataTable GetData(int goodsId)
        {
            Stock.DisgatheredGoodsDataTable table = new Stock.DisgatheredGoodsDataTable();
            Fill(table, SelectCommand(goodsId));
            return table;
        }
    }

    /// <summary>
    /// Reads a pack split document; writes a new one through dbo.DisgatherGoodsInsert.
    /// </summary>
    public partial class DisgatherTableAdapter : TableAdapter
    {
        private SqlCommand SelectCommand(int id)
        {
            return Command(@"SELECT d.Id, d.DocNumber, d.DocDate, d.MD, d.MW, d.Note, s.Id AS PartyId, p1.GoodsId,
    g0.FullName AS GoodsName0, g0.ManufacturerName, s.BarCode AS Barcode0, -l0.Qntty AS Qntty0, s.RetailPrice AS RetailPrice0,
    g1.FullName AS GoodsName1, p1.BarCode AS Barcode1, l1.Qntty AS Qntty1, p1.RetailPrice AS RetailPrice1,
    p2.BarCode AS Barcode2, l2.Qntty AS Qntty2, p2.RetailPrice AS RetailPrice2
FROM CA.Documents AS d
    INNER JOIN CA.GoodsDocLines AS l0 ON l0.DocId = d.Id AND l0.Qntty < 0
    INNER JOIN CD.Parties AS s ON s.Id = l0.PartyId
    INNER JOIN dbo.vwGoodsDetailed AS g0 ON g0.Id = s.GoodsId
    LEFT OUTER JOIN CD.Parties AS p1 ON p1.DocId = d.Id AND p1.Id = (SELECT MIN(Id) FROM CD.Parties WHERE DocId = d.Id)
    LEFT OUTER JOIN CA.GoodsDocLines AS l1 ON l1.DocId = d.Id AND l1.PartyId = p1.Id
    LEFT OUTER JOIN dbo.vwGoodsDetailed AS g1 ON g1.Id = p1.GoodsId
    LEFT OUTER JOIN CD.Parties AS p2 ON p2.DocId = d.Id AND p2.Id > p1.Id
    LEFT OUTER JOIN CA.GoodsDocLines AS l2 ON l2.DocId = d.Id AND l2.PartyId = p2.Id
WHERE d.Id = @Id AND d.DocTypeId = 12", CommandType.Text, Parameter("@Id", SqlDbType.Int, id));
        }

        public int Fill(Stock.DisgatherDataTable dataTable, int id)
        {
            return Fill(dataTable, SelectCommand(id));
        }

        public Stock.DisgatherDataTable GetData(int id)
        {
            Stock.DisgatherDataTable table = new Stock.DisgatherDataTable();
            Fill(table, SelectCommand(id));
            return table;
        }

        /// <summary>
        /// Writes an added document; its Id comes back into the row.
        /// </summary>
        public int Update(Stock.DisgatherRow row)
        {
            if (row.RowState != DataRowState.Added)
                return 0;
            int? id = null;
            new StockQueries().DisgatherGoodsInsert(row.PartyId, row.GoodsId, row.RetailPrice1, row.Qntty1, row.RetailPrice2, row.Qntty2, row.Note, row.MW, ref id);
            row.Id = id.Value;
            row.AcceptChanges();
            return 1;
        }
    }

    /// <summary>
    /// Scalar queries and commands of the Stock DataSet.
    /// </summary>
    public partial class StockQueries : TableAdapter
    {
        /// <summary>
        /// Splits one unit of batch partyId into qntty1 + qntty2 units of goods childGoodsId, two new
        /// batches at price1 and price2; newId is the new document.
        /// </summary>
        public int DisgatherGoodsInsert(int partyId, int childGoodsId, decimal? price1, int? qntty1, decimal? price2, int? qntty2, string note, string mw, ref int? newId)
        {
            SqlParameter id = Parameter("@NewId", SqlDbType.Int, newId);
            id.Direction = ParameterDirection.InputOutput;
            int result = Execute(Command("dbo.DisgatherGoodsInsert", CommandType.StoredProcedure,
                Parameter("@PartyId", SqlDbType.Int, partyId),
                Parameter("@GoodsId", SqlDbType.Int, childGoodsId),
                Parameter("@RetailPrice1", SqlDbType.Decimal, price1),
                Parameter("@Qntty1", SqlDbType.Int, qntty1),
                Parameter("@RetailPrice2", SqlDbType.Decimal, price2),
                Parameter("@Qntty2", SqlDbType.Int, qntty2),
                Parameter("@Note", SqlDbType.VarChar, note),
                Parameter("@MW", SqlDbType.VarChar, mw),
                id));
            newId = id.Value == DBNull.Value ? null : (int?)id.Value;
            return result;
        }
    }

    /// <summary>
    /// The list of disassembly documents.
    /// </summary>
    public partial class DisgathersTableAdapter : TableAdapter
    {
        public int Fill(Stock.DisgathersDataTable dataTable)
        {
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocDate, d.DocNumber, d.Note, d.MD, d.MW, g.FullName AS GoodsName0,
    g.ManufacturerName, p.BarCode AS Barcode0, p.RetailPrice AS RetailPrice0
FROM CA.Documents AS d
    INNER JOIN CA.GoodsDocLines AS l ON l.DocId = d.Id AND l.Qntty < 0
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE d.DocTypeId = 12
ORDER BY d.DocDate, d.Id", CommandType.Text));
        }
    }
}
