/*
 * Holds the cash desk's data in memory as a DataSet of eleven typed tables, and moves it to and
 * from SQL Server through one table adapter per table plus a query adapter. Most adapters run SQL
 * text or a stored procedure and load the result into their table. The shift adapters open and
 * close register shifts, and the document adapters write a customer return and delete receipts or
 * returns whose rows were marked deleted in their table. The queries treat receipt line quantities
 * and sums as negative: they negate them for display and reckon what is left to return as the sold
 * amount less every return line that points at the sold line. Return lines are written one row at
 * a time, and the server's Id and MD are copied back before the row's changes are accepted, so a
 * later update or delete sends those values as the original ones.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Sales": the cash desk.
    /// </summary>
    public partial class Sales : DataSet
    {
        /// <summary>
        /// One field per table, each set once in the constructor; the read-only properties below
        /// return these same instances, which are also the ones held in Tables.
        /// </summary>
        private CashRegisterOpenDataTable tableCashRegisterOpen;
        private CashRegisterCloseDataTable tableCashRegisterClose;
        private GoodsSearchDataTable tableGoodsSearch;
        private CashRegisterLinesDataTable tableCashRegisterLines;
        private NewCashRegisterDocDataTable tableNewCashRegisterDoc;
        private NewCustomerReturnDocDataTable tableNewCustomerReturnDoc;
        private CustomerReturnLinesDataTable tableCustomerReturnLines;
        private ChecksDataTable tableChecks;
        private CheckLinesDataTable tableCheckLines;
        private CheckReturnsDataTable tableCheckReturns;
        private CheckReturnLinesDataTable tableCheckReturnLines;

        /// <summary>
        /// Creates each typed table and adds it to Tables in this order, so Tables[0] is
        /// CashRegisterOpen and Tables[10] is CheckReturnLines.
        /// </summary>
        public Sales()
        {
            // DataSetName is also the root element name when the DataSet is written as XML.
            DataSetName = "Sales";
            tableCashRegisterOpen = new CashRegisterOpenDataTable();
            Tables.Add(tableCashRegisterOpen);
            tableCashRegisterClose = new CashRegisterCloseDataTable();
            Tables.Add(tableCashRegisterClose);
            tableGoodsSearch = new GoodsSearchDataTable();
            Tables.Add(tableGoodsSearch);
            tableCashRegisterLines = new CashRegisterLinesDataTable();
            Tables.Add(tableCashRegisterLines);
            tableNewCashRegisterDoc = new NewCashRegisterDocDataTable();
            Tables.Add(tableNewCashRegisterDoc);
            tableNewCustomerReturnDoc = new NewCustomerReturnDocDataTable();
            Tables.Add(tableNewCustomerReturnDoc);
            tableCustomerReturnLines = new CustomerReturnLinesDataTable();
            Tables.Add(tableCustomerReturnLines);
            tableChecks = new ChecksDataTable();
            Tables.Add(tableChecks);
            tableCheckLines = new CheckLinesDataTable();
            Tables.Add(tableCheckLines);
            tableCheckReturns = new CheckReturnsDataTable();
            Tables.Add(tableCheckReturns);
            tableCheckReturnLines = new CheckReturnLinesDataTable();
            Tables.Add(tableCheckReturnLines);
        }

        /// <summary>
        /// These accessors only hand back the fields, so a caller that keeps a table reference sees
        /// every later fill of that table.
        /// </summary>
        public CashRegisterOpenDataTable CashRegisterOpen
        {
            get { return tableCashRegisterOpen; }
        }

        public CashRegisterCloseDataTable CashRegisterClose
        {
            get { return tableCashRegisterClose; }
        }

        public GoodsSearchDataTable GoodsSearch
        {
            get { return tableGoodsSearch; }
        }

        public CashRegisterLinesDataTable CashRegisterLines
        {
            get { return tableCashRegisterLines; }
        }

        public NewCashRegisterDocDataTable NewCashRegisterDoc
        {
            get { return tableNewCashRegisterDoc; }
        }

        public NewCustomerReturnDocDataTable NewCustomerReturnDoc
        {
            get { return tableNewCustomerReturnDoc; }
        }

        public CustomerReturnLinesDataTable CustomerReturnLines
        {
            get { return tableCustomerReturnLines; }
        }

        public ChecksDataTable Checks
        {
            get { return tableChecks; }
        }

        public CheckLinesDataTable CheckLines
        {
            get { return tableCheckLines; }
        }

        public CheckReturnsDataTable CheckReturns
        {
            get { return tableCheckReturns; }
        }

        public CheckReturnLinesDataTable CheckReturnLines
        {
            get { return tableCheckReturnLines; }
        }

        /// <summary>
        /// Registers of one serial number that have no open shift.
        /// </summary>
        public class CashRegisterOpenDataTable : TypedTable<CashRegisterOpenRow>
        {
            /// <summary>
            /// Column names are the same as the lowercase aliases that
            /// CashRegisterOpenTableAdapter.Fill selects.
            /// </summary>
            public CashRegisterOpenDataTable() : base("CashRegisterOpen")
            {
                AddColumn("id", typeof(int));
                AddColumn("name", typeof(string));
                AddColumn("kkmNumber", typeof(string));
            }

            /// <summary>
            /// DataTable calls this whenever it makes a row, so rows from NewRow or from a fill
            /// come back as CashRegisterOpenRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CashRegisterOpenRow(builder);
            }
        }

        public class CashRegisterOpenRow : DataRow
        {
            internal CashRegisterOpenRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Only id has a typed accessor; name and kkmNumber are read through the indexer. The
            /// cast throws if id is DBNull.
            /// </summary>
            public int id { get { return (int)this["id"]; } set { this["id"] = value; } }
        }

        /// <summary>
        /// Open shifts of the registers of one serial number.
        /// </summary>
        public class CashRegisterCloseDataTable : TypedTable<CashRegisterCloseRow>
        {
            /// <summary>
            /// Same columns as CashRegisterOpen, but here id holds the shift's Id, not the
            /// register's, because the close adapter selects s.Id AS id.
            /// </summary>
            public CashRegisterCloseDataTable() : base("CashRegisterClose")
            {
                AddColumn("id", typeof(int));
                AddColumn("name", typeof(string));
                AddColumn("kkmNumber", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CashRegisterCloseRow(builder);
            }
        }

        public class CashRegisterCloseRow : DataRow
        {
            internal CashRegisterCloseRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// This is the value to pass as id to CashRegisterCloseTableAdapter.Update.
            /// </summary>
            public int id { get { return (int)this["id"]; } set { this["id"] = value; } }
        }

        /// <summary>
        /// Batches found at the cash desk by barcode or name: Qntty is the rest in stock.
        /// </summary>
        public class GoodsSearchDataTable : TypedTable<GoodsSearchRow>
        {
            /// <summary>
            /// The columns fit both queries of GoodsSearchTableAdapter.Fill: stock batches leave
            /// ReturnLineId NULL, while lines of a receipt carry the sold line's Id there and the
            /// quantity still open to return in Qntty.
            /// </summary>
            public GoodsSearchDataTable() : base("GoodsSearch")
            {
                AddColumn("PartyId", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Barcode", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("Qntty", typeof(int));
                AddColumn("ReturnLineId", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GoodsSearchRow(builder);
            }
        }

        public class GoodsSearchRow : DataRow
        {
            internal GoodsSearchRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } set { this["ManufacturerName"] = value; } }
            public string Barcode { get { return (string)this["Barcode"]; } set { this["Barcode"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
            /// <summary>
            /// Rows from the stock query hold DBNull here and the cast then throws, so test
            /// IsNull("ReturnLineId") before reading it.
            /// </summary>
            public int ReturnLineId { get { return (int)this["ReturnLineId"]; } set { this["ReturnLineId"] = value; } }
        }

        /// <summary>
        /// Handler type for the typed deleted-row event of CashRegisterLinesDataTable.
        /// </summary>
        public delegate void CashRegisterLinesRowChangeEventHandler(object sender, CashRegisterLinesRowChangeEvent e);

        /// <summary>
        /// Carries a DataTable row change in typed form; the row and the action are fixed when it
        /// is constructed.
        /// </summary>
        public class CashRegisterLinesRowChangeEvent : EventArgs
        {
            private readonly CashRegisterLinesRow row;
            private readonly DataRowAction action;

            public CashRegisterLinesRowChangeEvent(CashRegisterLinesRow row, DataRowAction action)
            {
                this.row = row;
                this.action = action;
            }

            public CashRegisterLinesRow Row { get { return row; } }
            public DataRowAction Action { get { return action; } }
        }

        /// <summary>
        /// The lines of the receipt being made; they are written by Data.Cash when it is closed.
        /// </summary>
        public class CashRegisterLinesDataTable : TypedTable<CashRegisterLinesRow>
        {
            /// <summary>
            /// Raised from OnRowDeleted after a row has been deleted; the row is then in Deleted
            /// state, so handlers can read its values only through DataRowVersion.Original.
            /// </summary>
            public event CashRegisterLinesRowChangeEventHandler CashRegisterLinesRowDeleted;

            /// <summary>
            /// Note is the one column whose typed setter turns null into DBNull; every other typed
            /// setter stores the value as given.
            /// </summary>
            public CashRegisterLinesDataTable() : base("CashRegisterLines")
            {
                AddColumn("DocId", typeof(int));
                AddColumn("PartyId", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Qntty", typeof(int));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the cast holds; the row stays detached
            /// until AddCashRegisterLinesRow adds it.
            /// </summary>
            public CashRegisterLinesRow NewCashRegisterLinesRow()
            {
                return (CashRegisterLinesRow)NewRow();
            }

            /// <summary>
            /// Rows.Add raises the table's row-change events and throws if the row already belongs
            /// to a table.
            /// </summary>
            public void AddCashRegisterLinesRow(CashRegisterLinesRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// The base call runs first, so untyped RowDeleted handlers see the deletion before the
            /// typed event; the null check skips the typed event when nothing has subscribed.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (CashRegisterLinesRowDeleted != null)
                    CashRegisterLinesRowDeleted(this, new CashRegisterLinesRowChangeEvent((CashRegisterLinesRow)e.Row, e.Action));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CashRegisterLinesRow(builder);
            }
        }

        public class CashRegisterLinesRow : DataRow
        {
            internal CashRegisterLinesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each getter casts straight from the column, so reading a column left as DBNull
            /// throws InvalidCastException.
            /// </summary>
            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } set { this["ManufacturerName"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            public decimal RetailSum { get { return (decimal)this["RetailSum"]; } set { this["RetailSum"] = value; } }
            /// <summary>
            /// The setter stores null as DBNull, but the getter casts directly, so test
            /// IsNull("Note") before reading.
            /// </summary>
            public string Note { get { return (string)this["Note"]; } set { this["Note"] = (object)value ?? DBNull.Value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return (string)this["MW"]; } set { this["MW"] = value; } }
        }

        /// <summary>
        /// A receipt document as dbo.CashRegisterDocInsert returns it: Id and MD.
        /// </summary>
        public class NewCashRegisterDocDataTable : TypedTable<NewCashRegisterDocRow>
        {
            /// <summary>
            /// NewCashRegisterDocTableAdapter.Update reads Id and MD from the original version of
            /// rows deleted from this table.
            /// </summary>
            public NewCashRegisterDocDataTable() : base("NewCashRegisterDoc")
            {
                AddColumn("Id", typeof(int));
                AddColumn("MD", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new NewCashRegisterDocRow(builder);
            }
        }

        public class NewCashRegisterDocRow : DataRow
        {
            /// <summary>
            /// There are no typed accessors; Id and MD are read through the indexer, and for a
            /// deleted row only with DataRowVersion.Original.
            /// </summary>
            internal NewCashRegisterDocRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        /// <summary>
        /// A customer return document as dbo.CustomerReturnDocInsert returns it.
        /// </summary>
        public class NewCustomerReturnDocDataTable : TypedTable<NewCustomerReturnDocRow>
        {
            /// <summary>
            /// MD is kept beside Id so that NewCustomerReturnDocTableAdapter.Update can send both
            /// when the row is deleted.
            /// </summary>
            public NewCustomerReturnDocDataTable() : base("NewCustomerReturnDoc")
            {
                AddColumn("Id", typeof(int));
                AddColumn("DocNumber", typeof(string));
                AddColumn("MD", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new NewCustomerReturnDocRow(builder);
            }
        }

        public class NewCustomerReturnDocRow : DataRow
        {
            internal NewCustomerReturnDocRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// MD has no typed accessor and is read through the indexer.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string DocNumber { get { return (string)this["DocNumber"]; } set { this["DocNumber"] = value; } }
        }

        /// <summary>
        /// Handler type for the typed deleted-row event of CustomerReturnLinesDataTable.
        /// </summary>
        public delegate void CustomerReturnLinesRowChangeEventHandler(object sender, CustomerReturnLinesRowChangeEvent e);

        /// <summary>
        /// Typed wrapper of a row change, with row and action fixed at construction.
        /// </summary>
        public class CustomerReturnLinesRowChangeEvent : EventArgs
        {
            private readonly CustomerReturnLinesRow row;
            private readonly DataRowAction action;

            public CustomerReturnLinesRowChangeEvent(CustomerReturnLinesRow row, DataRowAction action)
            {
                this.row = row;
                this.action = action;
            }

            public CustomerReturnLinesRow Row { get { return row; } }
            public DataRowAction Action { get { return action; } }
        }

        /// <summary>
        /// The lines of a customer return; ReturnLineId is the receipt line each one returns.
        /// </summary>
        public class CustomerReturnLinesDataTable : TypedTable<CustomerReturnLinesRow>
        {
            /// <summary>
            /// Raised from OnRowDeleted after a deletion; as the row is then Deleted, handlers must
            /// read its values with DataRowVersion.Original.
            /// </summary>
            public event CustomerReturnLinesRowChangeEventHandler CustomerReturnLinesRowDeleted;

            /// <summary>
            /// Looks the column up by name on every call; the collection's name lookup returns null
            /// if no column has that name.
            /// </summary>
            public DataColumn QnttyColumn
            {
                get { return Columns["Qntty"]; }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes CustomerReturnLinesRow; the new row
            /// is detached until it is added.
            /// </summary>
            public CustomerReturnLinesRow NewCustomerReturnLinesRow()
            {
                return (CustomerReturnLinesRow)NewRow();
            }

            public void AddCustomerReturnLinesRow(CustomerReturnLinesRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Base handling, and with it the untyped RowDeleted event, runs before the typed event
            /// is raised.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (CustomerReturnLinesRowDeleted != null)
                    CustomerReturnLinesRowDeleted(this, new CustomerReturnLinesRowChangeEvent((CustomerReturnLinesRow)e.Row, e.Action));
            }

            /// <summary>
            /// The columns follow the select list of CustomerReturnLinesTableAdapter.Fill; on a new
            /// row Id and MD stay empty until Update copies them from the procedure's result.
            /// </summary>
            public CustomerReturnLinesDataTable() : base("CustomerReturnLines")
            {
                AddColumn("Id", typeof(int));
                AddColumn("DocId", typeof(int));
                AddColumn("ReturnLineId", typeof(int));
                AddColumn("PartyId", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("Qntty", typeof(int));
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerReturnLinesRow(builder);
            }
        }

        public class CustomerReturnLinesRow : DataRow
        {
            internal CustomerReturnLinesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// DocId, ReturnLineId, PartyId, Qntty and RetailSum are sent to
            /// dbo.CustomerReturnLinesInsert when an added row is written, so they must be set
            /// first.
            /// </summary>
            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public int ReturnLineId { get { return (int)this["ReturnLineId"]; } set { this["ReturnLineId"] = value; } }
            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
            public decimal RetailSum { get { return (decimal)this["RetailSum"]; } set { this["RetailSum"] = value; } }
            /// <summary>
            /// Unlike the other getters, Note turns DBNull into null on read, and null into DBNull
            /// on write.
            /// </summary>
            public string Note { get { return IsNull("Note") ? null : (string)this["Note"]; } set { this["Note"] = (object)value ?? DBNull.Value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return (string)this["MW"]; } set { this["MW"] = value; } }
        }

        /// <summary>
        /// Cash receipts, newest first.
        /// </summary>
        public class ChecksDataTable : TypedTable<ChecksRow>
        {
            /// <summary>
            /// DocSum is the receipt total that ChecksTableAdapter makes positive by negating the
            /// sum of the lines.
            /// </summary>
            public ChecksDataTable() : base("Checks")
            {
                AddColumn("Id", typeof(int));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DocNumber", typeof(string));
                AddColumn("CashRegisterName", typeof(string));
                AddColumn("Casher", typeof(string));
                AddColumn("DocSum", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ChecksRow(builder);
            }
        }

        public class ChecksRow : DataRow
        {
            internal ChecksRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public string DocNumber { get { return (string)this["DocNumber"]; } set { this["DocNumber"] = value; } }
            /// <summary>
            /// CashRegisterName comes from an outer join and is DBNull for a receipt without a
            /// shift or register; the cast then throws.
            /// </summary>
            public string CashRegisterName { get { return (string)this["CashRegisterName"]; } set { this["CashRegisterName"] = value; } }
            public string Casher { get { return (string)this["Casher"]; } set { this["Casher"] = value; } }
            public decimal DocSum { get { return (decimal)this["DocSum"]; } set { this["DocSum"] = value; } }
        }

        /// <summary>
        /// The lines of one receipt with what was returned of them.
        /// </summary>
        public class CheckLinesDataTable : TypedTable<CheckLinesRow>
        {
            /// <summary>
            /// Qntty and RetailSum are the sold amounts made positive; ReturnQntty and
            /// ReturnRetailSum total the return lines that point at each line, and are 0 when there
            /// are none.
            /// </summary>
            public CheckLinesDataTable() : base("CheckLines")
            {
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("Qntty", typeof(int));
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("ReturnQntty", typeof(int));
                AddColumn("ReturnRetailSum", typeof(decimal));
                AddColumn("Note", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CheckLinesRow(builder);
            }
        }

        public class CheckLinesRow : DataRow
        {
            /// <summary>
            /// There are no typed accessors; the columns are read through the indexer.
            /// </summary>
            internal CheckLinesRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        /// <summary>
        /// Customer returns, newest first.
        /// </summary>
        public class CheckReturnsDataTable : TypedTable<CheckReturnsRow>
        {
            /// <summary>
            /// Lines counts a return's lines and DocSum totals their sums; both are 0 for a return
            /// without lines.
            /// </summary>
            public CheckReturnsDataTable() : base("CheckReturns")
            {
                AddColumn("Id", typeof(int));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DocNumber", typeof(string));
                AddColumn("Lines", typeof(int));
                AddColumn("DocSum", typeof(decimal));
                AddColumn("Note", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CheckReturnsRow(builder);
            }
        }

        public class CheckReturnsRow : DataRow
        {
            internal CheckReturnsRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Lines and Note have no typed accessors.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public string DocNumber { get { return (string)this["DocNumber"]; } set { this["DocNumber"] = value; } }
            public decimal DocSum { get { return (decimal)this["DocSum"]; } set { this["DocSum"] = value; } }
        }

        /// <summary>
        /// The lines of one customer return with the register and cashier of their receipt.
        /// </summary>
        public class CheckReturnLinesDataTable : TypedTable<CheckReturnLinesRow>
        {
            /// <summary>
            /// The register and cashier are those of the receipt each line returns, not those of
            /// the return itself.
            /// </summary>
            public CheckReturnLinesDataTable() : base("CheckReturnLines")
            {
                AddColumn("CashRegisterName", typeof(string));
                AddColumn("CashRegisterNumber", typeof(string));
                AddColumn("Casher", typeof(string));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Qntty", typeof(int));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("Note", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CheckReturnLinesRow(builder);
            }
        }

        public class CheckReturnLinesRow : DataRow
        {
            /// <summary>
            /// There are no typed accessors; the columns are read through the indexer.
            /// </summary>
            internal CheckReturnLinesRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}

namespace GarlaTo.DataSets.SalesTableAdapters
{
    public partial class CashRegisterOpenTableAdapter : TableAdapter
    {
        /// <summary>
        /// Lists the registers whose KkmNumber equals kkmNumber and which have no shift with a NULL
        /// CloseDate, ordered by name; a register that has such a shift appears in
        /// CashRegisterClose instead.
        /// </summary>
        public int Fill(Sales.CashRegisterOpenDataTable dataTable, string kkmNumber)
        {
            return Fill(dataTable, Command(@"SELECT r.Id AS id, r.Name AS name, r.KkmNumber AS kkmNumber
FROM CD.CashRegisters AS r
WHERE r.KkmNumber = @KkmNumber
AND NOT EXISTS (SELECT * FROM CD.CashRegisterShifts AS s WHERE s.CashRegisterId = r.Id AND s.CloseDate IS NULL)
ORDER BY r.Name", CommandType.Text, Parameter("@KkmNumber", SqlDbType.VarChar, kkmNumber)));
        }

        /// <summary>
        /// Opens a shift of register id.
        /// </summary>
        public int Update(int? id, int? openUser, string comment, DateTime? creationDate, string creationUser)
        {
            // Writes one shift row for register id, with @CreationDate used for both OpenDate and
            // MD, so the two are equal. The insert does not check for a shift already open on the
            // register; only the Fill query leaves such registers out.
            return Execute(Command(@"INSERT INTO CD.CashRegisterShifts (CashRegisterId, OpenDate, OpenUserId, Note, MD, MW)
VALUES (@Id, @CreationDate, @OpenUser, @Comment, @CreationDate, @CreationUser)", CommandType.Text,
                Parameter("@Id", SqlDbType.Int, id),
                Parameter("@OpenUser", SqlDbType.Int, openUser),
                Parameter("@Comment", SqlDbType.VarChar, comment),
                Parameter("@CreationDate", SqlDbType.DateTime, creationDate),
                Parameter("@CreationUser", SqlDbType.VarChar, creationUser)));
        }
    }

    public partial class CashRegisterCloseTableAdapter : TableAdapter
    {
        /// <summary>
        /// Gives one row per shift with a NULL CloseDate on registers with this KkmNumber; id is
        /// the shift's Id, the value Update expects. A register with two such shifts yields two
        /// rows.
        /// </summary>
        public int Fill(Sales.CashRegisterCloseDataTable dataTable, string kkmNumber)
        {
            return Fill(dataTable, Command(@"SELECT s.Id AS id, r.Name AS name, r.KkmNumber AS kkmNumber
FROM CD.CashRegisterShifts AS s INNER JOIN CD.CashRegisters AS r ON r.Id = s.CashRegisterId
WHERE r.KkmNumber = @KkmNumber AND s.CloseDate IS NULL
ORDER BY r.Name", CommandType.Text, Parameter("@KkmNumber", SqlDbType.VarChar, kkmNumber)));
        }

        /// <summary>
        /// Closes shift id; docState comes back as the shift's state.
        /// </summary>
        public int Update(int? id, int? modified, string f, ref int? docState)
        {
            // @DocState goes both ways: the caller's value is sent to the procedure, and the value
            // the procedure leaves in it is copied back into docState.
            SqlParameter state = Parameter("@DocState", SqlDbType.Int, docState);
            state.Direction = ParameterDirection.InputOutput;
            int result = Execute(Command("dbo.CashRegisterShiftClose", CommandType.StoredProcedure,
                Parameter("@Id", SqlDbType.Int, id),
                Parameter("@Modified", SqlDbType.Int, modified),
                Parameter("@F", SqlDbType.VarChar, f),
                state));
            // DBNull becomes null; any other value is unboxed to int.
            docState = state.Value == DBNull.Value ? null : (int?)state.Value;
            return result;
        }
    }

    /// <summary>
    /// Batches in stock (contragentDocId null) found by barcode or by a name pattern that carries
    /// its own '%'.
    /// </summary>
    public partial class GoodsSearchTableAdapter : TableAdapter
    {
        /// <summary>
        /// The lines of receipt contragentDocId with what is left to return of them.
        /// </summary>
        private const string ReceiptLines = @"SELECT p.Id AS PartyId, g.FullName AS Name, g.ManufacturerName, p.BarCode AS Barcode,
    CAST(l.RetailSum / l.Qntty AS decimal(19,2)) AS RetailPrice, -l.Qntty - ISNULL((SELECT SUM(r.Qntty) FROM CA.GoodsDocLines AS r INNER JOIN CA.Documents AS rd ON rd.Id = r.DocId AND rd.DocTypeId = 15 WHERE r.ReturnLineId = l.Id), 0) AS Qntty, l.Id AS ReturnLineId
FROM CA.GoodsDocLines AS l INNER JOIN CD.Parties AS p ON p.Id = l.PartyId INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId AND -l.Qntty - ISNULL((SELECT SUM(r.Qntty) FROM CA.GoodsDocLines AS r INNER JOIN CA.Documents AS rd ON rd.Id = r.DocId AND rd.DocTypeId = 15 WHERE r.ReturnLineId = l.Id), 0) > 0";

        /// <summary>
        /// With contragentDocId set it searches the lines of that receipt through ReceiptLines,
        /// otherwise the batches with RestQntty above 0 that are not Blocked. In ReceiptLines,
        /// Qntty is the sold amount made positive, less everything already returned against the
        /// line by type 15 documents, and lines with nothing left are dropped: sold -5 with returns
        /// of 2 and 1 gives 5 - 3 = 2 and the line shows, while returns totalling 5 give 0 and the
        /// line is left out. RetailPrice is the line sum over its quantity: -150.00 / -5 = 30.00.
        /// </summary>
        public int Fill(Sales.GoodsSearchDataTable dataTable, int? contragentDocId, string barcode, string name)
        {
            // Both queries end in a WHERE clause and use the aliases p and g, which the filter
            // appended below depends on.
            string batches = contragentDocId.HasValue ? ReceiptLines : @"SELECT p.Id AS PartyId, g.FullName AS Name, g.ManufacturerName, p.BarCode AS Barcode,
    p.RetailPrice, p.RestQntty AS Qntty, CAST(NULL AS int) AS ReturnLineId
FROM CD.Parties AS p INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE p.RestQntty > 0 AND p.Blocked = 0";
            // When @Barcode or @Name is SQL NULL, that condition holds for every row. The name
            // goes to LIKE as given, so without its own % it matches only the whole name. @DocId
            // is sent every time; the stock query makes no use of it.
            return Fill(dataTable, Command(batches + @" AND (@Barcode IS NULL OR p.BarCode = @Barcode) AND (@Name IS NULL OR g.FullName LIKE @Name)
ORDER BY g.FullName, p.Id", CommandType.Text,
                Parameter("@DocId", SqlDbType.Int, contragentDocId),
                Parameter("@Barcode", SqlDbType.VarChar, barcode),
                Parameter("@Name", SqlDbType.NVarChar, name)));
        }
    }

    /// <summary>
    /// The receipt lines stay in memory until Data.Cash writes them.
    /// </summary>
    public partial class CashRegisterLinesTableAdapter : TableAdapter
    {
    }

    public partial class NewCashRegisterDocTableAdapter : TableAdapter
    {
        /// <summary>
        /// Deletes the receipts deleted from the table, with their lines, through dbo.CashRegisterDocDelete.
        /// </summary>
        public int Update(Sales.NewCashRegisterDocDataTable dataTable)
        {
            // Only rows in Deleted state are sent; added and modified rows in the table are left
            // untouched.
            int count = 0;
            // Select returns an array, so accepting changes inside the loop, which removes each
            // row from the table, does not disturb the iteration.
            foreach (DataRow row in dataTable.Select(null, null, DataViewRowState.Deleted))
            {
                // A deleted row keeps only its original version, so Id and MD must be read with
                // DataRowVersion.Original; a plain read would throw.
                count += Execute(Command("dbo.CashRegisterDocDelete", CommandType.StoredProcedure,
                    Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                    Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original])));
                // Accepting a deleted row removes it from the table, so a later Update does not
                // send it again. If Execute throws, the loop stops and this row and the ones after
                // it stay pending.
                row.AcceptChanges();
            }
            // The count is the sum of what Execute returned for each row.
            return count;
        }
    }

    public partial class QueriesTableAdapter : TableAdapter
    {
        /// <summary>
        /// The goods of a batch.
        /// </summary>
        public int? GoodsFromParty(int partyId)
        {
            // Both null and DBNull give null, which covers a batch Id that is not found as well as
            // a NULL GoodsId.
            object goodsId = Scalar(Command("SELECT GoodsId FROM CD.Parties WHERE Id = @PartyId", CommandType.Text,
                Parameter("@PartyId", SqlDbType.Int, partyId)));
            return goodsId == null || goodsId == DBNull.Value ? (int?)null : (int)goodsId;
        }
    }

    /// <summary>
    /// Writes a customer return document (type 15) for a receipt and returns it; deletes it.
    /// </summary>
    public partial class NewCustomerReturnDocTableAdapter : TableAdapter
    {
        /// <summary>
        /// Every call runs dbo.CustomerReturnDocInsert, so each fill writes a new return document
        /// and loads the procedure's result into the table; calling it twice writes two documents.
        /// </summary>
        public int Fill(Sales.NewCustomerReturnDocDataTable dataTable, DateTime? docDate, string docNumber, DateTime? contragentDocDate, string contragentDocNumber, string note, DateTime? md, string mw)
        {
            return Fill(dataTable, Command("dbo.CustomerReturnDocInsert", CommandType.StoredProcedure,
                Parameter("@DocDate", SqlDbType.DateTime, docDate),
                Parameter("@DocNumber", SqlDbType.VarChar, docNumber),
                Parameter("@ContragentDocDate", SqlDbType.DateTime, contragentDocDate),
                Parameter("@ContragentDocNumber", SqlDbType.VarChar, contragentDocNumber),
                Parameter("@Note", SqlDbType.VarChar, note),
                Parameter("@MD", SqlDbType.DateTime, md),
                Parameter("@MW", SqlDbType.VarChar, mw)));
        }

        /// <summary>
        /// Deletes the returns deleted from the table; their quantities leave the stock again.
        /// </summary>
        public int Update(Sales.NewCustomerReturnDocDataTable dataTable)
        {
            // Works like NewCashRegisterDocTableAdapter.Update, but with
            // dbo.CustomerReturnDocDelete: only Deleted rows are sent, using their original Id and
            // MD, and each one leaves the table once it has been sent.
            int count = 0;
            foreach (DataRow row in dataTable.Select(null, null, DataViewRowState.Deleted))
            {
                count += Execute(Command("dbo.CustomerReturnDocDelete", CommandType.StoredProcedure,
                    Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                    Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original])));
                row.AcceptChanges();
            }
            return count;
        }
    }

    /// <summary>
    /// The lines of a customer return, each written at once: a line brings its quantity back into
    /// its batch, and no more than its receipt line sold.
    /// </summary>
    public partial class CustomerReturnLinesTableAdapter : TableAdapter
    {
        /// <summary>
        /// Loads the lines of return docId. Each line is inner-joined to the receipt line it
        /// returns, so a line with no matching ReturnLineId is left out, and RetailPrice is that
        /// sold line's sum over its quantity, rounded to two decimals.
        /// </summary>
        public int Fill(Sales.CustomerReturnLinesDataTable dataTable, int docId)
        {
            return Fill(dataTable, Command(@"SELECT l.Id, l.DocId, l.ReturnLineId, l.PartyId, g.FullName AS Name, g.ManufacturerName,
    CAST(s.RetailSum / s.Qntty AS decimal(19,2)) AS RetailPrice, l.Qntty, l.RetailSum, l.Note, l.MD, l.MW
FROM CA.GoodsDocLines AS l INNER JOIN CA.GoodsDocLines AS s ON s.Id = l.ReturnLineId
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId
ORDER BY l.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }

        /// <summary>
        /// Writes one row chosen by its RowState: Added inserts, Modified updates and Deleted
        /// deletes, while any other state returns 0 and sends nothing. Every path that runs a
        /// command returns 1.
        /// </summary>
        public int Update(DataRow row)
        {
            SqlCommand command;
            // An insert sends current values and no Id. An update sends the current Qntty,
            // RetailSum and Note, takes MW from FirstForm.Login rather than from the row, and
            // names the line by its original Id and MD. A delete sends only those original values,
            // since a deleted row has no current version.
            if (row.RowState == DataRowState.Added)
                command = Command("dbo.CustomerReturnLinesInsert", CommandType.StoredProcedure,
                    Parameter("@DocId", SqlDbType.Int, row["DocId"]),
                    Parameter("@ReturnLineId", SqlDbType.Int, row["ReturnLineId"]),
                    Parameter("@PartyId", SqlDbType.Int, row["PartyId"]),
                    Parameter("@Qntty", SqlDbType.Int, row["Qntty"]),
                    Parameter("@RetailSum", SqlDbType.Decimal, row["RetailSum"]),
                    Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                    Parameter("@MD", SqlDbType.DateTime, row["MD"]),
                    Parameter("@MW", SqlDbType.VarChar, row["MW"]));
            else if (row.RowState == DataRowState.Modified)
                command = Command("dbo.CustomerReturnLinesUpdate", CommandType.StoredProcedure,
                    Parameter("@Qntty", SqlDbType.Int, row["Qntty"]),
                    Parameter("@RetailSum", SqlDbType.Decimal, row["RetailSum"]),
                    Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                    Parameter("@MW", SqlDbType.VarChar, FirstForm.Login),
                    Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                    Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
            else if (row.RowState == DataRowState.Deleted)
                command = Command("dbo.CustomerReturnLinesDelete", CommandType.StoredProcedure,
                    Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                    Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
            else
                return 0;
            // The procedure is run through Fill into a scratch table so that its result row can be
            // read back.
            DataTable written = new DataTable();
            Fill(written, command);
            // A deleted row cannot take new values, so only inserted and updated rows get the
            // server's Id and MD. If the procedure returns no row, Rows[0] throws and the row
            // keeps its pending state.
            if (row.RowState != DataRowState.Deleted)
            {
                row["Id"] = written.Rows[0]["Id"];
                row["MD"] = written.Rows[0]["MD"];
            }
            // This comes after the copy because in the other order, setting Id and MD would mark
            // the now unchanged row Modified again. Afterwards the original version holds the
            // server's Id and MD, which the next update or delete sends, and a deleted row is
            // removed from the table.
            row.AcceptChanges();
            return 1;
        }
    }

    public partial class ChecksTableAdapter : TableAdapter
    {
        public int Fill(Sales.ChecksDataTable dataTable)
        {
            // Takes the newest 1000 documents of type 3, ordered by date and then by Id. The outer
            // joins keep receipts without a shift, register or user; CashRegisterName is then NULL
            // and Casher falls back to d.MW. DocSum negates the total of the lines, so lines of
            // -50.00 and -30.00 give 80.00, and a receipt without lines gives 0.
            return Fill(dataTable, Command(@"SELECT TOP (1000) d.Id, d.DocDate, d.DocNumber, r.Name AS CashRegisterName, ISNULL(u.Name, d.MW) AS Casher,
    -ISNULL((SELECT SUM(l.RetailSum) FROM CA.GoodsDocLines AS l WHERE l.DocId = d.Id), 0) AS DocSum
FROM CA.Documents AS d LEFT OUTER JOIN CD.CashRegisterShifts AS s ON s.Id = d.CashRegisterShiftId
    LEFT OUTER JOIN CD.CashRegisters AS r ON r.Id = s.CashRegisterId
    LEFT OUTER JOIN CD.DepartmentUsers AS u ON u.Id = d.DepartmentUserId
WHERE d.DocTypeId = 3
ORDER BY d.DocDate DESC, d.Id DESC", CommandType.Text));
        }
    }

    public partial class CheckLinesTableAdapter : TableAdapter
    {
        public int Fill(Sales.CheckLinesDataTable dataTable, int checkId)
        {
            // For each line it gives the sold quantity and sum made positive, the price as sum
            // over quantity, and the totals of every type 15 return line that points at it, 0 when
            // none. Example: a line sold as -4 for -100.00 with one return of 1 for 25.00 gives
            // Qntty 4, RetailSum 100.00, RetailPrice 25.00, ReturnQntty 1 and ReturnRetailSum
            // 25.00.
            return Fill(dataTable, Command(@"SELECT g.FullName AS Name, g.ManufacturerName, CAST(l.RetailSum / l.Qntty AS decimal(19,2)) AS RetailPrice,
    -l.Qntty AS Qntty, -l.RetailSum AS RetailSum, ISNULL((SELECT SUM(r.Qntty) FROM CA.GoodsDocLines AS r INNER JOIN CA.Documents AS rd ON rd.Id = r.DocId AND rd.DocTypeId = 15 WHERE r.ReturnLineId = l.Id), 0) AS ReturnQntty,
    ISNULL((SELECT SUM(r.RetailSum) FROM CA.GoodsDocLines AS r INNER JOIN CA.Documents AS rd ON rd.Id = r.DocId AND rd.DocTypeId = 15 WHERE r.ReturnLineId = l.Id), 0) AS ReturnRetailSum,
    l.Note
FROM CA.GoodsDocLines AS l INNER JOIN CD.Parties AS p ON p.Id = l.PartyId INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId
ORDER BY l.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, checkId)));
        }
    }

    public partial class CheckReturnsTableAdapter : TableAdapter
    {
        public int Fill(Sales.CheckReturnsDataTable dataTable)
        {
            // Returns every type 15 document with no row limit, newest first; Lines and DocSum
            // come from subqueries over the return's lines, so a return without lines shows 0 and
            // 0.
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocDate, d.DocNumber, (SELECT COUNT(*) FROM CA.GoodsDocLines AS l WHERE l.DocId = d.Id) AS Lines,
    ISNULL((SELECT SUM(l.RetailSum) FROM CA.GoodsDocLines AS l WHERE l.DocId = d.Id), 0) AS DocSum, d.Note
FROM CA.Documents AS d
WHERE d.DocTypeId = 15
ORDER BY d.DocDate DESC, d.Id DESC", CommandType.Text));
        }
    }

    public partial class CheckReturnLinesTableAdapter : TableAdapter
    {
        public int Fill(Sales.CheckReturnLinesDataTable dataTable, int returnDocId)
        {
            // For each line of return returnDocId it follows ReturnLineId to the sold line s and
            // its document sd, takes the register through sd's shift and the cashier from sd's
            // user or else sd.MW. The inner joins drop a return line whose sold line or document
            // is missing, and the outer joins leave the register fields NULL.
            return Fill(dataTable, Command(@"SELECT r.Name AS CashRegisterName, r.KkmNumber AS CashRegisterNumber, ISNULL(u.Name, sd.MW) AS Casher,
    g.FullName AS Name, g.ManufacturerName, l.Qntty, CAST(s.RetailSum / s.Qntty AS decimal(19,2)) AS RetailPrice, l.RetailSum, l.Note
FROM CA.GoodsDocLines AS l INNER JOIN CD.Parties AS p ON p.Id = l.PartyId INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
    INNER JOIN CA.GoodsDocLines AS s ON s.Id = l.ReturnLineId
    INNER JOIN CA.Documents AS sd ON sd.Id = s.DocId
    LEFT OUTER JOIN CD.CashRegisterShifts AS cs ON cs.Id = sd.CashRegisterShiftId
    LEFT OUTER JOIN CD.CashRegisters AS r ON r.Id = cs.CashRegisterId
    LEFT OUTER JOIN CD.DepartmentUsers AS u ON u.Id = sd.DepartmentUserId
WHERE l.DocId = @DocId
ORDER BY l.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, returnDocId)));
        }
    }
}
