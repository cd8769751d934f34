/*
 * Defines the Util DataSet's lookup tables and the adapters that fill them or run single-value
 * queries, all through the shared TableAdapter helpers Command, Parameter, Fill and Scalar. The
 * constructor creates four tables (CurrentParty, PartyDefault, AbsenceDocInsert,
 * AbsenceLinesInsert) and registers them. The Departments, PartyDetail and PartyMoves tables are
 * made by their adapters or by callers and are not in Tables. The insert adapters run an INSERT
 * and a SELECT of SCOPE_IDENTITY in one batch, so filling their table both writes the row and
 * returns its Id. The lookups that return object give DBNull for no match, while CurrentDepartment
 * and AllPartySumm map that case to null.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Util": small lookups shared by several forms.
    /// </summary>
    public partial class Util : DataSet
    {
        private CurrentPartyDataTable tableCurrentParty;
        private PartyDefaultDataTable tablePartyDefault;
        private AbsenceDocInsertDataTable tableAbsenceDocInsert;
        private AbsenceLinesInsertDataTable tableAbsenceLinesInsert;

        /// <summary>
        /// Each table is created once per Util instance and added to Tables. The properties below
        /// return these same instances, so filling one through a property changes what the DataSet
        /// holds.
        /// </summary>
        public Util()
        {
            DataSetName = "Util";
            tableCurrentParty = new CurrentPartyDataTable();
            Tables.Add(tableCurrentParty);
            tablePartyDefault = new PartyDefaultDataTable();
            Tables.Add(tablePartyDefault);
            tableAbsenceDocInsert = new AbsenceDocInsertDataTable();
            Tables.Add(tableAbsenceDocInsert);
            tableAbsenceLinesInsert = new AbsenceLinesInsertDataTable();
            Tables.Add(tableAbsenceLinesInsert);
        }

        public CurrentPartyDataTable CurrentParty
        {
            get { return tableCurrentParty; }
        }

        public PartyDefaultDataTable PartyDefault
        {
            get { return tablePartyDefault; }
        }

        public AbsenceDocInsertDataTable AbsenceDocInsert
        {
            get { return tableAbsenceDocInsert; }
        }

        public AbsenceLinesInsertDataTable AbsenceLinesInsert
        {
            get { return tableAbsenceLinesInsert; }
        }

        /// <summary>
        /// Parties in stock, as Data.Party.PopulatePartyTable reads them.
        /// </summary>
        public class CurrentPartyDataTable : TypedTable<CurrentPartyRow>
        {
            public CurrentPartyDataTable() : base("CurrentParty")
            {
                AddColumn("FullName", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("RestQntty", typeof(int));
                AddColumn("Blocked", typeof(bool));
                AddColumn("Id", typeof(int));
                AddColumn("BatchNumber", typeof(string));
                AddColumn("BarCode", typeof(string));
                AddColumn("DocQntty", typeof(int));
                AddColumn("cName", typeof(string));
                AddColumn("ContragentDocDate", typeof(DateTime));
                AddColumn("SupplierPrice", typeof(decimal));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("ReadyBefore", typeof(DateTime));
                AddColumn("GoodsId", typeof(int));
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below builds CurrentPartyRow. NewRow makes
            /// a detached row, which still has to be added to Rows.
            /// </summary>
            public CurrentPartyRow NewCurrentPartyRow()
            {
                return (CurrentPartyRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CurrentPartyRow(builder);
            }
        }

        public class CurrentPartyRow : DataRow
        {
            internal CurrentPartyRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Every getter unboxes its cell, so a cell holding DBNull throws InvalidCastException
            /// on read. Setting a value on an attached, unchanged row marks it Modified.
            /// </summary>
            public string FullName { get { return (string)this["FullName"]; } set { this["FullName"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            public int RestQntty { get { return (int)this["RestQntty"]; } set { this["RestQntty"] = value; } }
            public bool Blocked { get { return (bool)this["Blocked"]; } set { this["Blocked"] = value; } }
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string BatchNumber { get { return (string)this["BatchNumber"]; } set { this["BatchNumber"] = value; } }
            public string BarCode { get { return (string)this["BarCode"]; } set { this["BarCode"] = value; } }
            public int DocQntty { get { return (int)this["DocQntty"]; } set { this["DocQntty"] = value; } }
            public string cName { get { return (string)this["cName"]; } set { this["cName"] = value; } }
            public DateTime ContragentDocDate { get { return (DateTime)this["ContragentDocDate"]; } set { this["ContragentDocDate"] = value; } }
            public decimal SupplierPrice { get { return (decimal)this["SupplierPrice"]; } set { this["SupplierPrice"] = value; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } set { this["ManufacturerName"] = value; } }
            public DateTime ReadyBefore { get { return (DateTime)this["ReadyBefore"]; } set { this["ReadyBefore"] = value; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } set { this["GoodsId"] = value; } }
        }

        /// <summary>
        /// The departments, for the choice of a department.
        /// </summary>
        public class DepartmentsDataTable : TypedTable<DepartmentsRow>
        {
            /// <summary>
            /// Filled by DepartmentsTableAdapter.GetData, which orders the rows by Name.
            /// </summary>
            public DepartmentsDataTable() : base("Departments")
            {
                AddColumn("Id", typeof(int));
                AddColumn("Name", typeof(string));
            }

            public DepartmentsRow NewDepartmentsRow()
            {
                return (DepartmentsRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DepartmentsRow(builder);
            }
        }

        public class DepartmentsRow : DataRow
        {
            internal DepartmentsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
        }

        /// <summary>
        /// One party with its goods, supplier invoice line and department (PartyesDetail).
        /// </summary>
        public class PartyDetailDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// There is no typed row class or NewRowFromBuilder override here, so cells are read by
            /// column name. The columns follow the aliases in PartyDetailTableAdapter.Fill,
            /// including cName and DepartmentName.
            /// </summary>
            public PartyDetailDataTable() : base("PartyDetail")
            {
                AddColumn("Id", typeof(int));
                AddColumn("FullName", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("cName", typeof(string));
                AddColumn("ContragentDocNumber", typeof(string));
                AddColumn("ContragentDocDate", typeof(DateTime));
                AddColumn("BatchNumber", typeof(string));
                AddColumn("ReadyBefore", typeof(DateTime));
                AddColumn("SupplierPrice", typeof(decimal));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("DocQntty", typeof(int));
                AddColumn("RestQntty", typeof(int));
                AddColumn("BarCode", typeof(string));
                AddColumn("DepartmentName", typeof(string));
            }
        }

        /// <summary>
        /// The movement lines of one party, the incoming one first (PartyesDetail).
        /// </summary>
        public class PartyMovesDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// Column names follow the aliases in PartyMovesTableAdapter.Fill's select list, such
            /// as DocTypeName and DepartmentName, so the adapter's result columns map onto these by
            /// name.
            /// </summary>
            public PartyMovesDataTable() : base("PartyMoves")
            {
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DocTypeName", typeof(string));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DepartmentName", typeof(string));
                AddColumn("Qntty", typeof(int));
                AddColumn("RetailSum", typeof(decimal));
            }
        }

        /// <summary>
        /// One batch with the pack of its goods and whether the pack may be split.
        /// </summary>
        public class PartyDefaultDataTable : TypedTable<PartyDefaultRow>
        {
            public PartyDefaultDataTable() : base("PartyDefault")
            {
                // RestQntty and BarCode come from the party, and AllowUnPack and RetailPack from
                // its goods row, as PartyDefaultTableAdapter.GetData joins them.
                AddColumn("Id", typeof(int));
                AddColumn("GoodsId", typeof(int));
                AddColumn("BarCode", typeof(string));
                AddColumn("RestQntty", typeof(int));
                AddColumn("AllowUnPack", typeof(bool));
                AddColumn("RetailPack", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PartyDefaultRow(builder);
            }
        }

        public class PartyDefaultRow : DataRow
        {
            internal PartyDefaultRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } set { this["GoodsId"] = value; } }
            public string BarCode { get { return (string)this["BarCode"]; } set { this["BarCode"] = value; } }
            public int RestQntty { get { return (int)this["RestQntty"]; } set { this["RestQntty"] = value; } }
            public bool AllowUnPack { get { return (bool)this["AllowUnPack"]; } set { this["AllowUnPack"] = value; } }
            public int RetailPack { get { return (int)this["RetailPack"]; } set { this["RetailPack"] = value; } }
        }

        /// <summary>
        /// The refusal document (goods asked for and absent) that AbsenceDocInsert wrote.
        /// </summary>
        public class AbsenceDocInsertDataTable : TypedTable<AbsenceDocInsertRow>
        {
            public AbsenceDocInsertDataTable() : base("AbsenceDocInsert")
            {
                // After a successful insert the batch selects exactly the new document, so the
                // table holds one row carrying its Id.
                AddColumn("Id", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AbsenceDocInsertRow(builder);
            }
        }

        public class AbsenceDocInsertRow : DataRow
        {
            internal AbsenceDocInsertRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
        }

        /// <summary>
        /// The refusal line that AbsenceLinesInsert wrote.
        /// </summary>
        public class AbsenceLinesInsertDataTable : TypedTable<DataRow>
        {
            public AbsenceLinesInsertDataTable() : base("AbsenceLinesInsert")
            {
                // Same shape, for the inserted line's Id. With no typed row class, the Id is read
                // as row["Id"].
                AddColumn("Id", typeof(int));
            }
        }
    }
}

namespace GarlaTo.DataSets.UtilTableAdapters
{
    /// <summary>
    /// Scalar queries of the Util DataSet.
    /// </summary>
    public partial class UtilQueries : TableAdapter
    {
        /// <summary>
        /// The rest of a party in stock, DBNull for an unknown party.
        /// </summary>
        public object GetPartyCount(int partyId)
        {
            // The outer SELECT around the subquery always yields one row, so an unknown party
            // gives DBNull rather than the null that ExecuteScalar returns for an empty result.
            // Scalar opens the connection only when it is closed and closes it again afterwards.
            return Scalar(Command("SELECT (SELECT RestQntty FROM CD.Parties WHERE Id = @PartyId)", CommandType.Text,
                Parameter("@PartyId", SqlDbType.Int, partyId)));
        }

        /// <summary>
        /// The department user of a login, DBNull for a login that is none.
        /// </summary>
        public object UserIdFromLogin(string login)
        {
            // TOP (1) without ORDER BY takes any one matching user when a login appears more than
            // once. A null login goes out as DBNull through Parameter, matches nothing, and yields
            // DBNull.
            return Scalar(Command("SELECT (SELECT TOP (1) Id FROM CD.DepartmentUsers WHERE Login = @Login)", CommandType.Text,
                Parameter("@Login", SqlDbType.VarChar, login)));
        }

        /// <summary>
        /// The first goods whose name begins with name, DBNull for none.
        /// </summary>
        public object GoodsIdFromName(string name)
        {
            // A prefix match: "Asp" finds "Aspirin" before "Aspirin C", because rows sort by
            // FullName and then by the lowest Id for equal names. Wildcard characters inside name
            // keep their LIKE meaning. A null name makes the pattern NULL, so nothing matches and
            // DBNull comes back.
            return Scalar(Command("SELECT (SELECT TOP (1) Id FROM dbo.vwGoodsDetailed WHERE FullName LIKE @Name + '%' ORDER BY FullName, Id)", CommandType.Text,
                Parameter("@Name", SqlDbType.NVarChar, name)));
        }
    }

    public partial class PartyDefaultTableAdapter : TableAdapter
    {
        public Util.PartyDefaultDataTable GetData(int partyId)
        {
            Util.PartyDefaultDataTable table = new Util.PartyDefaultDataTable();
            // The INNER JOIN means a party whose GoodsId has no CA.Goods row yields an empty
            // table, as does an unknown partyId. Each call returns a fresh table, so earlier
            // results are never merged in.
            Fill(table, Command(@"SELECT p.Id, p.GoodsId, p.BarCode, p.RestQntty, g.AllowUnPack, g.RetailPack
FROM CD.Parties AS p INNER JOIN CA.Goods AS g ON g.Id = p.GoodsId
WHERE p.Id = @PartyId", CommandType.Text, Parameter("@PartyId", SqlDbType.Int, partyId)));
            return table;
        }
    }

    /// <summary>
    /// Writes the header of a refusal document (type 14); supplier is a contragent's name.
    /// </summary>
    public partial class AbsenceDocInsertTableAdapter : TableAdapter
    {
        public Util.AbsenceDocInsertDataTable GetData(DateTime docDate, string supplier, string supplierDocNumber, DateTime supplierDocDate, string mw)
        {
            Util.AbsenceDocInsertDataTable table = new Util.AbsenceDocInsertDataTable();
            // One batch: the INSERT writes the header, and the SELECT returns the new row by
            // SCOPE_IDENTITY, which Fill loads into the Id column. A supplier name with no
            // CA.Contragents row stores ContragentId 0 through ISNULL. With duplicate names, TOP
            // (1) takes any one of them. MD is the server's GETDATE(), not a client time.
            Fill(table, Command(@"INSERT INTO CA.Documents (DocTypeId, DocDate, ContragentId, ContragentDocNumber, ContragentDocDate, MD, MW)
VALUES (14, @DocDate, ISNULL((SELECT TOP (1) Id FROM CA.Contragents WHERE Name = @Supplier), 0), @ContragentDocNumber, @ContragentDocDate, GETDATE(), @MW);
SELECT Id FROM CA.Documents WHERE Id = SCOPE_IDENTITY()", CommandType.Text,
                Parameter("@DocDate", SqlDbType.DateTime, docDate),
                Parameter("@Supplier", SqlDbType.NVarChar, supplier),
                Parameter("@ContragentDocNumber", SqlDbType.VarChar, supplierDocNumber),
                Parameter("@ContragentDocDate", SqlDbType.DateTime, supplierDocDate),
                Parameter("@MW", SqlDbType.VarChar, mw)));
            return table;
        }
    }

    /// <summary>
    /// Writes a line of a refusal document: the goods asked for and how many.
    /// </summary>
    public partial class AbsenceLinesInsertTableAdapter : TableAdapter
    {
        public Util.AbsenceLinesInsertDataTable GetData(int docId, int goodsId, int qntty, string note, DateTime md, string mw)
        {
            Util.AbsenceLinesInsertDataTable table = new Util.AbsenceLinesInsertDataTable();
            // Unlike the header insert, MD here comes from the caller. A null note is sent as
            // DBNull by Parameter. The trailing SELECT returns the new line's Id into the table.
            Fill(table, Command(@"INSERT INTO CD.ManageDocLines (DocId, GoodsId, Qntty, Note, MD, MW)
VALUES (@DocId, @GoodsId, @Qntty, @Note, @MD, @MW);
SELECT Id FROM CD.ManageDocLines WHERE Id = SCOPE_IDENTITY()", CommandType.Text,
                Parameter("@DocId", SqlDbType.Int, docId),
                Parameter("@GoodsId", SqlDbType.Int, goodsId),
                Parameter("@Qntty", SqlDbType.Int, qntty),
                Parameter("@Note", SqlDbType.VarChar, note),
                Parameter("@MD", SqlDbType.DateTime, md),
                Parameter("@MW", SqlDbType.VarChar, mw)));
            return table;
        }
    }

    public partial class UtilQueries
    {
        /// <summary>
        /// The department of this database (PR.DepartmentOptions), null where none is set.
        /// </summary>
        public int? CurrentDepartment()
        {
            // Unlike the wrapped subqueries above, this bare TOP (1) returns no row when
            // PR.DepartmentOptions is empty, so ExecuteScalar gives null, while a NULL
            // DepartmentId gives DBNull; both map to null. The (int?) unboxing needs the column to
            // arrive as int, or it throws InvalidCastException. The lowest id is taken, the same
            // rule Data.Sync.IsOffice applies.
            object o = Scalar(Command("SELECT TOP (1) DepartmentId FROM PR.DepartmentOptions ORDER BY DepartmentId", CommandType.Text));
            return o == null || o == DBNull.Value ? null : (int?)o;
        }

        /// <summary>
        /// The retail value of all stock, null when there is none.
        /// </summary>
        public decimal? AllPartySumm()
        {
            // SUM over no rows still returns one row holding NULL, so the result is null when no
            // party has RestQntty above 0. Parties with zero or negative rest are left out of the
            // total. The (decimal?) unboxing needs the sum to arrive as decimal.
            object o = Scalar(Command("SELECT SUM(RestQntty * RetailPrice) FROM CD.Parties WHERE RestQntty > 0", CommandType.Text));
            return o == null || o == DBNull.Value ? null : (decimal?)o;
        }

        /// <summary>
        /// The goods a pack of goodsId is split into, DBNull where none.
        /// </summary>
        public object GoodChildId(int goodsId)
        {
            // Wrapped like GetPartyCount: DBNull comes back both for an unknown goodsId and for
            // goods whose ChildId is NULL, so the result does not tell the two apart.
            return Scalar(Command("SELECT (SELECT ChildId FROM CA.Goods WHERE Id = @GoodsId)", CommandType.Text,
                Parameter("@GoodsId", SqlDbType.Int, goodsId)));
        }
    }

    public partial class DepartmentsTableAdapter : TableAdapter
    {
        public Util.DepartmentsDataTable GetData()
        {
            Util.DepartmentsDataTable table = new Util.DepartmentsDataTable();
            // Fill clears the new table before loading, and the table is returned to the caller
            // sorted by Name.
            Fill(table, Command("SELECT Id, Name FROM CO.Departments ORDER BY Name", CommandType.Text));
            return table;
        }
    }

    /// <summary>
    /// Made by the stock list's designer; the list is filled by Data.Party.PopulatePartyTable.
    /// </summary>
    public partial class CurrentPartyTableAdapter : TableAdapter
    {
    }

    public partial class PartyDetailTableAdapter : TableAdapter
    {
        /// <summary>
        /// This public overload passes the caller's table to the protected Fill(DataTable,
        /// SqlCommand). That method clears the table first while ClearBeforeFill is true and
        /// returns the number of rows loaded, which is 0 for an unknown party or one whose goods
        /// has no vwGoodsDetailed row. The LEFT JOINs keep a party with no input line, contragent
        /// or department, leaving those columns DBNull.
        /// </summary>
        public int Fill(Util.PartyDetailDataTable dataTable, int partyId)
        {
            return Fill(dataTable, Command(@"SELECT p.Id, g.FullName, g.ManufacturerName, c.Name AS cName, il.ContragentDocNumber,
il.ContragentDocDate, il.BatchNumber, il.ReadyBefore, il.SupplierPrice, p.RetailPrice, il.DocQntty, p.RestQntty, p.BarCode,
dep.Name AS DepartmentName
FROM CD.Parties AS p INNER JOIN vwGoodsDetailed AS g ON g.Id = p.GoodsId
LEFT OUTER JOIN CD.InputLines AS il ON il.Id = p.InputLineId
LEFT OUTER JOIN CA.Contragents AS c ON c.Id = il.ContragentId
LEFT OUTER JOIN CO.Departments AS dep ON dep.Id = p.DepartmentId
WHERE p.Id = @PartyId", CommandType.Text, Parameter("@PartyId", SqlDbType.Int, partyId)));
        }
    }

    public partial class PartyMovesTableAdapter : TableAdapter
    {
        /// <summary>
        /// Lines are ordered by document date and, within one date, by line Id. The INNER JOINs
        /// drop lines whose document or document type has no matching row. A document without a
        /// department keeps its line, with DepartmentName DBNull. The return value is the number of
        /// lines loaded.
        /// </summary>
        public int Fill(Util.PartyMovesDataTable dataTable, int partyId)
        {
            return Fill(dataTable, Command(@"SELECT d.DocDate, t.Name AS DocTypeName, d.DocNumber, dep.Name AS DepartmentName, l.Qntty, l.RetailSum
FROM CA.GoodsDocLines AS l INNER JOIN CA.Documents AS d ON d.Id = l.DocId
INNER JOIN CO.DocTypes AS t ON t.Id = d.DocTypeId
LEFT OUTER JOIN CO.Departments AS dep ON dep.Id = d.DepartmentId
WHERE l.PartyId = @PartyId
ORDER BY d.DocDate, l.Id", CommandType.Text, Parameter("@PartyId", SqlDbType.Int, partyId)));
        }
    }
}
