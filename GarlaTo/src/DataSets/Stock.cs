/*
 * Holds the client-side tables of the stock documents (write-offs, repricings, pack splits and
 * internal transfers out and in) together with the adapters that read them from SQL Server and
 * write them back. Each typed table adds its columns in its constructor and makes rows of its own
 * row class through NewRowFromBuilder. The Stock constructor builds every table, with
 * InitDisgather and InitShifts adding the second and third groups. The adapters fill the tables
 * with SELECT text, in which quantities and sums of outgoing lines are negated to show as positive
 * numbers. They write each changed row with a stored procedure call or UPDATE text chosen by its
 * RowState, and many of these writes pass the MD value the row was read with. The transfer
 * adapters copy the server's Id, number and MD back into new rows, replacing the negative Ids
 * those rows were given on the client.
 */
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

        /// <summary>
        /// The order of Tables.Add sets the order of the Tables collection: the four write-off and
        /// repricing tables, then DisgatheredGoods and Disgather from InitDisgather, then
        /// Disgathers, then the eleven transfer tables from InitShifts.
        /// </summary>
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
            // InitDisgather only creates and adds its two tables, so calling it between the other
            // Tables.Add calls affects nothing but their positions in Tables.
            InitDisgather();
            tableDisgathers = new DisgathersDataTable();
            Tables.Add(tableDisgathers);
            // InitShifts runs last, so the transfer tables follow Disgathers in Tables.
            InitShifts();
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
                // In new rows, Id counts down from -1, giving -1, -2, -3 and so on. These values
                // cannot collide with positive Ids read from the server, so new and saved headers
                // can share the table.
                DataColumn id = AddColumn("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                // Making Id the primary key lets Rows.Find look up a header by Id, and it makes
                // Rows.Add refuse a second row with the same Id by throwing ConstraintException.
                PrimaryKey = new[] { id };
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                // A new header starts with Lines = 0. The headers' Fill SELECT computes Lines from
                // the document's lines, so the value on the client reflects the lines as of the
                // last fill.
                AddColumn("Lines", typeof(int)).DefaultValue = 0;
            }
        }

        public class StockDocRow : DataRow
        {
            internal StockDocRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The (int) and (DateTime) getters throw InvalidCastException when the column holds
            /// DBNull. The string getters use "as string", so they return null instead.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string DocNumber { get { return this["DocNumber"] as string; } set { this["DocNumber"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
            /// <summary>
            /// Lines has a default of 0 and COUNT(*) never returns NULL, so this cast is safe on
            /// both new and filled rows.
            /// </summary>
            public int Lines { get { return (int)this["Lines"]; } set { this["Lines"] = value; } }
        }

        public class WriteOffsDataTable : StockDocsDataTable<WriteOffsRow>
        {
            public WriteOffsDataTable() : base("WriteOffs")
            {
                // Only write-offs get DocSum. It starts at 0 in new rows, and the Fill SELECT
                // returns it as a positive total.
                AddColumn("DocSum", typeof(decimal)).DefaultValue = 0m;
            }

            public WriteOffsRow NewWriteOffsRow()
            {
                // NewRow builds the row through NewRowFromBuilder below, which returns a
                // WriteOffsRow, so this cast holds.
                return (WriteOffsRow)NewRow();
            }

            public void AddWriteOffsRow(WriteOffsRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// This override is what makes NewRow, Rows and Select hand out WriteOffsRow objects
            /// instead of plain DataRows. Every typed table below has one for the same reason.
            /// </summary>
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

            /// <summary>
            /// The getter throws InvalidCastException if DocSum holds DBNull. New rows get the
            /// default 0, and the SELECT turns a missing sum into 0 through ISNULL.
            /// </summary>
            public decimal DocSum { get { return (decimal)this["DocSum"]; } set { this["DocSum"] = value; } }
        }

        public class RepricesDataTable : StockDocsDataTable<RepricesRow>
        {
            /// <summary>
            /// Repricings add no column of their own beyond what StockDocsDataTable defines.
            /// </summary>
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
                // Unlike the headers, this Id has no auto-increment. New lines get their Id from
                // the @Id output of dbo.RepriceWriteoffLineInsert.
                AddColumn("Id", typeof(int));
                // DocId is sent to dbo.RepriceWriteoffLineInsert exactly as it stands, so it must
                // hold the saved header's Id rather than a negative provisional one before the
                // line is written.
                AddColumn("DocId", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerId", typeof(int));
                AddColumn("ManufacturerName", typeof(string));
                // Qntty is positive on the client: LinesSql reads the stored value negated
                // (-l.Qntty), and Insert and Change send the row's Qntty as it stands.
                AddColumn("Qntty", typeof(int));
                AddColumn("ReasonId", typeof(int));
                AddColumn("ReasonName", typeof(string));
                AddColumn("ReasonText", typeof(string));
                // QualityLossMark and ReasonText are stored as text and sent through unchanged by
                // both Insert and Change.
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

            /// <summary>
            /// StockDocLineRow has no Id property. The adapters read row["Id"] directly, including
            /// its Original version for updates and deletes.
            /// </summary>
            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public int ManufacturerId { get { return (int)this["ManufacturerId"]; } set { this["ManufacturerId"] = value; } }
            public string ManufacturerName { get { return this["ManufacturerName"] as string; } set { this["ManufacturerName"] = value; } }
            /// <summary>
            /// The getter throws InvalidCastException when Qntty is DBNull, for example on a new
            /// line whose quantity has not been set.
            /// </summary>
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
                // Write-off lines keep their batch in PartyId. Repricing lines keep it in
                // OldPartyId, which is why StockDocLinesTableAdapter is told which column to send
                // as @PartyId.
                AddColumn("PartyId", typeof(int));
                AddColumn("Barcode", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                // RetailSum comes from -l.RetailSum, so it is positive on the client. None of the
                // line adapters send it back.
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
                // The Old columns receive the repricing lines' batch, barcode and price. They are
                // filled by the renaming that RepriceLinesTableAdapter.Fill applies to LinesSql.
                AddColumn("OldPartyId", typeof(int));
                AddColumn("OldBarCode", typeof(string));
                AddColumn("OldRetailPrice", typeof(decimal));
                // The New columns come from a LEFT OUTER JOIN on r.NewPartyId, so they hold DBNull
                // while a line has no new batch.
                AddColumn("NewPartyId", typeof(int));
                AddColumn("NewBarCode", typeof(string));
                // Of the New columns, only NewRetailPrice is sent to the server, as
                // @NewRetailPrice. NewPartyId and NewBarCode come back from the next fill.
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

            /// <summary>
            /// The getter throws InvalidCastException if OldPartyId is DBNull.
            /// </summary>
            public int OldPartyId { get { return (int)this["OldPartyId"]; } set { this["OldPartyId"] = value; } }
            public decimal OldRetailPrice { get { return (decimal)this["OldRetailPrice"]; } set { this["OldRetailPrice"] = value; } }
            /// <summary>
            /// The getter throws InvalidCastException while NewRetailPrice is DBNull.
            /// </summary>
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
                // This Id also counts down from -1 in new rows, but no primary key is set, so
                // duplicate Ids are not refused here.
                id.AutoIncrementStep = -1;
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DocNumber", typeof(string));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                AddColumn("GoodsName0", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Barcode0", typeof(string));
                // The list shows the source batch of each document only: the goods name,
                // manufacturer, barcode and price of the line with negative Qntty.
                AddColumn("RetailPrice0", typeof(decimal));
            }

            public DisgathersRow AddDisgathersRow(DateTime DocDate, string DocNumber, string Note, DateTime MD, string MW, string GoodsName0, string ManufacturerName, string Barcode0, decimal RetailPrice0)
            {
                // The values follow the column order of the constructor, starting with Id.
                // Reordering the AddColumn calls would put values in the wrong columns. Passing
                // null for the auto-increment Id column makes Rows.Add give the row the next value
                // (-1, -2, and so on).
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

            /// <summary>
            /// Only Id is typed. The other columns are read through the row indexer by name.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
        }
    }

    public partial class Stock
    {
        private DisgatheredGoodsDataTable tableDisgatheredGoods;
        private DisgatherDataTable tableDisgather;

        private void InitDisgather()
        {
            // This runs inside the Stock constructor, so both tables exist before the
            // DisgatheredGoods and Disgather properties can be read.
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
                // Id is DBNull when the goods has no child goods, and its getter then throws.
                // Check IsIdNull first.
                AddColumn("Id", typeof(int));
                AddColumn("RetailPack", typeof(int));
                // RetailPackChild is selected as c.RetailPack, so it always equals RetailPack.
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
            /// <summary>
            /// IsIdNull is the way to tell a goods item that cannot be split, since the Id getter
            /// cannot return DBNull.
            /// </summary>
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
                // Disgather's Id has no auto-increment. DisgatherTableAdapter.Update writes the
                // server's new Id into it.
                AddColumn("Id", typeof(int));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                AddColumn("Note", typeof(string));
                // PartyId is the batch whose pack is split. It is the row's first input to
                // dbo.DisgatherGoodsInsert.
                AddColumn("PartyId", typeof(int));
                // GoodsId is the goods that the pack becomes. It is sent as @GoodsId and is read
                // back as p1.GoodsId.
                AddColumn("GoodsId", typeof(int));
                AddColumn("GoodsName0", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Barcode0", typeof(string));
                // Qntty0 is read as -l0.Qntty, that is, the positive count of packs taken from the
                // source batch.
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
                // NewRow builds the row through NewRowFromBuilder, which returns a DisgatherRow,
                // so this cast holds.
                return (DisgatherRow)NewRow();
            }

            protected override void OnColumnChanged(DataColumnChangeEventArgs e)
            {
                // The base call raises the table's ColumnChanged event first. Only then are the
                // row's per-column XChanged handlers run. The cast holds because NewRowFromBuilder
                // makes every row of this table a DisgatherRow. Columns without a registered
                // handler do nothing in OnChanged.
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
            /// <summary>
            /// Note maps both ways between null and DBNull. Setting null stores DBNull.Value, and a
            /// DBNull column reads back as null, so a bound box can hold no note without the cast
            /// failing.
            /// </summary>
            public string Note { get { return IsNull("Note") ? null : (string)this["Note"]; } set { this["Note"] = (object)value ?? DBNull.Value; } }
            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } set { this["GoodsId"] = value; } }
            public string GoodsName0 { get { return this["GoodsName0"] as string; } set { this["GoodsName0"] = value; } }
            public string ManufacturerName { get { return this["ManufacturerName"] as string; } set { this["ManufacturerName"] = value; } }
            public string Barcode0 { get { return this["Barcode0"] as string; } set { this["Barcode0"] = value; } }
            /// <summary>
            /// An empty quantity reads as 0, while the setter still stores the value given. For
            /// example, a box left empty gives Qntty0 = 0 rather than an exception.
            /// </summary>
            public int Qntty0 { get { return IsNull("Qntty0") ? 0 : (int)this["Qntty0"]; } set { this["Qntty0"] = value; } }
            public decimal RetailPrice0 { get { return IsNull("RetailPrice0") ? 0m : (decimal)this["RetailPrice0"]; } set { this["RetailPrice0"] = value; } }
            public string GoodsName1 { get { return this["GoodsName1"] as string; } set { this["GoodsName1"] = value; } }
            public string Barcode1 { get { return this["Barcode1"] as string; } set { this["Barcode1"] = value; } }
            /// <summary>
            /// Because Qntty1 and the other quantity and price getters turn DBNull into 0,
            /// DisgatherTableAdapter.Update sends 0, not NULL, for an empty box.
            /// </summary>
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
                // TryGetValue leaves handlers null when the column has no entry yet.
                EventHandler handlers;
                changed.TryGetValue(column, out handlers);
                // Adding combines the handler with any already stored, since adding to null gives
                // the handler itself. Removing takes it out again. For example, adding A and then
                // B stores A+B, and removing both leaves null under the key. OnChanged checks for
                // that null.
                changed[column] = add ? handlers + handler : handlers - handler;
            }

            internal void OnChanged(string column)
            {
                EventHandler handlers;
                // The handlers run only if something is stored under the column's name and it is
                // not null. The sender is this row, with empty event args.
                if (changed.TryGetValue(column, out handlers) && handlers != null)
                    handlers(this, EventArgs.Empty);
            }

            /// <summary>
            /// The key string must match the DataColumn's ColumnName exactly, because OnChanged is
            /// called with e.Column.ColumnName and the dictionary compares keys case-sensitively. A
            /// misspelt name would register the handler without it ever firing.
            /// </summary>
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
            /// <summary>
            /// Note is the only non-position column with a change event, and it uses the same
            /// dictionary key scheme as the rest.
            /// </summary>
            public event EventHandler NoteChanged { add { Changed("Note", value, true); } remove { Changed("Note", value, false); } }

            /// <summary>
            /// The quantity and price getters return 0 for DBNull, so only these Is...Null methods
            /// can tell an empty position 1 or 2 box from a real 0.
            /// </summary>
            public bool IsGoodsName1Null() { return IsNull("GoodsName1"); }
            public bool IsBarcode1Null() { return IsNull("Barcode1"); }
            public bool IsRetailPrice1Null() { return IsNull("RetailPrice1"); }
            public bool IsQntty1Null() { return IsNull("Qntty1"); }
            public bool IsBarcode2Null() { return IsNull("Barcode2"); }
            public bool IsRetailPrice2Null() { return IsNull("RetailPrice2"); }
            public bool IsQntty2Null() { return IsNull("Qntty2"); }
        }

        // Internal transfers out and in (Stock/ShiftsOut, ShiftOut, ShiftsIn, ShiftIn) ---------------

        private ShiftsOutDataTable tableShiftsOut;
        private ShiftOutLinesDataTable tableShiftOutLines;
        private ShiftOutUploadDataTable tableShiftOutUpload;
        private ShiftOutLinesUploadDataTable tableShiftOutLinesUpload;
        private ShiftOutByIncomeDataTable tableShiftOutByIncome;
        private ShiftOutLinesByIncomeDataTable tableShiftOutLinesByIncome;
        private ShiftsInDataTable tableShiftsIn;
        private ShiftInLinesDataTable tableShiftInLines;
        private ShiftInPartiesDataTable tableShiftInParties;
        private ShiftInDownloadDataTable tableShiftInDownload;
        private ShiftInLinesDownloadDataTable tableShiftInLinesDownload;

        private void InitShifts()
        {
            // Each field is assigned inside the Tables.Add call, so the field and the Tables entry
            // are the same instance. The add order gives the order of the transfer tables in
            // Tables.
            Tables.Add(tableShiftsOut = new ShiftsOutDataTable());
            Tables.Add(tableShiftOutLines = new ShiftOutLinesDataTable());
            Tables.Add(tableShiftOutUpload = new ShiftOutUploadDataTable());
            Tables.Add(tableShiftOutLinesUpload = new ShiftOutLinesUploadDataTable());
            Tables.Add(tableShiftOutByIncome = new ShiftOutByIncomeDataTable());
            Tables.Add(tableShiftOutLinesByIncome = new ShiftOutLinesByIncomeDataTable());
            Tables.Add(tableShiftsIn = new ShiftsInDataTable());
            Tables.Add(tableShiftInLines = new ShiftInLinesDataTable());
            Tables.Add(tableShiftInParties = new ShiftInPartiesDataTable());
            Tables.Add(tableShiftInDownload = new ShiftInDownloadDataTable());
            Tables.Add(tableShiftInLinesDownload = new ShiftInLinesDownloadDataTable());
        }

        public ShiftsOutDataTable ShiftsOut { get { return tableShiftsOut; } }

        public ShiftOutLinesDataTable ShiftOutLines { get { return tableShiftOutLines; } }

        public ShiftOutUploadDataTable ShiftOutUpload { get { return tableShiftOutUpload; } }

        public ShiftOutLinesUploadDataTable ShiftOutLinesUpload { get { return tableShiftOutLinesUpload; } }

        public ShiftOutByIncomeDataTable ShiftOutByIncome { get { return tableShiftOutByIncome; } }

        public ShiftOutLinesByIncomeDataTable ShiftOutLinesByIncome { get { return tableShiftOutLinesByIncome; } }

        public ShiftsInDataTable ShiftsIn { get { return tableShiftsIn; } }

        public ShiftInLinesDataTable ShiftInLines { get { return tableShiftInLines; } }

        public ShiftInPartiesDataTable ShiftInParties { get { return tableShiftInParties; } }

        public ShiftInDownloadDataTable ShiftInDownload { get { return tableShiftInDownload; } }

        public ShiftInLinesDownloadDataTable ShiftInLinesDownload { get { return tableShiftInLinesDownload; } }

        /// <summary>
        /// Numbers column -1, -2, … in new rows until the server's Id comes back.
        /// </summary>
        private static void Identity(DataColumn column)
        {
            // A column set up here gets -1 in its first new row, -2 in the next, and so on.
            // ShiftsTableAdapter.Output later sends that value and copies the server's Id back
            // over it.
            column.AutoIncrement = true;
            column.AutoIncrementSeed = -1;
            column.AutoIncrementStep = -1;
        }

        /// <summary>
        /// Called by Stock/ShiftIn: the sum of an incoming line follows its real quantity.
        /// </summary>
        public void Init()
        {
            // Setting Expression makes RetailSum a computed, read-only column that is recalculated
            // whenever Qntty or RetailPrice change. For example, Qntty 3 and RetailPrice 12.50
            // give 37.50. The ShiftInLines SELECT returns no RetailSum, so this expression is what
            // gives the column a value. Assigning RetailSum directly after this call throws.
            ShiftInLines.Columns["RetailSum"].Expression = "Qntty * RetailPrice";
        }

        /// <summary>
        /// Outgoing internal transfers (document type 4) to another department.
        /// </summary>
        public class ShiftsOutDataTable : TypedTable<ShiftsOutRow>
        {
            public ShiftsOutDataTable() : base("ShiftsOut")
            {
                // The provisional negative Id goes to dbo.ShiftOutDocInsert as the @Id
                // input/output parameter, and Run writes the returned Id back into the row.
                Identity(AddColumn("Id", typeof(int)));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DepartmentId", typeof(int));
                AddColumn("DepartmentName", typeof(string));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                // Lines and DocSum start at 0 in new rows. The Fill SELECT computes them from the
                // document's lines.
                AddColumn("Lines", typeof(int)).DefaultValue = 0;
                AddColumn("DocSum", typeof(decimal)).DefaultValue = 0m;
                // ParentId links the transfer to the document it was made from. ShiftOutByIncome
                // finds transfers through it, and its getter throws InvalidCastException when it
                // is DBNull.
                AddColumn("ParentId", typeof(int));
            }

            public ShiftsOutRow NewShiftsOutRow()
            {
                return (ShiftsOutRow)NewRow();
            }

            public void AddShiftsOutRow(ShiftsOutRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftsOutRow(builder);
            }
        }

        public class ShiftsOutRow : DataRow
        {
            internal ShiftsOutRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string DocNumber { get { return this["DocNumber"] as string; } set { this["DocNumber"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            /// <summary>
            /// A transfer without a department reads as DepartmentId 0, because the getter maps
            /// DBNull to 0. The setter stores whatever it is given.
            /// </summary>
            public int DepartmentId { get { return IsNull("DepartmentId") ? 0 : (int)this["DepartmentId"]; } set { this["DepartmentId"] = value; } }
            public string DepartmentName { get { return this["DepartmentName"] as string; } set { this["DepartmentName"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
            public int Lines { get { return (int)this["Lines"]; } set { this["Lines"] = value; } }
            public decimal DocSum { get { return (decimal)this["DocSum"]; } set { this["DocSum"] = value; } }
            /// <summary>
            /// Unlike DepartmentId, ParentId has no DBNull guard, so reading it on a transfer made
            /// without a parent throws.
            /// </summary>
            public int ParentId { get { return (int)this["ParentId"]; } set { this["ParentId"] = value; } }
        }

        /// <summary>
        /// Lines of an outgoing transfer: the batch and the quantity it gives away.
        /// </summary>
        public class ShiftOutLinesDataTable : TypedTable<ShiftOutLinesRow>
        {
            public ShiftOutLinesDataTable() : base("ShiftOutLines")
            {
                // The negative provisional Id is replaced in ShiftOutLinesTableAdapter.Write by
                // the value that dbo.ShiftOutLinesInsert returns as a scalar.
                Identity(AddColumn("Id", typeof(int)));
                AddColumn("DocId", typeof(int));
                AddColumn("PartyId", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerId", typeof(int));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                // Qntty and RetailSum are positive on the client, because the Fill SELECT negates
                // both stored values.
                AddColumn("Qntty", typeof(int));
                // RetailSum is stored in the row and sent to the server as it stands. This table
                // has no expression linking it to Qntty and RetailPrice.
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            public ShiftOutLinesRow NewShiftOutLinesRow()
            {
                return (ShiftOutLinesRow)NewRow();
            }

            public void AddShiftOutLinesRow(ShiftOutLinesRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftOutLinesRow(builder);
            }
        }

        public class ShiftOutLinesRow : DataRow
        {
            internal ShiftOutLinesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public int ManufacturerId { get { return (int)this["ManufacturerId"]; } set { this["ManufacturerId"] = value; } }
            public string ManufacturerName { get { return this["ManufacturerName"] as string; } set { this["ManufacturerName"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
            public decimal RetailSum { get { return (decimal)this["RetailSum"]; } set { this["RetailSum"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
        }

        /// <summary>
        /// The header of an outgoing transfer as the transfer file carries it.
        /// </summary>
        public class ShiftOutUploadDataTable : TypedTable<ShiftOutUploadRow>
        {
            public ShiftOutUploadDataTable() : base("ShiftOutUpload")
            {
                // Id, DocDate, DocNumber, DepartmentId and DepartmentName are filled for a single
                // document by ShiftOutUploadTableAdapter.
                AddColumn("Id", typeof(int));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DepartmentId", typeof(int));
                AddColumn("DepartmentName", typeof(string));
            }

            /// <summary>
            /// These column properties look the column up by name on every call. If the column were
            /// renamed, Columns[name] would return null rather than throw.
            /// </summary>
            public DataColumn IdColumn { get { return Columns["Id"]; } }

            public DataColumn DocDateColumn { get { return Columns["DocDate"]; } }

            public DataColumn DocNumberColumn { get { return Columns["DocNumber"]; } }

            public DataColumn DepartmentIdColumn { get { return Columns["DepartmentId"]; } }

            public DataColumn DepartmentNameColumn { get { return Columns["DepartmentName"]; } }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftOutUploadRow(builder);
            }
        }

        public class ShiftOutUploadRow : DataRow
        {
            internal ShiftOutUploadRow(DataRowBuilder builder) : base(builder)
            {
            }

        }

        /// <summary>
        /// The lines of an outgoing transfer as the transfer file carries them, with their batches' invoice data.
        /// </summary>
        public class ShiftOutLinesUploadDataTable : TypedTable<ShiftOutLinesUploadRow>
        {
            public ShiftOutLinesUploadDataTable() : base("ShiftOutLinesUpload")
            {
                // The invoice columns here match ShiftInLinesDownload's in name and type. This
                // table carries LineId where the download table has DocId, ReturnLineId, Note, MD
                // and MW.
                AddColumn("GoodsId", typeof(int));
                AddColumn("LineId", typeof(int));
                AddColumn("BarCode", typeof(string));
                // DocQntty and Qntty are both filled from -l.Qntty, so they start equal and
                // positive.
                AddColumn("DocQntty", typeof(int));
                AddColumn("Qntty", typeof(int));
                AddColumn("SupplierGoodsId", typeof(int));
                AddColumn("ManufacturerPrice", typeof(decimal));
                AddColumn("SupplierPrice", typeof(decimal));
                AddColumn("SupplierSumNOTAX", typeof(decimal));
                // The markups are double and NDSTax is byte. ShiftInLinesDownloadTableAdapter maps
                // these types to Float and TinyInt.
                AddColumn("ImportMarkup", typeof(double));
                AddColumn("SupplierMarkup", typeof(double));
                AddColumn("BatchNumber", typeof(string));
                AddColumn("ReadyBefore", typeof(DateTime));
                AddColumn("MadeDate", typeof(DateTime));
                AddColumn("NDSTax", typeof(byte));
                AddColumn("NDSValue", typeof(decimal));
                AddColumn("ReestrPrice", typeof(decimal));
                AddColumn("ReestrDate", typeof(DateTime));
                AddColumn("GTDNumber", typeof(string));
                AddColumn("CertificateNumber", typeof(string));
                AddColumn("CertificateDate", typeof(DateTime));
                AddColumn("CertificateOrgId", typeof(int));
                AddColumn("RetailMarkup", typeof(double));
                AddColumn("RetailPrice", typeof(decimal));
                // The Contragent columns come from the batch's input line through a LEFT OUTER
                // JOIN, so they are DBNull for a batch with no input line.
                AddColumn("ContragentId", typeof(int));
                AddColumn("ContragentDocDate", typeof(DateTime));
                AddColumn("ContragentDocNumber", typeof(string));
            }

            public DataColumn GoodsIdColumn { get { return Columns["GoodsId"]; } }

            public DataColumn LineIdColumn { get { return Columns["LineId"]; } }

            public DataColumn BarCodeColumn { get { return Columns["BarCode"]; } }

            public DataColumn DocQnttyColumn { get { return Columns["DocQntty"]; } }

            public DataColumn QnttyColumn { get { return Columns["Qntty"]; } }

            public DataColumn SupplierGoodsIdColumn { get { return Columns["SupplierGoodsId"]; } }

            public DataColumn ManufacturerPriceColumn { get { return Columns["ManufacturerPrice"]; } }

            public DataColumn SupplierPriceColumn { get { return Columns["SupplierPrice"]; } }

            public DataColumn SupplierSumNOTAXColumn { get { return Columns["SupplierSumNOTAX"]; } }

            public DataColumn ImportMarkupColumn { get { return Columns["ImportMarkup"]; } }

            public DataColumn SupplierMarkupColumn { get { return Columns["SupplierMarkup"]; } }

            public DataColumn BatchNumberColumn { get { return Columns["BatchNumber"]; } }

            public DataColumn ReadyBeforeColumn { get { return Columns["ReadyBefore"]; } }

            public DataColumn MadeDateColumn { get { return Columns["MadeDate"]; } }

            public DataColumn NDSTaxColumn { get { return Columns["NDSTax"]; } }

            public DataColumn NDSValueColumn { get { return Columns["NDSValue"]; } }

            public DataColumn ReestrPriceColumn { get { return Columns["ReestrPrice"]; } }

            public DataColumn ReestrDateColumn { get { return Columns["ReestrDate"]; } }

            public DataColumn GTDNumberColumn { get { return Columns["GTDNumber"]; } }

            public DataColumn CertificateNumberColumn { get { return Columns["CertificateNumber"]; } }

            public DataColumn CertificateDateColumn { get { return Columns["CertificateDate"]; } }

            public DataColumn CertificateOrgIdColumn { get { return Columns["CertificateOrgId"]; } }

            public DataColumn RetailMarkupColumn { get { return Columns["RetailMarkup"]; } }

            public DataColumn RetailPriceColumn { get { return Columns["RetailPrice"]; } }

            public DataColumn ContragentIdColumn { get { return Columns["ContragentId"]; } }

            public DataColumn ContragentDocDateColumn { get { return Columns["ContragentDocDate"]; } }

            public DataColumn ContragentDocNumberColumn { get { return Columns["ContragentDocNumber"]; } }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftOutLinesUploadRow(builder);
            }
        }

        public class ShiftOutLinesUploadRow : DataRow
        {
            internal ShiftOutLinesUploadRow(DataRowBuilder builder) : base(builder)
            {
            }

        }

        /// <summary>
        /// Supplier invoices to make an outgoing transfer from; RID is the transfer already made from one.
        /// </summary>
        public class ShiftOutByIncomeDataTable : TypedTable<ShiftOutByIncomeRow>
        {
            public ShiftOutByIncomeDataTable() : base("ShiftOutByIncome")
            {
                // The rows are documents of type 2, as listed by ShiftOutByIncomeTableAdapter,
                // newest first.
                AddColumn("Id", typeof(int));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("ContragentName", typeof(string));
                AddColumn("ContragentDocNumber", typeof(string));
                // RID is the lowest Id of the type 4 documents whose ParentId is this document, or
                // DBNull when there is none.
                AddColumn("RID", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftOutByIncomeRow(builder);
            }
        }

        public class ShiftOutByIncomeRow : DataRow
        {
            internal ShiftOutByIncomeRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string DocNumber { get { return this["DocNumber"] as string; } set { this["DocNumber"] = value; } }

            /// <summary>
            /// IsRIDNull tells whether an outgoing transfer already exists for the document,
            /// because RID is DBNull only when the subquery finds none.
            /// </summary>
            public bool IsRIDNull()
            {
                return IsNull("RID");
            }
        }

        /// <summary>
        /// The batches of a supplier invoice with what is left of them.
        /// </summary>
        public class ShiftOutLinesByIncomeDataTable : TypedTable<ShiftOutLinesByIncomeRow>
        {
            public ShiftOutLinesByIncomeDataTable() : base("ShiftOutLinesByIncome")
            {
                AddColumn("PartyId", typeof(int));
                AddColumn("Qntty", typeof(int));
                // RestQntty and RestSum are the batch's remaining stock, taken from CD.Parties.
                // Qntty and RetailSum are what the invoice line brought in.
                AddColumn("RestQntty", typeof(int));
                AddColumn("RetailSum", typeof(decimal));
                // RestSum is RestQntty × RetailPrice, cast to decimal(19,2) on the server. For
                // example, 4 left at 12.25 gives 49.00.
                AddColumn("RestSum", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftOutLinesByIncomeRow(builder);
            }
        }

        public class ShiftOutLinesByIncomeRow : DataRow
        {
            internal ShiftOutLinesByIncomeRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
            public int RestQntty { get { return (int)this["RestQntty"]; } set { this["RestQntty"] = value; } }
            public decimal RetailSum { get { return (decimal)this["RetailSum"]; } set { this["RetailSum"] = value; } }
            public decimal RestSum { get { return (decimal)this["RestSum"]; } set { this["RestSum"] = value; } }
        }

        /// <summary>
        /// Incoming internal transfers (document type 5) from another department.
        /// </summary>
        public class ShiftsInDataTable : TypedTable<ShiftsInRow>
        {
            public ShiftsInDataTable() : base("ShiftsIn")
            {
                // New incoming headers count down from -1 until dbo.ShiftInDocInsert returns the
                // real Id.
                Identity(AddColumn("Id", typeof(int)));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DepartmentId", typeof(int));
                AddColumn("DepartmentName", typeof(string));
                AddColumn("Note", typeof(string));
                // ContragentDocDateStr is text in dd.mm.yyyy form, produced by CONVERT style 104
                // on the server, for example 05.03.2021. It is not a DateTime.
                AddColumn("ContragentDocDateStr", typeof(string));
                AddColumn("ContragentDocNumber", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                // Lines and DocSum default to 0. The incoming Fill SELECT returns DocSum without
                // negation, since these lines are stored positive.
                AddColumn("Lines", typeof(int)).DefaultValue = 0;
                AddColumn("DocSum", typeof(decimal)).DefaultValue = 0m;
            }

            public ShiftsInRow NewShiftsInRow()
            {
                return (ShiftsInRow)NewRow();
            }

            public void AddShiftsInRow(ShiftsInRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftsInRow(builder);
            }
        }

        public class ShiftsInRow : DataRow
        {
            internal ShiftsInRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public string DocNumber { get { return this["DocNumber"] as string; } set { this["DocNumber"] = value; } }
            /// <summary>
            /// As for outgoing transfers, a DBNull DepartmentId reads as 0.
            /// </summary>
            public int DepartmentId { get { return IsNull("DepartmentId") ? 0 : (int)this["DepartmentId"]; } set { this["DepartmentId"] = value; } }
            public string DepartmentName { get { return this["DepartmentName"] as string; } set { this["DepartmentName"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public string ContragentDocDateStr { get { return this["ContragentDocDateStr"] as string; } set { this["ContragentDocDateStr"] = value; } }
            public string ContragentDocNumber { get { return this["ContragentDocNumber"] as string; } set { this["ContragentDocNumber"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
            public int Lines { get { return (int)this["Lines"]; } set { this["Lines"] = value; } }
            public decimal DocSum { get { return (decimal)this["DocSum"]; } set { this["DocSum"] = value; } }
        }

        /// <summary>
        /// Lines of an incoming transfer: the invoice line and the batch it made.
        /// </summary>
        public class ShiftInLinesDataTable : TypedTable<ShiftInLinesRow>
        {
            public ShiftInLinesDataTable() : base("ShiftInLines")
            {
                // Id here is the input line's Id (il.Id), and PartyId is the batch made from that
                // line. dbo.ShiftInLinesUpdate and dbo.ShiftInLinesDelete are keyed by the input
                // line's Id.
                AddColumn("Id", typeof(int));
                AddColumn("DocId", typeof(int));
                AddColumn("SupplierGoodsId", typeof(int));
                AddColumn("PartyId", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerId", typeof(int));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("BarCode", typeof(string));
                AddColumn("ManufacturerPrice", typeof(decimal));
                AddColumn("SupplierPrice", typeof(decimal));
                AddColumn("ImportMarkup", typeof(double));
                AddColumn("SupplierMarkup", typeof(double));
                AddColumn("BatchNumber", typeof(string));
                AddColumn("ReadyBefore", typeof(DateTime));
                AddColumn("MadeDate", typeof(DateTime));
                AddColumn("NDSTax", typeof(byte));
                AddColumn("NDSValue", typeof(decimal));
                AddColumn("ReestrPrice", typeof(decimal));
                AddColumn("ReestrDate", typeof(DateTime));
                AddColumn("GTDNumber", typeof(string));
                AddColumn("CertificateNumber", typeof(string));
                AddColumn("CertificateDate", typeof(DateTime));
                AddColumn("CertificateOrgId", typeof(int));
                AddColumn("RetailMarkup", typeof(double));
                AddColumn("ContragentId", typeof(int));
                AddColumn("ContragentDocDate", typeof(DateTime));
                AddColumn("ContragentDocNumber", typeof(string));
                // Blocked comes from the batch (p.Blocked) and goes back to dbo.ShiftInLinesUpdate
                // with the line's Qntty.
                AddColumn("Blocked", typeof(bool));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("DocQntty", typeof(int));
                AddColumn("Qntty", typeof(int));
                // RetailSum is filled by nothing in the SELECT. Stock.Init turns it into the
                // expression Qntty * RetailPrice.
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftInLinesRow(builder);
            }
        }

        public class ShiftInLinesRow : DataRow
        {
            internal ShiftInLinesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Blocked is the only typed property. The other columns are read through the indexer
            /// by name.
            /// </summary>
            public bool Blocked { get { return (bool)this["Blocked"]; } set { this["Blocked"] = value; } }
        }

        /// <summary>
        /// The batches an incoming transfer made.
        /// </summary>
        public class ShiftInPartiesDataTable : TypedTable<ShiftInPartiesRow>
        {
            public ShiftInPartiesDataTable() : base("ShiftInParties")
            {
                // Id is the batch's own Id. Only Blocked is written back, by
                // ShiftInPartiesTableAdapter, without any MD check.
                AddColumn("Id", typeof(int));
                AddColumn("Blocked", typeof(bool));
                AddColumn("RestQntty", typeof(int));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftInPartiesRow(builder);
            }
        }

        public class ShiftInPartiesRow : DataRow
        {
            internal ShiftInPartiesRow(DataRowBuilder builder) : base(builder)
            {
            }

        }

        /// <summary>
        /// The header of an incoming transfer read from a transfer file; ContragentId is its department.
        /// </summary>
        public class ShiftInDownloadDataTable : TypedTable<ShiftInDownloadRow>
        {
            public ShiftInDownloadDataTable() : base("ShiftInDownload")
            {
                // The download header starts with a negative Id. Run copies the server's Id back
                // into it after dbo.ShiftInDocInsert.
                Identity(AddColumn("Id", typeof(int)));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DocNumber", typeof(string));
                // ContragentId is sent to dbo.ShiftInDocInsert as @ShiftDepartmentId.
                AddColumn("ContragentId", typeof(int));
                AddColumn("ContragentDocDate", typeof(DateTime));
                AddColumn("ContragentDocNumber", typeof(string));
                // ParentId is sent as it stands with the header.
                AddColumn("ParentId", typeof(int));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            public ShiftInDownloadRow NewShiftInDownloadRow()
            {
                return (ShiftInDownloadRow)NewRow();
            }

            public void AddShiftInDownloadRow(ShiftInDownloadRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftInDownloadRow(builder);
            }
        }

        public class ShiftInDownloadRow : DataRow
        {
            internal ShiftInDownloadRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public string DocNumber { get { return this["DocNumber"] as string; } set { this["DocNumber"] = value; } }
            public int ContragentId { get { return (int)this["ContragentId"]; } set { this["ContragentId"] = value; } }
            public DateTime ContragentDocDate { get { return (DateTime)this["ContragentDocDate"]; } set { this["ContragentDocDate"] = value; } }
            public string ContragentDocNumber { get { return this["ContragentDocNumber"] as string; } set { this["ContragentDocNumber"] = value; } }
            public int ParentId { get { return (int)this["ParentId"]; } set { this["ParentId"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
        }

        /// <summary>
        /// A line of an incoming transfer read from a transfer file.
        /// </summary>
        public class ShiftInLinesDownloadDataTable : TypedTable<ShiftInLinesDownloadRow>
        {
            public ShiftInLinesDownloadDataTable() : base("ShiftInLinesDownload")
            {
                // DocId is sent as it stands by ShiftInLinesDownloadTableAdapter, so it must
                // already hold the saved header's Id when the line is written.
                AddColumn("DocId", typeof(int));
                AddColumn("GoodsId", typeof(int));
                AddColumn("BarCode", typeof(string));
                AddColumn("DocQntty", typeof(int));
                AddColumn("Qntty", typeof(int));
                AddColumn("SupplierGoodsId", typeof(int));
                AddColumn("ManufacturerPrice", typeof(decimal));
                AddColumn("SupplierPrice", typeof(decimal));
                AddColumn("SupplierSumNOTAX", typeof(decimal));
                AddColumn("ImportMarkup", typeof(double));
                AddColumn("SupplierMarkup", typeof(double));
                AddColumn("BatchNumber", typeof(string));
                AddColumn("ReadyBefore", typeof(DateTime));
                AddColumn("MadeDate", typeof(DateTime));
                AddColumn("NDSTax", typeof(byte));
                AddColumn("NDSValue", typeof(decimal));
                AddColumn("ReestrPrice", typeof(decimal));
                AddColumn("ReestrDate", typeof(DateTime));
                AddColumn("GTDNumber", typeof(string));
                AddColumn("CertificateNumber", typeof(string));
                AddColumn("CertificateDate", typeof(DateTime));
                AddColumn("CertificateOrgId", typeof(int));
                AddColumn("RetailMarkup", typeof(double));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("ContragentId", typeof(int));
                AddColumn("ContragentDocDate", typeof(DateTime));
                AddColumn("ContragentDocNumber", typeof(string));
                // ReturnLineId, Note, MD and MW go to dbo.ShiftInLinesInsert like every other
                // column, because the adapter turns each column into a parameter of the same name.
                AddColumn("ReturnLineId", typeof(int));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                // Adding or renaming a column here changes the parameters sent to
                // dbo.ShiftInLinesInsert. A column of a type missing from the adapter's Types map
                // makes Write throw KeyNotFoundException.
                AddColumn("MW", typeof(string));
            }

            public DataColumn GoodsIdColumn { get { return Columns["GoodsId"]; } }

            public DataColumn BarCodeColumn { get { return Columns["BarCode"]; } }

            public DataColumn DocQnttyColumn { get { return Columns["DocQntty"]; } }

            public DataColumn QnttyColumn { get { return Columns["Qntty"]; } }

            public DataColumn SupplierGoodsIdColumn { get { return Columns["SupplierGoodsId"]; } }

            public DataColumn ManufacturerPriceColumn { get { return Columns["ManufacturerPrice"]; } }

            public DataColumn SupplierPriceColumn { get { return Columns["SupplierPrice"]; } }

            public DataColumn SupplierSumNOTAXColumn { get { return Columns["SupplierSumNOTAX"]; } }

            public DataColumn ImportMarkupColumn { get { return Columns["ImportMarkup"]; } }

            public DataColumn SupplierMarkupColumn { get { return Columns["SupplierMarkup"]; } }

            public DataColumn BatchNumberColumn { get { return Columns["BatchNumber"]; } }

            public DataColumn ReadyBeforeColumn { get { return Columns["ReadyBefore"]; } }

            public DataColumn MadeDateColumn { get { return Columns["MadeDate"]; } }

            public DataColumn NDSTaxColumn { get { return Columns["NDSTax"]; } }

            public DataColumn NDSValueColumn { get { return Columns["NDSValue"]; } }

            public DataColumn ReestrPriceColumn { get { return Columns["ReestrPrice"]; } }

            public DataColumn ReestrDateColumn { get { return Columns["ReestrDate"]; } }

            public DataColumn GTDNumberColumn { get { return Columns["GTDNumber"]; } }

            public DataColumn CertificateNumberColumn { get { return Columns["CertificateNumber"]; } }

            public DataColumn CertificateDateColumn { get { return Columns["CertificateDate"]; } }

            public DataColumn CertificateOrgIdColumn { get { return Columns["CertificateOrgId"]; } }

            public DataColumn RetailMarkupColumn { get { return Columns["RetailMarkup"]; } }

            public DataColumn RetailPriceColumn { get { return Columns["RetailPrice"]; } }

            public DataColumn ContragentIdColumn { get { return Columns["ContragentId"]; } }

            public DataColumn ContragentDocDateColumn { get { return Columns["ContragentDocDate"]; } }

            public DataColumn ContragentDocNumberColumn { get { return Columns["ContragentDocNumber"]; } }

            /// <summary>
            /// As with the upload table, each column property looks up Columns by name on every
            /// call.
            /// </summary>
            public DataColumn ReturnLineIdColumn { get { return Columns["ReturnLineId"]; } }

            public ShiftInLinesDownloadRow NewShiftInLinesDownloadRow()
            {
                return (ShiftInLinesDownloadRow)NewRow();
            }

            public void AddShiftInLinesDownloadRow(ShiftInLinesDownloadRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShiftInLinesDownloadRow(builder);
            }
        }

        public class ShiftInLinesDownloadRow : DataRow
        {
            internal ShiftInLinesDownloadRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The typed properties cover only part of the columns. The rest are set through the
            /// indexer, and all of them are read by Write through row.Table.Columns.
            /// </summary>
            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } set { this["GoodsId"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
            public int DocQntty { get { return (int)this["DocQntty"]; } set { this["DocQntty"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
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
            // Lines counts only the lines that have a CA.RepriceWriteoffLines row. DocSum is minus
            // the sum of their RetailSum, or 0 when there are none. For example, stored sums of
            // -120.00 and -30.50 give DocSum 150.50. Headers come back by DocDate and then Id.
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocNumber, d.DocDate, d.Note, d.MD, d.MW,
    (SELECT COUNT(*) FROM CA.RepriceWriteoffLines AS r INNER JOIN CA.GoodsDocLines AS l ON l.Id = r.LineId WHERE l.DocId = d.Id) AS Lines,
    -ISNULL((SELECT SUM(l.RetailSum) FROM CA.RepriceWriteoffLines AS r INNER JOIN CA.GoodsDocLines AS l ON l.Id = r.LineId WHERE l.DocId = d.Id), 0) AS DocSum
FROM CA.Documents AS d
WHERE d.DocTypeId = @DocTypeId
ORDER BY d.DocDate, d.Id", CommandType.Text, Parameter("@DocTypeId", SqlDbType.Int, docTypeId)));
        }

        protected int Update(params DataRow[] rows)
        {
            // The rows go to the base Update together with the three command builders. Each
            // builder makes one SqlCommand for one row.
            return Update(rows, Insert, Change, Delete);
        }

        private SqlCommand Insert(DataRow row)
        {
            // @Id, @DocNumber and @MD are pure outputs, so the header's provisional Id, number and
            // MD are not sent.
            SqlParameter id = Parameter("@Id", SqlDbType.Int, null), number = Parameter("@DocNumber", SqlDbType.VarChar, null), md = Parameter("@MD", SqlDbType.DateTime, null);
            id.Direction = number.Direction = md.Direction = ParameterDirection.Output;
            // SqlClient needs a Size on a variable-length output parameter. Without it, the
            // command fails before the procedure runs, so the returned number is limited to 20
            // characters.
            number.Size = 20;
            // Only DocDate, Note and MW are sent from the row. The procedure supplies the rest.
            return Command("dbo.StockDocInsert", CommandType.StoredProcedure,
                Parameter("@DocTypeId", SqlDbType.Int, docTypeId),
                Parameter("@DocDate", SqlDbType.DateTime, row["DocDate"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, row["MW"]),
                id, number, md);
        }

        private SqlCommand Change(DataRow row)
        {
            // The new MD is the client's DateTime.Now, which the UPDATE writes and which the
            // InputOutput parameter carries back.
            SqlParameter md = Parameter("@MD", SqlDbType.DateTime, DateTime.Now);
            md.Direction = ParameterDirection.InputOutput;
            // The WHERE clause matches only when the stored MD still equals the one read. If it
            // differs, the UPDATE changes no row. MW is sent as FirstForm.Login rather than the
            // row's own MW. DocNumber is not updatable here.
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
            // The Id and MD are taken from the Original version, because a Deleted row's current
            // values cannot be read and would throw DeletedRowInaccessibleException.
            return Command("dbo.StockDocDelete", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
        }
    }

    public partial class WriteOffsTableAdapter : StockDocsTableAdapter
    {
        /// <summary>
        /// Document type 9 is passed to the base adapter for both reading and inserting write-off
        /// headers.
        /// </summary>
        public WriteOffsTableAdapter() : base(9)
        {
        }

        public int Fill(Stock.WriteOffsDataTable dataTable)
        {
            return Fill((DataTable)dataTable);
        }

        public int Update(Stock.WriteOffsRow row)
        {
            // A single row is wrapped in an array and goes through the same Insert, Change and
            // Delete builders as a whole table.
            return Update(new DataRow[] { row });
        }

        public int Update(Stock.WriteOffsDataTable dataTable)
        {
            // Select with these three states returns the added, modified and deleted rows, deleted
            // ones included. Unchanged rows are left out.
            return Update(dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted));
        }
    }

    public partial class RepricesTableAdapter : StockDocsTableAdapter
    {
        /// <summary>
        /// Document type 10 is used for repricing headers.
        /// </summary>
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
        /// <summary>
        /// Quantities and sums are negated here so lines read as positive. Write-off lines have no
        /// r.NewPartyId, so the LEFT OUTER JOIN on np returns NULL in the New columns for them.
        /// RepriceLinesTableAdapter.Fill edits two fragments of this text by string replacement, so
        /// "l.PartyId, g.FullName" and "p.BarCode, p.RetailPrice" must keep their exact spelling.
        /// </summary>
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
        /// <summary>
        /// reprice decides whether NewRetailPrice is read from the row at all.
        /// </summary>
        private readonly bool reprice;

        protected StockDocLinesTableAdapter(string partyColumn, bool reprice)
        {
            this.partyColumn = partyColumn;
            this.reprice = reprice;
        }

        protected int Update(DataTable table)
        {
            // Added, modified and deleted rows of the table are written, and unchanged ones are
            // skipped.
            return Update(table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted), Insert, Change, Delete);
        }

        private object NewPrice(DataRow row)
        {
            // Write-off lines have no NewRetailPrice column, and reading one would throw
            // ArgumentException, so for them null is passed as the parameter value instead.
            return reprice ? row["NewRetailPrice"] : null;
        }

        private SqlCommand Insert(DataRow row)
        {
            // @Id and @MD are pure outputs, so the line's Id and MD are not sent when inserting.
            SqlParameter id = Parameter("@Id", SqlDbType.Int, null), md = Parameter("@MD", SqlDbType.DateTime, null);
            id.Direction = md.Direction = ParameterDirection.Output;
            // DocId and the batch are sent only on insert. Change does not pass them, so an
            // existing line cannot move to another document or batch.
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
            // @MD is a pure output carrying the line's new MD back. The stored MD is checked
            // through @Original_MD.
            SqlParameter md = Parameter("@MD", SqlDbType.DateTime, null);
            md.Direction = ParameterDirection.Output;
            // Qntty is sent positive, as the client holds it, and MW is FirstForm.Login rather
            // than the row's MW.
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
            // As with the headers, the Original Id and MD are used, because a Deleted row has no
            // current version.
            return Command("dbo.RepriceWriteoffLineDelete", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
        }
    }

    public partial class WriteOffLinesTableAdapter : StockDocLinesTableAdapter
    {
        /// <summary>
        /// Write-off lines send their batch from PartyId and no new price.
        /// </summary>
        public WriteOffLinesTableAdapter() : base("PartyId", false)
        {
        }

        public int Fill(Stock.WriteOffLinesDataTable dataTable, int docId)
        {
            // LinesSql is used unchanged, so its PartyId, BarCode and RetailPrice names match
            // WriteOffLinesDataTable.
            return Fill(dataTable, Command(LinesSql, CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }

        public int Update(Stock.WriteOffLinesDataTable dataTable)
        {
            return Update((DataTable)dataTable);
        }

        public int Update(Stock dataSet)
        {
            // Update(Stock) writes only the WriteOffLines table of the DataSet.
            return Update(dataSet.WriteOffLines);
        }
    }

    public partial class RepriceLinesTableAdapter : StockDocLinesTableAdapter
    {
        /// <summary>
        /// Repricing lines send their batch from OldPartyId, with NewRetailPrice as the new price.
        /// </summary>
        public RepriceLinesTableAdapter() : base("OldPartyId", true)
        {
        }

        public int Fill(Stock.RepriceLinesDataTable dataTable, int docId)
        {
            // The two Replace calls rename columns for repricing. For example, "l.PartyId,
            // g.FullName" becomes "l.PartyId AS OldPartyId, g.FullName", so the result has
            // OldPartyId, OldBarCode and OldRetailPrice to match RepriceLinesDataTable. If a
            // fragment is not found, Replace returns the text unchanged and the columns keep their
            // plain names.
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
            // Update(Stock) writes only the RepriceLines table.
            return Update(dataSet.RepriceLines);
        }
    }

    public partial class DisgatheredGoodsTableAdapter : TableAdapter
    {
        private SqlCommand SelectCommand(int goodsId)
        {
            // There is one row per goods g. Because both joins are LEFT OUTER, a goods without
            // ChildId still gives one row with NULL Id and FullName, while an unknown @GoodsId
            // gives no row. c.RetailPack is selected twice, once under each name.
            return Command(@"SELECT c.Id, c.RetailPack, c.RetailPack AS RetailPackChild, cd.FullName
FROM CA.Goods AS g LEFT OUTER JOIN CA.Goods AS c ON c.Id = g.ChildId
    LEFT OUTER JOIN dbo.vwGoodsDetailed AS cd ON cd.Id = c.Id
WHERE g.Id = @GoodsId", CommandType.Text, Parameter("@GoodsId", SqlDbType.Int, goodsId));
        }

        public int Fill(Stock.DisgatheredGoodsDataTable dataTable, int goodsId)
        {
            // Fill loads into the caller's table. GetData below makes a new table instead.
            return Fill(dataTable, SelectCommand(goodsId));
        }

        public Stock.DisgatheredGoodsDataTable GetData(int goodsId)
        {
            // The returned table belongs to no Stock DataSet.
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
            // l0 is the document's line with negative Qntty, the source batch s, and Qntty0 is its
            // negation. p1 is the lowest-Id batch the document made and p2 a batch with a higher
            // Id, each with its line l1 or l2 through LEFT OUTER JOIN, so a missing second batch
            // gives NULL position 2 columns. The DocTypeId = 12 filter makes an Id of another type
            // return no row.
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
            // Fill loads the document with this Id into the caller's table. GetData makes a new
            // table for it.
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
            // Only an Added row is written. A modified or deleted row returns 0 and keeps its
            // state.
            if (row.RowState != DataRowState.Added)
                return 0;
            int? id = null;
            // The typed getters turn empty prices and quantities into 0, which is what the
            // procedure receives. The id variable starts as null, so @NewId is sent as null.
            new StockQueries().DisgatherGoodsInsert(row.PartyId, row.GoodsId, row.RetailPrice1, row.Qntty1, row.RetailPrice2, row.Qntty2, row.Note, row.MW, ref id);
            // id.Value throws InvalidOperationException if the procedure gave back no Id. The row
            // then keeps its Added state.
            row.Id = id.Value;
            // AcceptChanges after setting Id makes the new Id the row's original value, so the row
            // is Unchanged and later Update calls skip it.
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
            // InputOutput sends newId in and brings the procedure's value back through the same
            // parameter.
            SqlParameter id = Parameter("@NewId", SqlDbType.Int, newId);
            id.Direction = ParameterDirection.InputOutput;
            // result is whatever Execute returns for the procedure call. The caller in
            // DisgatherTableAdapter ignores it.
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
            // A DBNull output becomes null, and any other value is unboxed to int?.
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
            // This gives one row for each document of type 12 and for each of its lines with
            // negative Qntty, joined to that line's batch and goods, by DocDate and then Id.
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

    /// <summary>
    /// The writes of the transfer adapters: each changed row goes through its own command by its
    /// RowState and is accepted once written, as a generated adapter's Update does.
    /// </summary>
    public abstract class ShiftsTableAdapter : TableAdapter
    {
        /// <summary>
        /// Write runs one row's command, chosen by its RowState. UpdateRows calls it only for
        /// Added, Modified or Deleted rows.
        /// </summary>
        protected abstract void Write(DataRow row);

        protected int UpdateRows(params DataRow[] rows)
        {
            // The count is the number of rows passed to Write, not rows affected on the server.
            int count = 0;
            foreach (DataRow row in rows)
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified || row.RowState == DataRowState.Deleted)
                {
                    Write(row);
                    // Each row is accepted right after its own write. Added and modified rows
                    // become Unchanged, and deleted rows leave the table. If a Write throws, the
                    // rows before it stay accepted, while that row and the ones after it keep
                    // their changes.
                    row.AcceptChanges();
                    count++;
                }
            return count;
        }

        protected int UpdateTable(System.Data.DataTable table)
        {
            // Select with these states returns the added, modified and deleted rows of the table.
            return UpdateRows(table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted));
        }

        /// <summary>
        /// A parameter with the row's value of column; the original value of a deleted row.
        /// </summary>
        protected static SqlParameter Value(string name, SqlDbType type, DataRow row, string column)
        {
            // A Deleted row's current values cannot be read, so its Original version is sent.
            // Other rows send their current value.
            return Parameter(name, type, row.RowState == DataRowState.Deleted ? row[column, DataRowVersion.Original] : row[column]);
        }

        /// <summary>
        /// An output parameter that sends the row's value of column and brings the server's value
        /// back into it.
        /// </summary>
        protected static SqlParameter Output(string name, SqlDbType type, DataRow row, string column)
        {
            // The value sent is the row's current value (or Original, for a deleted row), so a new
            // header's provisional negative Id goes in with the call.
            SqlParameter parameter = Value(name, type, row, column);
            parameter.Direction = ParameterDirection.InputOutput;
            // Run uses SourceColumn to know which column receives the returned value.
            parameter.SourceColumn = column;
            // A variable-length output parameter needs a Size for SqlClient to accept it. VarChar
            // outputs are given 20, which limits a returned DocNumber to 20 characters.
            if (type == SqlDbType.VarChar)
                parameter.Size = 20;
            return parameter;
        }

        protected void Run(DataRow row, SqlCommand command)
        {
            // The outputs are copied only after Execute returns without throwing.
            Execute(command);
            foreach (SqlParameter parameter in command.Parameters)
                if (parameter.Direction == ParameterDirection.InputOutput)
                    row[parameter.SourceColumn] = parameter.Value;
        }

        /// <summary>
        /// Changes a transfer's department and note, if nobody has changed it since it was read.
        /// </summary>
        protected void UpdateDocument(DataRow row)
        {
            // UpdateDocument is shared by outgoing and incoming headers for Modified rows. DocDate
            // and DocNumber are not sent. @Original_MD comes from the Original version for the
            // procedure's check, MW is FirstForm.Login, and the new MD from the server is copied
            // back into the row by Run.
            Run(row, Command("dbo.ShiftDocUpdate", CommandType.StoredProcedure,
                Value("@Original_Id", SqlDbType.Int, row, "Id"),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]),
                Value("@ShiftDepartmentId", SqlDbType.Int, row, "DepartmentId"),
                Value("@Note", SqlDbType.VarChar, row, "Note"),
                Parameter("@MW", SqlDbType.VarChar, FirstForm.Login),
                Output("@MD", SqlDbType.DateTime, row, "MD")));
        }
    }

    public partial class ShiftsOutTableAdapter : ShiftsTableAdapter
    {
        public int Fill(Stock.ShiftsOutDataTable dataTable)
        {
            // DepartmentName takes ShortName when it is set and otherwise Name. Lines counts every
            // line of the document. DocSum negates the stored sum and turns a document without
            // lines into 0: stored sums of -40.00 and -15.00 give 55.00.
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocNumber, d.DocDate, d.ShiftDepartmentId AS DepartmentId, ISNULL(dep.ShortName, dep.Name) AS DepartmentName,
    d.Note, d.MD, d.MW, d.ParentId, (SELECT COUNT(*) FROM CA.GoodsDocLines l WHERE l.DocId = d.Id) AS Lines,
    ISNULL((SELECT -SUM(l.RetailSum) FROM CA.GoodsDocLines l WHERE l.DocId = d.Id), 0) AS DocSum
FROM CA.Documents d LEFT OUTER JOIN CO.Departments dep ON dep.Id = d.ShiftDepartmentId
WHERE d.DocTypeId = 4
ORDER BY d.DocDate, d.Id", CommandType.Text));
        }

        public int Update(Stock.ShiftsOutDataTable dataTable)
        {
            // The table's added, modified and deleted rows go through Write one by one.
            return UpdateTable(dataTable);
        }

        public int Update(Stock.ShiftsOutRow row)
        {
            return UpdateRows(row);
        }

        protected override void Write(DataRow row)
        {
            // UpdateRows passes only three states, so the final else branch handles Deleted rows.
            // The insert sends Id, DocNumber and MD as input/output parameters and receives the
            // server's values back into the row.
            if (row.RowState == DataRowState.Added)
                Run(row, Command("dbo.ShiftOutDocInsert", CommandType.StoredProcedure,
                    Output("@Id", SqlDbType.Int, row, "Id"),
                    Value("@DocDate", SqlDbType.DateTime, row, "DocDate"),
                    Output("@DocNumber", SqlDbType.VarChar, row, "DocNumber"),
                    Value("@ShiftDepartmentId", SqlDbType.Int, row, "DepartmentId"),
                    Value("@ParentId", SqlDbType.Int, row, "ParentId"),
                    Value("@Note", SqlDbType.VarChar, row, "Note"),
                    Output("@MD", SqlDbType.DateTime, row, "MD"),
                    Value("@MW", SqlDbType.VarChar, row, "MW")));
            else if (row.RowState == DataRowState.Modified)
                UpdateDocument(row);
            else
                Execute(Command("dbo.ShiftOutDocDelete", CommandType.StoredProcedure,
                    Value("@Original_Id", SqlDbType.Int, row, "Id"),
                    Value("@Original_MD", SqlDbType.DateTime, row, "MD")));
        }
    }

    public partial class ShiftOutLinesTableAdapter : ShiftsTableAdapter
    {
        public int Fill(Stock.ShiftOutLinesDataTable dataTable, int docId)
        {
            // Qntty and RetailSum are negated so outgoing lines read as positive. The batch's
            // RetailPrice comes from CD.Parties.
            return Fill(dataTable, Command(@"SELECT l.Id, l.DocId, l.PartyId, g.FullName AS Name, gs.ManufacturerId, g.ManufacturerName, p.RetailPrice,
    -l.Qntty AS Qntty, -l.RetailSum AS RetailSum, l.Note, l.MD, l.MW
FROM CA.GoodsDocLines l INNER JOIN CD.Parties p ON p.Id = l.PartyId
    INNER JOIN CA.Goods gs ON gs.Id = p.GoodsId INNER JOIN dbo.vwGoodsDetailed g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId
ORDER BY l.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }

        public int Update(Stock.ShiftOutLinesDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }

        public int Update(Stock dataSet)
        {
            // Update(Stock) writes only the ShiftOutLines table.
            return UpdateTable(dataSet.ShiftOutLines);
        }

        public int Update(Stock.ShiftOutLinesRow row)
        {
            return UpdateRows(row);
        }

        protected override void Write(DataRow row)
        {
            // On insert, the Scalar result becomes the line's Id, replacing the negative one.
            // Update sends no MD, so a changed line is written without comparing it with the
            // stored version, and MW is the row's own value. The delete sends the original Id
            // only.
            if (row.RowState == DataRowState.Added)
                row["Id"] = Scalar(Command("dbo.ShiftOutLinesInsert", CommandType.StoredProcedure,
                    Value("@DocId", SqlDbType.Int, row, "DocId"),
                    Value("@PartyId", SqlDbType.Int, row, "PartyId"),
                    Value("@Qntty", SqlDbType.Int, row, "Qntty"),
                    Value("@RetailSum", SqlDbType.Decimal, row, "RetailSum"),
                    Value("@MD", SqlDbType.DateTime, row, "MD"),
                    Value("@MW", SqlDbType.VarChar, row, "MW"),
                    Value("@Note", SqlDbType.VarChar, row, "Note")));
            else if (row.RowState == DataRowState.Modified)
                Execute(Command("dbo.ShiftOutLinesUpdate", CommandType.StoredProcedure,
                    Value("@Original_Id", SqlDbType.Int, row, "Id"),
                    Value("@Qntty", SqlDbType.Int, row, "Qntty"),
                    Value("@RetailSum", SqlDbType.Decimal, row, "RetailSum"),
                    Value("@Note", SqlDbType.VarChar, row, "Note"),
                    Value("@MW", SqlDbType.VarChar, row, "MW")));
            else
                Execute(Command("dbo.ShiftOutLinesDelete", CommandType.StoredProcedure,
                    Value("@Original_Id", SqlDbType.Int, row, "Id")));
        }
    }

    public partial class ShiftOutUploadTableAdapter : TableAdapter
    {
        public int Fill(Stock.ShiftOutUploadDataTable dataTable, int id)
        {
            // The header is read by Id, with DepartmentName falling back from ShortName to Name.
            // The query does not filter by document type.
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocDate, d.DocNumber, d.ShiftDepartmentId AS DepartmentId, ISNULL(dep.ShortName, dep.Name) AS DepartmentName
FROM CA.Documents d LEFT OUTER JOIN CO.Departments dep ON dep.Id = d.ShiftDepartmentId
WHERE d.Id = @Id", CommandType.Text, Parameter("@Id", SqlDbType.Int, id)));
        }
    }

    public partial class ShiftOutLinesUploadTableAdapter : TableAdapter
    {
        public int Fill(Stock.ShiftOutLinesUploadDataTable dataTable, int id)
        {
            // There is one row per line of the document. DocQntty and Qntty both start as the
            // negated stored quantity. The invoice data comes through the batch's InputLineId with
            // a LEFT OUTER JOIN, so a batch with no input line brings NULL in those columns.
            return Fill(dataTable, Command(@"SELECT p.GoodsId, l.Id AS LineId, p.BarCode, -l.Qntty AS DocQntty, -l.Qntty AS Qntty, il.SupplierGoodsId,
    il.ManufacturerPrice, il.SupplierPrice, il.SupplierSumNOTAX, il.ImportMarkup, il.SupplierMarkup, il.BatchNumber, il.ReadyBefore,
    il.MadeDate, il.NDSTax, il.NDSValue, il.ReestrPrice, il.ReestrDate, il.GTDNumber, il.CertificateNumber, il.CertificateDate,
    il.CertificateOrgId, il.RetailMarkup, p.RetailPrice, il.ContragentId, il.ContragentDocDate, il.ContragentDocNumber
FROM CA.GoodsDocLines l INNER JOIN CD.Parties p ON p.Id = l.PartyId LEFT OUTER JOIN CD.InputLines il ON il.Id = p.InputLineId
WHERE l.DocId = @Id
ORDER BY l.Id", CommandType.Text, Parameter("@Id", SqlDbType.Int, id)));
        }
    }

    public partial class ShiftOutByIncomeTableAdapter : TableAdapter
    {
        public int Fill(Stock.ShiftOutByIncomeDataTable dataTable)
        {
            // The documents of type 2 are listed newest first. RID is the lowest Id of a type 4
            // document made from each of them, or NULL when there is none.
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocNumber, d.DocDate, c.Name AS ContragentName, d.ContragentDocNumber,
    (SELECT MIN(s.Id) FROM CA.Documents s WHERE s.ParentId = d.Id AND s.DocTypeId = 4) AS RID
FROM CA.Documents d LEFT OUTER JOIN CA.Contragents c ON c.Id = d.ContragentId
WHERE d.DocTypeId = 2
ORDER BY d.DocDate DESC, d.Id DESC", CommandType.Text));
        }
    }

    public partial class ShiftOutLinesByIncomeTableAdapter : TableAdapter
    {
        public int Fill(Stock.ShiftOutLinesByIncomeDataTable dataTable, int incomeDocId)
        {
            // There is one row per line of dbo.vwInputLines for the given document, in line order.
            // RestSum is worked out on the server from the batch's remaining quantity and price.
            return Fill(dataTable, Command(@"SELECT v.PartyId, v.Qntty, p.RestQntty, v.RetailSum, CAST(p.RestQntty * p.RetailPrice AS decimal(19,2)) AS RestSum
FROM dbo.vwInputLines v INNER JOIN CD.Parties p ON p.Id = v.PartyId
WHERE v.DocId = @IncomeDocId
ORDER BY v.Id", CommandType.Text, Parameter("@IncomeDocId", SqlDbType.Int, incomeDocId)));
        }
    }

    public partial class ShiftsInTableAdapter : ShiftsTableAdapter
    {
        public int Fill(Stock.ShiftsInDataTable dataTable)
        {
            // Unlike the outgoing list, DocSum is the plain sum of the lines, with 0 when there
            // are none. ContragentDocDate is returned only as dd.mm.yyyy text.
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocDate, d.DocNumber, d.ShiftDepartmentId AS DepartmentId, ISNULL(dep.ShortName, dep.Name) AS DepartmentName,
    d.Note, CONVERT(varchar(10), d.ContragentDocDate, 104) AS ContragentDocDateStr, d.ContragentDocNumber, d.MD, d.MW,
    (SELECT COUNT(*) FROM CA.GoodsDocLines l WHERE l.DocId = d.Id) AS Lines,
    ISNULL((SELECT SUM(l.RetailSum) FROM CA.GoodsDocLines l WHERE l.DocId = d.Id), 0) AS DocSum
FROM CA.Documents d LEFT OUTER JOIN CO.Departments dep ON dep.Id = d.ShiftDepartmentId
WHERE d.DocTypeId = 5
ORDER BY d.DocDate, d.Id", CommandType.Text));
        }

        public int Update(Stock.ShiftsInDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }

        public int Update(Stock.ShiftsInRow row)
        {
            return UpdateRows(row);
        }

        protected override void Write(DataRow row)
        {
            // Incoming headers use the same three-way choice as outgoing ones. The insert sends no
            // ParentId, and modified rows go through the shared UpdateDocument.
            if (row.RowState == DataRowState.Added)
                Run(row, Command("dbo.ShiftInDocInsert", CommandType.StoredProcedure,
                    Output("@Id", SqlDbType.Int, row, "Id"),
                    Value("@DocDate", SqlDbType.DateTime, row, "DocDate"),
                    Output("@DocNumber", SqlDbType.VarChar, row, "DocNumber"),
                    Value("@ShiftDepartmentId", SqlDbType.Int, row, "DepartmentId"),
                    Value("@Note", SqlDbType.VarChar, row, "Note"),
                    Output("@MD", SqlDbType.DateTime, row, "MD"),
                    Value("@MW", SqlDbType.VarChar, row, "MW")));
            else if (row.RowState == DataRowState.Modified)
                UpdateDocument(row);
            else
                Execute(Command("dbo.ShiftInDocDelete", CommandType.StoredProcedure,
                    Value("@Original_Id", SqlDbType.Int, row, "Id"),
                    Value("@Original_MD", SqlDbType.DateTime, row, "MD")));
        }
    }

    public partial class ShiftInLinesTableAdapter : ShiftsTableAdapter
    {
        public int Fill(Stock.ShiftInLinesDataTable dataTable, int docId)
        {
            // The rows are driven by CD.InputLines, joined to the batch made from each line
            // through p.InputLineId. Id is the input line's Id, and RetailSum is not selected, as
            // Stock.Init computes it.
            return Fill(dataTable, Command(@"SELECT il.Id, il.DocId, il.SupplierGoodsId, p.Id AS PartyId, g.FullName AS Name, gs.ManufacturerId, g.ManufacturerName,
    p.BarCode, il.ManufacturerPrice, il.SupplierPrice, il.ImportMarkup, il.SupplierMarkup, il.BatchNumber, il.ReadyBefore, il.MadeDate,
    il.NDSTax, il.NDSValue, il.ReestrPrice, il.ReestrDate, il.GTDNumber, il.CertificateNumber, il.CertificateDate, il.CertificateOrgId,
    il.RetailMarkup, il.ContragentId, il.ContragentDocDate, il.ContragentDocNumber, p.Blocked, p.RetailPrice, il.DocQntty, il.Qntty,
    il.Note, il.MD, il.MW
FROM CD.InputLines il INNER JOIN CD.Parties p ON p.InputLineId = il.Id
    INNER JOIN CA.Goods gs ON gs.Id = il.GoodsId INNER JOIN dbo.vwGoodsDetailed g ON g.Id = il.GoodsId
WHERE il.DocId = @DocId
ORDER BY il.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }

        public int Update(Stock.ShiftInLinesDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }

        protected override void Write(DataRow row)
        {
            // Only the Modified and Deleted branches run a command. An Added row goes through
            // Write without any call and is still accepted and counted by UpdateRows. The update
            // sends Qntty and Blocked with MW as FirstForm.Login.
            if (row.RowState == DataRowState.Modified)
                Execute(Command("dbo.ShiftInLinesUpdate", CommandType.StoredProcedure,
                    Value("@Original_Id", SqlDbType.Int, row, "Id"),
                    Value("@Qntty", SqlDbType.Int, row, "Qntty"),
                    Value("@Blocked", SqlDbType.Bit, row, "Blocked"),
                    Parameter("@MW", SqlDbType.VarChar, FirstForm.Login)));
            else if (row.RowState == DataRowState.Deleted)
                Execute(Command("dbo.ShiftInLinesDelete", CommandType.StoredProcedure,
                    Value("@Original_Id", SqlDbType.Int, row, "Id")));
        }
    }

    public partial class ShiftInPartiesTableAdapter : ShiftsTableAdapter
    {
        public int Fill(Stock.ShiftInPartiesDataTable dataTable, int docId)
        {
            // The query returns the batches made by the document, in Id order.
            return Fill(dataTable, Command("SELECT p.Id, p.Blocked, p.RestQntty, p.MD, p.MW FROM CD.Parties p WHERE p.DocId = @DocId ORDER BY p.Id",
                CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }

        public int Update(Stock.ShiftInPartiesDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }

        protected override void Write(DataRow row)
        {
            // Only Modified rows are written. The UPDATE sets MD to the server's GETDATE() and
            // keys on the Id alone, without checking MD.
            if (row.RowState == DataRowState.Modified)
                Execute(Command("UPDATE CD.Parties SET Blocked = @Blocked, MD = GETDATE(), MW = @MW WHERE Id = @Original_Id", CommandType.Text,
                    Value("@Blocked", SqlDbType.Bit, row, "Blocked"),
                    Parameter("@MW", SqlDbType.VarChar, FirstForm.Login),
                    Value("@Original_Id", SqlDbType.Int, row, "Id")));
        }
    }

    public partial class ShiftInDownloadTableAdapter : ShiftsTableAdapter
    {
        public int Update(Stock.ShiftInDownloadRow row)
        {
            // A single row is passed through UpdateRows, which skips it unless it is Added,
            // Modified or Deleted.
            return UpdateRows(row);
        }

        protected override void Write(DataRow row)
        {
            // Write sends the insert whatever the row's state. ContragentId is the department sent
            // as @ShiftDepartmentId, and Id, DocNumber and MD are copied back from the server by
            // Run.
            Run(row, Command("dbo.ShiftInDocInsert", CommandType.StoredProcedure,
                Output("@Id", SqlDbType.Int, row, "Id"),
                Value("@DocDate", SqlDbType.DateTime, row, "DocDate"),
                Output("@DocNumber", SqlDbType.VarChar, row, "DocNumber"),
                Value("@ShiftDepartmentId", SqlDbType.Int, row, "ContragentId"),
                Value("@ContragentDocDate", SqlDbType.DateTime, row, "ContragentDocDate"),
                Value("@ContragentDocNumber", SqlDbType.VarChar, row, "ContragentDocNumber"),
                Value("@ParentId", SqlDbType.Int, row, "ParentId"),
                Value("@Note", SqlDbType.VarChar, row, "Note"),
                Output("@MD", SqlDbType.DateTime, row, "MD"),
                Value("@MW", SqlDbType.VarChar, row, "MW")));
        }
    }

    public partial class ShiftInLinesDownloadTableAdapter : ShiftsTableAdapter
    {
        public int Update(Stock.ShiftInLinesDownloadRow row)
        {
            return UpdateRows(row);
        }

        protected override void Write(DataRow row)
        {
            // The command starts with no parameters, and every column of the row's table is added
            // as one.
            SqlCommand command = Command("dbo.ShiftInLinesInsert", CommandType.StoredProcedure);
            foreach (DataColumn column in row.Table.Columns)
                command.Parameters.Add(Parameter("@" + column.ColumnName, Types[Type.GetTypeCode(column.DataType)], row[column]));
            // Nothing is read back, so the inserted line gets no Id or MD on the client.
            Execute(command);
        }

        /// <summary>
        /// This map covers the six TypeCodes used by ShiftInLinesDownload's columns: Int32, String,
        /// DateTime, Decimal, Double and Byte.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<TypeCode, SqlDbType> Types = new System.Collections.Generic.Dictionary<TypeCode, SqlDbType>
        {
            { TypeCode.Int32, SqlDbType.Int }, { TypeCode.String, SqlDbType.VarChar }, { TypeCode.DateTime, SqlDbType.DateTime },
            { TypeCode.Decimal, SqlDbType.Decimal }, { TypeCode.Double, SqlDbType.Float }, { TypeCode.Byte, SqlDbType.TinyInt }
        };
    }

    public partial class StockQueries : TableAdapter
    {
        /// <summary>
        /// The supplier's invoice number of the invoice an outgoing transfer was made from; DBNull
        /// for a transfer made by hand.
        /// </summary>
        public object ContragentDocNumberFromId(int id)
        {
            // The outer SELECT always yields one row, so when the transfer has no parent, or the
            // Id is unknown, the value is NULL rather than an empty result. The inner query finds
            // the parent through d.ParentId and returns that document's ContragentDocNumber.
            return Scalar(Command(@"SELECT (SELECT p.ContragentDocNumber FROM CA.Documents d INNER JOIN CA.Documents p ON p.Id = d.ParentId WHERE d.Id = @Id)",
                CommandType.Text, Parameter("@Id", SqlDbType.Int, id)));
        }
    }
}
