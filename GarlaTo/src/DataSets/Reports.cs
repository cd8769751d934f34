/*
 * Holds the tables behind the printed stock and supplier-return forms, and the adapters that load
 * them from SQL Server. The Reports constructor adds each table to the DataSet, including the
 * return and transfer tables made by InitSupplierReturnTables and InitTorg13, and the properties
 * hand out those same instances. Abstract base tables share the header and line columns between
 * forms, and each derived table appends its own columns and names its row type. Every adapter but
 * the price-tag one runs a parameterized query on one document id and passes the command to the
 * shared Fill; header queries also require a fixed document type.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Reports": the data of the printed forms.
    /// </summary>
    public partial class Reports : DataSet
    {
        /// <summary>
        /// Set in the constructor; the properties below return these same instances, which are also
        /// the ones registered in Tables.
        /// </summary>
        private Mx15_InfoDataTable tableMx15_Info;
        private Mx15_DataDataTable tableMx15_Data;
        private Torg16_InfoDataTable tableTorg16_Info;
        private Torg16_DataDataTable tableTorg16_Data;
        private ZennikDataTable tableZennik;

        /// <summary>
        /// Registers the tables in a fixed order: the five stock-form tables, then the four return
        /// tables, then the two transfer tables. The Init helpers must run here, so that their
        /// fields are set before any property reads them.
        /// </summary>
        public Reports()
        {
            DataSetName = "Reports";
            tableMx15_Info = new Mx15_InfoDataTable();
            Tables.Add(tableMx15_Info);
            tableMx15_Data = new Mx15_DataDataTable();
            Tables.Add(tableMx15_Data);
            tableTorg16_Info = new Torg16_InfoDataTable();
            Tables.Add(tableTorg16_Info);
            tableTorg16_Data = new Torg16_DataDataTable();
            Tables.Add(tableTorg16_Data);
            tableZennik = new ZennikDataTable();
            Tables.Add(tableZennik);
            InitSupplierReturnTables();
            InitTorg13();
        }

        public Mx15_InfoDataTable Mx15_Info
        {
            get { return tableMx15_Info; }
        }

        public Mx15_DataDataTable Mx15_Data
        {
            get { return tableMx15_Data; }
        }

        public Torg16_InfoDataTable Torg16_Info
        {
            get { return tableTorg16_Info; }
        }

        public Torg16_DataDataTable Torg16_Data
        {
            get { return tableTorg16_Data; }
        }

        /// <summary>
        /// The header of a printed stock document: the pharmacy, number, date and note.
        /// </summary>
        public abstract class StockDocInfoDataTable<TRow> : TypedTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Derived constructors run this first, so these five columns always precede any a
            /// derived table adds; Torg13_Info, for example, gets DepartmentName as its sixth
            /// column.
            /// </summary>
            protected StockDocInfoDataTable(string tableName) : base(tableName)
            {
                AddColumn("Id", typeof(int));
                AddColumn("AptekaName", typeof(string));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("Note", typeof(string));
            }
        }

        /// <summary>
        /// Shared base of the stock header rows. Only DocNumber and DocDate have typed properties,
        /// and the other columns are read through the indexer; both casts throw
        /// InvalidCastException on a DBNull field.
        /// </summary>
        public class StockDocInfoRow : DataRow
        {
            internal StockDocInfoRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string DocNumber { get { return (string)this["DocNumber"]; } set { this["DocNumber"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
        }

        /// <summary>
        /// The lines of a printed write-off or repricing.
        /// </summary>
        public abstract class StockDocDataDataTable<TRow> : TypedTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Seven columns common to write-off and repricing lines; the derived tables append
            /// their barcode, price and sum columns after them.
            /// </summary>
            protected StockDocDataDataTable(string tableName) : base(tableName)
            {
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Qntty", typeof(int));
                AddColumn("ReasonName", typeof(string));
                AddColumn("ReasonText", typeof(string));
                AddColumn("QualityLossMark", typeof(string));
                AddColumn("Note", typeof(string));
            }
        }

        public class Mx15_InfoDataTable : StockDocInfoDataTable<Mx15_InfoRow>
        {
            public Mx15_InfoDataTable() : base("Mx15_Info")
            {
            }

            /// <summary>
            /// Makes the table build Mx15_InfoRow objects, so its rows can be cast to that type and
            /// to StockDocInfoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Mx15_InfoRow(builder);
            }
        }

        public class Mx15_InfoRow : StockDocInfoRow
        {
            internal Mx15_InfoRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class Mx15_DataDataTable : StockDocDataDataTable<Mx15_DataRow>
        {
            public Mx15_DataDataTable() : base("Mx15_Data")
            {
                // Repricing lines carry both the old and the new barcode, price and sum.
                // Mx15_DataTableAdapter fills the old ones from the line's party and the new ones
                // from the party named in RepriceWriteoffLines.
                AddColumn("OldBarCode", typeof(string));
                AddColumn("OldRetailPrice", typeof(decimal));
                AddColumn("OldRetailSum", typeof(decimal));
                AddColumn("NewBarCode", typeof(string));
                AddColumn("NewRetailPrice", typeof(decimal));
                AddColumn("NewRetailSum", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Mx15_DataRow(builder);
            }
        }

        /// <summary>
        /// Has no typed properties, so its columns are read by name through the DataRow indexer.
        /// </summary>
        public class Mx15_DataRow : DataRow
        {
            internal Mx15_DataRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class Torg16_InfoDataTable : StockDocInfoDataTable<Torg16_InfoRow>
        {
            public Torg16_InfoDataTable() : base("Torg16_Info")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Torg16_InfoRow(builder);
            }
        }

        public class Torg16_InfoRow : StockDocInfoRow
        {
            internal Torg16_InfoRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class Torg16_DataDataTable : StockDocDataDataTable<Torg16_DataRow>
        {
            public Torg16_DataDataTable() : base("Torg16_Data")
            {
                // Write-off lines carry a single barcode, price and sum after the seven shared
                // line columns.
                AddColumn("Barcode", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("RetailSum", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Torg16_DataRow(builder);
            }
        }

        public class Torg16_DataRow : DataRow
        {
            internal Torg16_DataRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public ZennikDataTable Zennik
        {
            get { return tableZennik; }
        }

        /// <summary>
        /// Price tags: one a party, with its goods' names and retail price.
        /// </summary>
        public class ZennikDataTable : TypedTable<DataRow>
        {
            public ZennikDataTable() : base("Zennik")
            {
                // These names match the aliases of the SELECT in ZennikTableAdapter.Fill. The
                // table is typed with plain DataRow, so these columns are read by name.
                AddColumn("Id", typeof(int));
                AddColumn("FullName", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("CountryName", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("BarCode", typeof(string));
            }
        }

        #region Returns to suppliers: the return act (ShortageReport) and the TORG-12 invoice
        /// <summary>
        /// Created by InitSupplierReturnTables, which the constructor calls after the five
        /// stock-form tables are added.
        /// </summary>
        private ShortageReport_InfoDataTable tableShortageReport_Info;
        private ShortageReport_DataDataTable tableShortageReport_Data;
        private Torg12_InfoDataTable tableTorg12_Info;
        private Torg12_SupplierReturnDataTable tableTorg12_SupplierReturn;

        /// <summary>
        /// Adds the act's header and lines, then the invoice's header and lines, each field
        /// assigned before its Tables.Add.
        /// </summary>
        private void InitSupplierReturnTables()
        {
            tableShortageReport_Info = new ShortageReport_InfoDataTable();
            Tables.Add(tableShortageReport_Info);
            tableShortageReport_Data = new ShortageReport_DataDataTable();
            Tables.Add(tableShortageReport_Data);
            tableTorg12_Info = new Torg12_InfoDataTable();
            Tables.Add(tableTorg12_Info);
            tableTorg12_SupplierReturn = new Torg12_SupplierReturnDataTable();
            Tables.Add(tableTorg12_SupplierReturn);
        }

        public ShortageReport_InfoDataTable ShortageReport_Info
        {
            get { return tableShortageReport_Info; }
        }

        public ShortageReport_DataDataTable ShortageReport_Data
        {
            get { return tableShortageReport_Data; }
        }

        public Torg12_InfoDataTable Torg12_Info
        {
            get { return tableTorg12_Info; }
        }

        public Torg12_SupplierReturnDataTable Torg12_SupplierReturn
        {
            get { return tableTorg12_SupplierReturn; }
        }

        /// <summary>
        /// The header of a printed return to a supplier: number, date, the pharmacy, the supplier
        /// and the note, in the order of the report's Info table.
        /// </summary>
        public abstract class SupplierReturnInfoDataTable<TRow> : TypedTable<TRow> where TRow : DataRow
        {
            protected SupplierReturnInfoDataTable(string tableName) : base(tableName)
            {
                // Number and Date receive the SELECT aliases DocNumber AS Number and DocDate AS
                // Date from SupplierReturnInfoTableAdapter.Fill.
                AddColumn("Number", typeof(string));
                AddColumn("Date", typeof(DateTime));
                AddColumn("AptekaName", typeof(string));
                AddColumn("SupplierName", typeof(string));
                AddColumn("Note", typeof(string));
            }
        }

        /// <summary>
        /// Number and Date are read-only properties, so writes go through the indexer; either
        /// getter throws InvalidCastException if its field is DBNull.
        /// </summary>
        public class SupplierReturnInfoRow : DataRow
        {
            internal SupplierReturnInfoRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Number { get { return (string)this["Number"]; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } }
        }

        public class ShortageReport_InfoDataTable : SupplierReturnInfoDataTable<ShortageReport_InfoRow>
        {
            public ShortageReport_InfoDataTable() : base("ShortageReport_Info")
            {
            }

            /// <summary>
            /// Makes the table build ShortageReport_InfoRow objects, so its rows can be cast to
            /// SupplierReturnInfoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShortageReport_InfoRow(builder);
            }
        }

        public class ShortageReport_InfoRow : SupplierReturnInfoRow
        {
            internal ShortageReport_InfoRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class Torg12_InfoDataTable : SupplierReturnInfoDataTable<Torg12_InfoRow>
        {
            public Torg12_InfoDataTable() : base("Torg12_Info")
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Torg12_InfoRow(builder);
            }
        }

        public class Torg12_InfoRow : SupplierReturnInfoRow
        {
            internal Torg12_InfoRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        /// <summary>
        /// The lines of the return act at retail prices, in the order of the report's Data table.
        /// </summary>
        public class ShortageReport_DataDataTable : TypedTable<DataRow>
        {
            public ShortageReport_DataDataTable() : base("ShortageReport_Data")
            {
                // RetailSum here is the line's stored sum, while the invoice's SupplierSum is
                // computed in its query; in both tables Qntty arrives already negated.
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("BatchNumber", typeof(string));
                AddColumn("Qntty", typeof(int));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("Note", typeof(string));
            }
        }

        /// <summary>
        /// The lines of the TORG-12 return invoice at the supplier's prices, in the order of the
        /// report's Data table.
        /// </summary>
        public class Torg12_SupplierReturnDataTable : TypedTable<DataRow>
        {
            public Torg12_SupplierReturnDataTable() : base("Torg12_SupplierReturn")
            {
                // NDSTax is a byte column, and SupplierPrice and SupplierSum come from the party's
                // input line rather than from the party itself.
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("BatchNumber", typeof(string));
                AddColumn("Qntty", typeof(int));
                AddColumn("NDSTax", typeof(byte));
                AddColumn("SupplierPrice", typeof(decimal));
                AddColumn("SupplierSum", typeof(decimal));
            }
        }

        #endregion

        // The internal transfer note ТОРГ-13 (Stock/ShiftOutRpt) -----------------------------------

        private Torg13_InfoDataTable tableTorg13_Info;
        private Torg13_DataDataTable tableTorg13_Data;

        /// <summary>
        /// Each assignment inside Add sets the field and registers that same table in one step. The
        /// constructor calls this last, so these two tables come after all the others in Tables.
        /// </summary>
        private void InitTorg13()
        {
            Tables.Add(tableTorg13_Info = new Torg13_InfoDataTable());
            Tables.Add(tableTorg13_Data = new Torg13_DataDataTable());
        }

        public Torg13_InfoDataTable Torg13_Info { get { return tableTorg13_Info; } }

        public Torg13_DataDataTable Torg13_Data { get { return tableTorg13_Data; } }

        /// <summary>
        /// The header of a printed outgoing transfer, with the department that receives it.
        /// </summary>
        public class Torg13_InfoDataTable : StockDocInfoDataTable<Torg13_InfoRow>
        {
            public Torg13_InfoDataTable() : base("Torg13_Info")
            {
                // Added after the five shared header columns; Torg13_InfoTableAdapter fills it
                // with the department's short or full name.
                AddColumn("DepartmentName", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Torg13_InfoRow(builder);
            }
        }

        public class Torg13_InfoRow : StockDocInfoRow
        {
            internal Torg13_InfoRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        /// <summary>
        /// The lines of a printed outgoing transfer.
        /// </summary>
        public class Torg13_DataDataTable : TypedTable<DataRow>
        {
            public Torg13_DataDataTable() : base("Torg13_Data")
            {
                // Transfer lines have no reason columns; RetailSum is the line's stored sum,
                // negated by Torg13_DataTableAdapter.
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Barcode", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("Qntty", typeof(int));
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("Note", typeof(string));
            }
        }
    }
}

namespace GarlaTo.DataSets.ReportsTableAdapters
{
    /// <summary>
    /// The header of the printed write-off (Torg16, type 9) or repricing (Mx15, type 10).
    /// </summary>
    public abstract class StockDocInfoTableAdapter : TableAdapter
    {
        private readonly int docTypeId;

        protected StockDocInfoTableAdapter(int docTypeId)
        {
            this.docTypeId = docTypeId;
        }

        /// <summary>
        /// A docId that belongs to another document type yields no header row. The LEFT JOIN on the
        /// Contragents row with Id 0 keeps the header even if that row is absent, leaving
        /// AptekaName null.
        /// </summary>
        protected int Fill(DataTable dataTable, int docId)
        {
            return Fill(dataTable, Command(@"SELECT d.Id, c.Name AS AptekaName, d.DocNumber, d.DocDate, d.Note
FROM CA.Documents AS d LEFT OUTER JOIN CA.Contragents AS c ON c.Id = 0
WHERE d.Id = @DocId AND d.DocTypeId = @DocTypeId", CommandType.Text,
                Parameter("@DocId", SqlDbType.Int, docId),
                Parameter("@DocTypeId", SqlDbType.Int, docTypeId)));
        }
    }

    public partial class Mx15_InfoTableAdapter : StockDocInfoTableAdapter
    {
        public Mx15_InfoTableAdapter() : base(10)
        {
        }

        /// <summary>
        /// The cast to DataTable makes the call bind to the protected base overload instead of
        /// recursing into this method.
        /// </summary>
        public int Fill(Reports.Mx15_InfoDataTable dataTable, int docId)
        {
            return Fill((DataTable)dataTable, docId);
        }
    }

    public partial class Torg16_InfoTableAdapter : StockDocInfoTableAdapter
    {
        public Torg16_InfoTableAdapter() : base(9)
        {
        }

        /// <summary>
        /// Same overload cast as in Mx15_InfoTableAdapter.
        /// </summary>
        public int Fill(Reports.Torg16_InfoDataTable dataTable, int docId)
        {
            return Fill((DataTable)dataTable, docId);
        }
    }

    /// <summary>
    /// The lines of a printed repricing: the quantity at the old and at the new price.
    /// </summary>
    public partial class Mx15_DataTableAdapter : TableAdapter
    {
        public int Fill(Reports.Mx15_DataDataTable dataTable, int docId)
        {
            // Quantities and the old sum are negated, so a line stored with Qntty -3 and RetailSum
            // -30.00 prints 3 and 30.00. At a new price of 12.50, NewRetailSum is 3 × 12.50 =
            // 37.50, cast to two decimal places. The inner joins drop any line lacking a
            // RepriceWriteoffLines row, a reason, either party or goods data, and rows come in
            // line id order.
            return Fill(dataTable, Command(@"SELECT g.FullName AS Name, g.ManufacturerName, -l.Qntty AS Qntty,
    rr.Name AS ReasonName, r.ReasonText, r.QualityLossMark, l.Note,
    p.BarCode AS OldBarCode, p.RetailPrice AS OldRetailPrice, -l.RetailSum AS OldRetailSum,
    np.BarCode AS NewBarCode, np.RetailPrice AS NewRetailPrice, CAST(-l.Qntty * np.RetailPrice AS decimal(19,2)) AS NewRetailSum
FROM CA.GoodsDocLines AS l
    INNER JOIN CA.RepriceWriteoffLines AS r ON r.LineId = l.Id
    INNER JOIN CO.RepriceWriteoffReason AS rr ON rr.Id = r.ReasonId
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    INNER JOIN CD.Parties AS np ON np.Id = r.NewPartyId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId
ORDER BY l.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }
    }

    /// <summary>
    /// The lines of a printed write-off.
    /// </summary>
    public partial class Torg16_DataTableAdapter : TableAdapter
    {
        public int Fill(Reports.Torg16_DataDataTable dataTable, int docId)
        {
            // Same joins as the repricing query minus the new party, so barcode and price come
            // from the line's own party only. Qntty and RetailSum are negated, and lines without a
            // RepriceWriteoffLines row are left out.
            return Fill(dataTable, Command(@"SELECT g.FullName AS Name, g.ManufacturerName, -l.Qntty AS Qntty,
    rr.Name AS ReasonName, r.ReasonText, r.QualityLossMark, l.Note,
    p.BarCode AS Barcode, p.RetailPrice, -l.RetailSum AS RetailSum
FROM CA.GoodsDocLines AS l
    INNER JOIN CA.RepriceWriteoffLines AS r ON r.LineId = l.Id
    INNER JOIN CO.RepriceWriteoffReason AS rr ON rr.Id = r.ReasonId
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId
ORDER BY l.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }
    }

    public partial class ZennikTableAdapter : TableAdapter
    {
        /// <summary>
        /// The parties of the document &lt;r&gt;&lt;i v="partyId"/&gt;…&lt;/r&gt;.
        /// </summary>
        public int Fill(Reports.ZennikDataTable dataTable, string xml)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            // LoadXml throws XmlException on malformed input, before any SQL is built.
            document.LoadXml(xml);
            // The command starts with empty text because the IN list can only be written once the
            // parameters are counted.
            SqlCommand command = Command("", CommandType.Text);
            foreach (System.Xml.XmlElement i in document.SelectNodes("/r/i"))
                command.Parameters.Add(Parameter("@P" + command.Parameters.Count, SqlDbType.Int, int.Parse(i.GetAttribute("v"))));
            // Rebuilds the same names in the same order, so the IN list lines up with the
            // parameters added above.
            string[] names = new string[command.Parameters.Count];
            for (int n = 0; n < names.Length; n++)
                names[n] = "@P" + n;
            // Needs at least one i element, since the IN list has exactly one name per element. A
            // party id repeated in the XML still yields one row. Ordering by FullName, then Id,
            // keeps the tags of the same goods together.
            command.CommandText = @"SELECT p.Id, g.FullName, g.ManufacturerName, g.CountryName, p.RetailPrice, p.BarCode
FROM CD.Parties AS p INNER JOIN vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE p.Id IN (" + string.Join(", ", names) + @")
ORDER BY g.FullName, p.Id";
            return Fill(dataTable, command);
        }
    }

    #region Returns to suppliers: the return act (ShortageReport) and the TORG-12 invoice
    /// <summary>
    /// The header of a printed return to a supplier (document type 8).
    /// </summary>
    public abstract class SupplierReturnInfoTableAdapter : TableAdapter
    {
        protected int Fill(DataTable dataTable, int docId)
        {
            // The document type is fixed in the query, so all four subclasses share this header
            // query. Both contragent joins are LEFT, so a missing pharmacy or supplier row leaves
            // that name null instead of dropping the header.
            return Fill(dataTable, Command(@"SELECT d.DocNumber AS Number, d.DocDate AS Date, a.Name AS AptekaName, c.Name AS SupplierName, d.Note
FROM CA.Documents AS d
    LEFT OUTER JOIN CA.Contragents AS a ON a.Id = 0
    LEFT OUTER JOIN CA.Contragents AS c ON c.Id = d.ContragentId
WHERE d.Id = @DocId AND d.DocTypeId = 8", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }

        protected const string LinesSql = @"FROM CA.GoodsDocLines AS l
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    INNER JOIN CD.InputLines AS il ON il.Id = p.InputLineId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId
ORDER BY l.Id";
    }

    public partial class ShortageReport_InfoTableAdapter : SupplierReturnInfoTableAdapter
    {
        public int Fill(Reports.ShortageReport_InfoDataTable dataTable, int docId)
        {
            // The cast binds the call to the protected base Fill instead of this typed overload.
            return Fill((DataTable)dataTable, docId);
        }
    }

    public partial class Torg12_InfoTableAdapter : SupplierReturnInfoTableAdapter
    {
        public int Fill(Reports.Torg12_InfoDataTable dataTable, int docId)
        {
            return Fill((DataTable)dataTable, docId);
        }
    }

    public partial class ShortageReport_DataTableAdapter : SupplierReturnInfoTableAdapter
    {
        public int Fill(Reports.ShortageReport_DataDataTable dataTable, int docId)
        {
            // The class derives from the header adapter to reach LinesSql. RetailSum is the
            // negated stored line sum, and RetailPrice is the party's RetailPrice column.
            return Fill(dataTable, Command(@"SELECT g.FullName AS Name, g.ManufacturerName, il.BatchNumber, -l.Qntty AS Qntty,
    p.RetailPrice, -l.RetailSum AS RetailSum, l.Note
" + LinesSql, CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }
    }

    public partial class Torg12_SupplierReturnTableAdapter : SupplierReturnInfoTableAdapter
    {
        public int Fill(Reports.Torg12_SupplierReturnDataTable dataTable, int docId)
        {
            // SupplierSum is computed from the negated quantity and the input line's
            // SupplierPrice; for example, Qntty -2 at 12.50 gives 25.00, held to two decimal
            // places by the cast.
            return Fill(dataTable, Command(@"SELECT g.FullName AS Name, g.ManufacturerName, il.BatchNumber, -l.Qntty AS Qntty,
    il.NDSTax, il.SupplierPrice, CAST(-l.Qntty * il.SupplierPrice AS decimal(19,2)) AS SupplierSum
" + LinesSql, CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }
    }

    #endregion

    public partial class Torg13_InfoTableAdapter : TableAdapter
    {
        public int Fill(Reports.Torg13_InfoDataTable dataTable, int docId)
        {
            // The document type is fixed in the query, and the same join on the Contragents row
            // with Id 0 supplies AptekaName. ISNULL prints the department's ShortName when
            // present, otherwise its Name; a document with no matching department gets a null
            // DepartmentName through the LEFT JOIN.
            return Fill(dataTable, Command(@"SELECT d.Id, c.Name AS AptekaName, d.DocNumber, d.DocDate, d.Note, ISNULL(dep.ShortName, dep.Name) AS DepartmentName
FROM CA.Documents AS d LEFT OUTER JOIN CA.Contragents AS c ON c.Id = 0
    LEFT OUTER JOIN CO.Departments AS dep ON dep.Id = d.ShiftDepartmentId
WHERE d.Id = @DocId AND d.DocTypeId = 4", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }
    }

    public partial class Torg13_DataTableAdapter : TableAdapter
    {
        public int Fill(Reports.Torg13_DataDataTable dataTable, int docId)
        {
            // Same line joins as the write-off query but without the reason tables, so every line
            // with a party and goods data prints. Qntty and RetailSum are negated, and rows come
            // in line id order.
            return Fill(dataTable, Command(@"SELECT g.FullName AS Name, g.ManufacturerName, p.BarCode AS Barcode, p.RetailPrice,
    -l.Qntty AS Qntty, -l.RetailSum AS RetailSum, l.Note
FROM CA.GoodsDocLines AS l
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId
ORDER BY l.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }
    }
}
