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

        public Sales()
        {
            DataSetName = "Sales";
            tableCashRegisterOpen = new CashRegisterOpenDataTable();
            Tables.Add(tableCashRegisterOpen);
            tableCashRegisterClose = new CashRegisterCloseDataTable();
            Tables.Add(tableCashRegisterClose);
        }

        public CashRegisterOpenDataTable CashRegisterOpen
        {
            get { return tableCashRegisterOpen; }
        }

        public CashRegisterCloseDataTable CashRegisterClose
        {
            get { return tableCashRegisterClose; }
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
}
