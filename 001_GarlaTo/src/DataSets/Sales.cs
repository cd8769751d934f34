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
        private CashRegisterOpenDataTable tableCashRegisterOpen;
        private CashRegisterCloseDataTable tableCashRegisterClose;
        private GoodsSearchDataTable tableGoodsSearch;
        private CashRegisterLinesDataTable tableCashRegisterLines;
        private NewCashRegisterDocDataTable tableNewCashRegisterDoc;

        public Sales()
        {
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
        }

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

        /// <summary>
        /// Registers of one serial number that have no open shift.
        /// </summary>
        public class CashRegisterOpenDataTable : TypedTable<CashRegisterOpenRow>
        {
            public CashRegisterOpenDataTable() : base("CashRegisterOpen")
            {
                AddColumn("id", typeof(int));
                AddColumn("name", typeof(string));
                AddColumn("kkmNumber", typeof(string));
            }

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

            public int id { get { return (int)this["id"]; } set { this["id"] = value; } }
        }

        /// <summary>
        /// Open shifts of the registers of one serial number.
        /// </summary>
        public class CashRegisterCloseDataTable : TypedTable<CashRegisterCloseRow>
        {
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

            public int id { get { return (int)this["id"]; } set { this["id"] = value; } }
        }

        /// <summary>
        /// Batches found at the cash desk by barcode or name: Qntty is the rest in stock.
        /// </summary>
        public class GoodsSearchDataTable : TypedTable<GoodsSearchRow>
        {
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
            public int ReturnLineId { get { return (int)this["ReturnLineId"]; } set { this["ReturnLineId"] = value; } }
        }

        public delegate void CashRegisterLinesRowChangeEventHandler(object sender, CashRegisterLinesRowChangeEvent e);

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
            public event CashRegisterLinesRowChangeEventHandler CashRegisterLinesRowDeleted;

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

            public CashRegisterLinesRow NewCashRegisterLinesRow()
            {
                return (CashRegisterLinesRow)NewRow();
            }

            public void AddCashRegisterLinesRow(CashRegisterLinesRow row)
            {
                Rows.Add(row);
            }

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

            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } set { this["ManufacturerName"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            public decimal RetailSum { get { return (decimal)this["RetailSum"]; } set { this["RetailSum"] = value; } }
            public string Note { get { return (string)this["Note"]; } set { this["Note"] = (object)value ?? DBNull.Value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return (string)this["MW"]; } set { this["MW"] = value; } }
        }

        /// <summary>
        /// A receipt document as dbo.CashRegisterDocInsert returns it: Id and MD.
        /// </summary>
        public class NewCashRegisterDocDataTable : TypedTable<NewCashRegisterDocRow>
        {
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
            internal NewCashRegisterDocRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}

namespace GarlaTo.DataSets.SalesTableAdapters
{
    public partial class CashRegisterOpenTableAdapter : TableAdapter
    {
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
            SqlParameter state = Parameter("@DocState", SqlDbType.Int, docState);
            state.Direction = ParameterDirection.InputOutput;
            int result = Execute(Command("dbo.CashRegisterShiftClose", CommandType.StoredProcedure,
                Parameter("@Id", SqlDbType.Int, id),
                Parameter("@Modified", SqlDbType.Int, modified),
                Parameter("@F", SqlDbType.VarChar, f),
                state));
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
        public int Fill(Sales.GoodsSearchDataTable dataTable, int? contragentDocId, string barcode, string name)
        {
            return Fill(dataTable, Command(@"SELECT p.Id AS PartyId, g.FullName AS Name, g.ManufacturerName, p.BarCode AS Barcode,
    p.RetailPrice, p.RestQntty AS Qntty, CAST(NULL AS int) AS ReturnLineId
FROM CD.Parties AS p INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE p.RestQntty > 0 AND p.Blocked = 0 AND (@Barcode IS NULL OR p.BarCode = @Barcode) AND (@Name IS NULL OR g.FullName LIKE @Name)
ORDER BY g.FullName, p.Id", CommandType.Text,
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
            int count = 0;
            foreach (DataRow row in dataTable.Select(null, null, DataViewRowState.Deleted))
            {
                count += Execute(Command("dbo.CashRegisterDocDelete", CommandType.StoredProcedure,
                    Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                    Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original])));
                row.AcceptChanges();
            }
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
            object goodsId = Scalar(Command("SELECT GoodsId FROM CD.Parties WHERE Id = @PartyId", CommandType.Text,
                Parameter("@PartyId", SqlDbType.Int, partyId)));
            return goodsId == null || goodsId == DBNull.Value ? (int?)null : (int)goodsId;
        }
    }
}
