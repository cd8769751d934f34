/*
 * Declares the typed tables of the waybillsData set for supplier invoices and returns to
 * suppliers, together with the adapters that fill and write them on SQL Server through the
 * TableAdapter helpers Command, Parameter, Fill, Execute and Update. The set's Init…Tables methods
 * create the tables once and add them to Tables, and the properties hand out those same instances.
 * The invoice adapters read headers and lines, call stored procedures and get back one-row result
 * tables. The return adapters read headers, lines and the parties still in stock, and write
 * changes one row at a time. Output parameters named like columns (@Id, @DocNumber, @MD) flow back
 * into the rows. Lines send DocId exactly as it stands in the row, so a line of a new header needs
 * the Id that the header receives when it is saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "waybillsData": supplier invoices and orders. The tables of the supplier
    /// invoices taken in from supplier files and edited by hand stand here.
    /// </summary>
    public partial class waybillsData : DataSet
    {
        #region Supplier invoices (ReceptionGoods)
        /// <summary>
        /// These fields are null until InitReceptionTables runs. The properties below return them
        /// unchanged, so reading a property earlier gives null.
        /// </summary>
        private CurrentNaklDataTable tableCurrentNakl;
        private SetificatedOrgDataTable tableSetificatedOrg;
        private SupplierInvoicesDataTable tableSupplierInvoices;

        /// <summary>
        /// Each constructor gives its table a fixed name, and DataSet.Tables.Add throws
        /// DuplicateNameException when a table of that name is already present. This method can
        /// therefore run only once per set.
        /// </summary>
        private void InitReceptionTables()
        {
            tableCurrentNakl = new CurrentNaklDataTable();
            Tables.Add(tableCurrentNakl);
            tableSetificatedOrg = new SetificatedOrgDataTable();
            Tables.Add(tableSetificatedOrg);
            tableSupplierInvoices = new SupplierInvoicesDataTable();
            Tables.Add(tableSupplierInvoices);
        }

        public CurrentNaklDataTable CurrentNakl
        {
            get { return tableCurrentNakl; }
        }

        public SetificatedOrgDataTable SetificatedOrg
        {
            get { return tableSetificatedOrg; }
        }

        public SupplierInvoicesDataTable SupplierInvoices
        {
            get { return tableSupplierInvoices; }
        }

        /// <summary>
        /// The lines of one supplier invoice with the batches they made.
        /// </summary>
        public class CurrentNaklDataTable : TypedTable<CurrentNaklRow>
        {
            /// <summary>
            /// The column names must match the names the adapter's query returns, because
            /// SqlDataAdapter.Fill matches result columns by name. With the default
            /// MissingSchemaAction.Add, a renamed column here, or a dropped alias such as "il.Qntty
            /// AS [Count]", makes Fill add a new column instead of filling this one.
            /// </summary>
            public CurrentNaklDataTable() : base("CurrentNakl")
            {
                AddColumn("Id", typeof(int));
                AddColumn("MD", typeof(DateTime));
                AddColumn("BarCode", typeof(string));
                AddColumn("SupplierGoodsId", typeof(int));
                AddColumn("GoodsId", typeof(int));
                AddColumn("FullName", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("Count", typeof(int));
                AddColumn("RetailMarkup", typeof(double));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("NDSTax", typeof(byte));
                AddColumn("SupplierSumNOTAX", typeof(decimal));
                AddColumn("SupplierPrice", typeof(decimal));
                AddColumn("NDSValue", typeof(decimal));
                AddColumn("ImportMarkup", typeof(double));
                AddColumn("ManufacturerPrice", typeof(decimal));
                AddColumn("ReadyBefore", typeof(DateTime));
                AddColumn("MadeDate", typeof(DateTime));
                AddColumn("ReestrPrice", typeof(decimal));
                AddColumn("ReestrDate", typeof(DateTime));
                AddColumn("GTDNumber", typeof(string));
                AddColumn("CertificateNumber", typeof(string));
                AddColumn("CertificateDate", typeof(DateTime));
                AddColumn("SupplierMarkup", typeof(double));
                AddColumn("Note", typeof(string));
                AddColumn("BatchNumber", typeof(string));
            }

            /// <summary>
            /// DataTable calls this for every new row, including the rows Fill creates. That is why
            /// every row of this table is a CurrentNaklRow and the casts in TypedTable hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CurrentNaklRow(builder);
            }
        }

        public class CurrentNaklRow : DataRow
        {
            internal CurrentNaklRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// These getters cast the stored object straight to the column type, so a DBNull in any
            /// of them throws InvalidCastException. BarCode is the exception: it returns null
            /// instead.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } }
            public string BarCode { get { return IsNull("BarCode") ? null : (string)this["BarCode"]; } }
            public int SupplierGoodsId { get { return (int)this["SupplierGoodsId"]; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } }
            public string FullName { get { return (string)this["FullName"]; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } }
            public int Count { get { return (int)this["Count"]; } }
            public double RetailMarkup { get { return (double)this["RetailMarkup"]; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } }
            public byte NDSTax { get { return (byte)this["NDSTax"]; } }
            public decimal SupplierSumNOTAX { get { return (decimal)this["SupplierSumNOTAX"]; } }
            public decimal SupplierPrice { get { return (decimal)this["SupplierPrice"]; } }
            public decimal NDSValue { get { return (decimal)this["NDSValue"]; } }
            public double ImportMarkup { get { return (double)this["ImportMarkup"]; } }
            public decimal ManufacturerPrice { get { return (decimal)this["ManufacturerPrice"]; } }
            public DateTime ReadyBefore { get { return (DateTime)this["ReadyBefore"]; } }
            public DateTime MadeDate { get { return (DateTime)this["MadeDate"]; } }
            public decimal ReestrPrice { get { return (decimal)this["ReestrPrice"]; } }
            public DateTime ReestrDate { get { return (DateTime)this["ReestrDate"]; } }
            public string GTDNumber { get { return (string)this["GTDNumber"]; } }
            public string CertificateNumber { get { return (string)this["CertificateNumber"]; } }
            public DateTime CertificateDate { get { return (DateTime)this["CertificateDate"]; } }
            public double SupplierMarkup { get { return (double)this["SupplierMarkup"]; } }
            public string Note { get { return (string)this["Note"]; } }
            public string BatchNumber { get { return (string)this["BatchNumber"]; } }

            /// <summary>
            /// Null checks exist only for RetailMarkup and the columns after it. Id, MD, BarCode,
            /// SupplierGoodsId, GoodsId, FullName, ManufacturerName and Count have none, so reading
            /// them relies on the query always filling them.
            /// </summary>
            public bool IsRetailMarkupNull() { return IsNull("RetailMarkup"); }
            public bool IsRetailPriceNull() { return IsNull("RetailPrice"); }
            public bool IsNDSTaxNull() { return IsNull("NDSTax"); }
            public bool IsSupplierSumNOTAXNull() { return IsNull("SupplierSumNOTAX"); }
            public bool IsSupplierPriceNull() { return IsNull("SupplierPrice"); }
            public bool IsNDSValueNull() { return IsNull("NDSValue"); }
            public bool IsImportMarkupNull() { return IsNull("ImportMarkup"); }
            public bool IsManufacturerPriceNull() { return IsNull("ManufacturerPrice"); }
            public bool IsReadyBeforeNull() { return IsNull("ReadyBefore"); }
            public bool IsMadeDateNull() { return IsNull("MadeDate"); }
            public bool IsReestrPriceNull() { return IsNull("ReestrPrice"); }
            public bool IsReestrDateNull() { return IsNull("ReestrDate"); }
            public bool IsGTDNumberNull() { return IsNull("GTDNumber"); }
            public bool IsCertificateNumberNull() { return IsNull("CertificateNumber"); }
            public bool IsCertificateDateNull() { return IsNull("CertificateDate"); }
            public bool IsSupplierMarkupNull() { return IsNull("SupplierMarkup"); }
            public bool IsNoteNull() { return IsNull("Note"); }
            public bool IsBatchNumberNull() { return IsNull("BatchNumber"); }
        }

        /// <summary>
        /// Certifying organisations (CO.CertificateOrgs).
        /// </summary>
        public class SetificatedOrgDataTable : TypedTable<SetificatedOrgRow>
        {
            /// <summary>
            /// A lookup list of two columns. Its adapter fills it ordered by Name.
            /// </summary>
            public SetificatedOrgDataTable() : base("SetificatedOrg")
            {
                AddColumn("Id", typeof(int));
                AddColumn("Name", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SetificatedOrgRow(builder);
            }
        }

        public class SetificatedOrgRow : DataRow
        {
            internal SetificatedOrgRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } }
            public string Name { get { return (string)this["Name"]; } }
        }

        /// <summary>
        /// The header of a supplier invoice with its line count and sums.
        /// </summary>
        public class SupplierInvoicesDataTable : TypedTable<SupplierInvoicesRow>
        {
            /// <summary>
            /// The public constructor names the table "SupplierInvoices". The protected one lets
            /// SupplierInvoiceDocInsertDataTable reuse the same columns under its own name.
            /// </summary>
            public SupplierInvoicesDataTable() : this("SupplierInvoices")
            {
            }

            protected SupplierInvoicesDataTable(string tableName) : base(tableName)
            {
                // These columns follow the SELECT of SupplierInvoicesTableAdapter. Lines,
                // SupplierSum and RetailSum are computed there, not read from stored columns. MW
                // has a column but no row property.
                AddColumn("Id", typeof(int));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DepartmentId", typeof(int));
                AddColumn("ContragentId", typeof(int));
                AddColumn("ContragentDocNumber", typeof(string));
                AddColumn("ContragentDocDate", typeof(DateTime));
                AddColumn("PaymentDate", typeof(DateTime));
                AddColumn("Note", typeof(string));
                AddColumn("Lines", typeof(int));
                AddColumn("SupplierSum", typeof(decimal));
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SupplierInvoicesRow(builder);
            }
        }

        public class SupplierInvoicesRow : DataRow
        {
            internal SupplierInvoicesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } }
            /// <summary>
            /// DocNumber, ContragentDocNumber and Note turn DBNull into string.Empty, so callers
            /// get a string without a null check. The date, id and sum getters cast directly and
            /// throw on DBNull.
            /// </summary>
            public string DocNumber { get { return IsNull("DocNumber") ? string.Empty : (string)this["DocNumber"]; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } }
            public int DepartmentId { get { return (int)this["DepartmentId"]; } }
            public int ContragentId { get { return (int)this["ContragentId"]; } }
            public string ContragentDocNumber { get { return IsNull("ContragentDocNumber") ? string.Empty : (string)this["ContragentDocNumber"]; } }
            public DateTime ContragentDocDate { get { return (DateTime)this["ContragentDocDate"]; } }
            public DateTime PaymentDate { get { return (DateTime)this["PaymentDate"]; } }
            public string Note { get { return IsNull("Note") ? string.Empty : (string)this["Note"]; } }
            public int Lines { get { return (int)this["Lines"]; } }
            public decimal SupplierSum { get { return (decimal)this["SupplierSum"]; } }
            public decimal RetailSum { get { return (decimal)this["RetailSum"]; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } }
        }

        /// <summary>
        /// The header that dbo.SupplierInvoiceDocInsert wrote (one row).
        /// </summary>
        public class SupplierInvoiceDocInsertDataTable : SupplierInvoicesDataTable
        {
            /// <summary>
            /// The columns come from SupplierInvoicesDataTable under another table name, and the
            /// inherited NewRowFromBuilder makes its rows SupplierInvoicesRow.
            /// SupplierInvoiceDocInsertTableAdapter.GetData fills it from what the procedure
            /// returns.
            /// </summary>
            public SupplierInvoiceDocInsertDataTable() : base("SupplierInvoiceDocInsert")
            {
            }
        }

        /// <summary>
        /// The invoice line and batch that dbo.SupplierInvoiceLinesInsert wrote (one row).
        /// </summary>
        public class SupplierInvoiceLinesInsertDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// This table has no columns and no NewRowFromBuilder override, so its rows are plain
            /// DataRows. Fill adds whatever columns the procedure returns, and callers read them by
            /// name.
            /// </summary>
            public SupplierInvoiceLinesInsertDataTable() : base("SupplierInvoiceLinesInsert")
            {
            }
        }

        /// <summary>
        /// The invoice line that dbo.SupplierInvoiceLinesUpdate changed.
        /// </summary>
        public class SupplierInvoiceLinesUpdateDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// This works like SupplierInvoiceLinesInsertDataTable: no declared columns, plain
            /// DataRows, and the columns come from the procedure's result when Fill adds them.
            /// </summary>
            public SupplierInvoiceLinesUpdateDataTable() : base("SupplierInvoiceLinesUpdate")
            {
            }
        }

        /// <summary>
        /// A supplier's goods code linked to our goods: Id, the link the invoice line names as
        /// SupplierGoodsId.
        /// </summary>
        public class GoodsVsContragentsInsertDataTable : TypedTable<GoodsVsContragentsInsertRow>
        {
            public GoodsVsContragentsInsertDataTable() : this("GoodsVsContragentsInsert")
            {
            }

            /// <summary>
            /// The protected constructor lets SupplierGoodsLinksDataTable share these three columns
            /// under its own table name.
            /// </summary>
            protected GoodsVsContragentsInsertDataTable(string tableName) : base(tableName)
            {
                // The insert's closing SELECT and the links query both return exactly Id, GoodsId
                // and GoodsCode, so both fill these columns by name.
                AddColumn("Id", typeof(int));
                AddColumn("GoodsId", typeof(int));
                AddColumn("GoodsCode", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GoodsVsContragentsInsertRow(builder);
            }
        }

        public class GoodsVsContragentsInsertRow : DataRow
        {
            internal GoodsVsContragentsInsertRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// These getters throw on DBNull. The links query leaves out rows whose GoodsId is
            /// NULL, so GoodsId always has a value in SupplierGoodsLinks rows.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } }
            public int GoodsCode { get { return (int)this["GoodsCode"]; } }
        }

        /// <summary>
        /// The goods codes of one supplier that are linked to our goods.
        /// </summary>
        public class SupplierGoodsLinksDataTable : GoodsVsContragentsInsertDataTable
        {
            /// <summary>
            /// SupplierGoodsLinksTableAdapter.Fill fills this with one supplier's links that name
            /// goods and have ToDelete = 0, ordered by Id.
            /// </summary>
            public SupplierGoodsLinksDataTable() : base("SupplierGoodsLinks")
            {
            }
        }

        /// <summary>
        /// The lines of a supplier's waybill file in the common column names of the MORON format
        /// (Util/File.cs reads every format into it).
        /// </summary>
        public class MoronDataTable : TypedTable<MoronRow>
        {
            public MoronDataTable() : base("Moron")
            {
                // Columns are added in the order of these arrays: strings, then dates, then
                // doubles. A name listed twice would make Columns.Add throw
                // DuplicateNameException.
                foreach (string column in new[] { "NUMNAK", "EAN13", "SERIJ", "NAMLEK", "NAMSTRANA", "NAMZAVOD", "NUMDECLARE", "NUMBER", "NAMEPRINT" })
                    AddColumn(column, typeof(string));
                foreach (string column in new[] { "DATAGOT", "SROKGOD", "DATAREE", "SROK" })
                    AddColumn(column, typeof(DateTime));
                // Every number, quantities such as COUNT and KOLUP included, is a double here,
                // while the invoice line's Count column is an int.
                foreach (string column in new[] { "KODNLKLEK", "CENARAS", "CENAPRBNDS", "CENAPROD", "COUNT", "KOLUP", "PRCNDS", "PRCNSP", "OBAS", "CENAREE", "NDS10", "NDS20", "NACIMP", "NACOPT", "SUMBNDS" })
                    AddColumn(column, typeof(double));
            }

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, so the cast holds. The row stays
            /// detached until it is added to Rows, and its columns start as DBNull because none has
            /// a default.
            /// </summary>
            public MoronRow NewMoronRow()
            {
                return (MoronRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MoronRow(builder);
            }
        }

        public class MoronRow : DataRow
        {
            internal MoronRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The getters cast without a null check, so reading a column that was never set throws
            /// InvalidCastException. The setters write straight into the row.
            /// </summary>
            public string NUMNAK { get { return (string)this["NUMNAK"]; } set { this["NUMNAK"] = value; } }
            public string EAN13 { get { return (string)this["EAN13"]; } set { this["EAN13"] = value; } }
            public string SERIJ { get { return (string)this["SERIJ"]; } set { this["SERIJ"] = value; } }
            public string NAMLEK { get { return (string)this["NAMLEK"]; } set { this["NAMLEK"] = value; } }
            public string NAMSTRANA { get { return (string)this["NAMSTRANA"]; } set { this["NAMSTRANA"] = value; } }
            public string NAMZAVOD { get { return (string)this["NAMZAVOD"]; } set { this["NAMZAVOD"] = value; } }
            public string NUMDECLARE { get { return (string)this["NUMDECLARE"]; } set { this["NUMDECLARE"] = value; } }
            public string NUMBER { get { return (string)this["NUMBER"]; } set { this["NUMBER"] = value; } }
            public string NAMEPRINT { get { return (string)this["NAMEPRINT"]; } set { this["NAMEPRINT"] = value; } }
            public DateTime DATAGOT { get { return (DateTime)this["DATAGOT"]; } set { this["DATAGOT"] = value; } }
            public DateTime SROKGOD { get { return (DateTime)this["SROKGOD"]; } set { this["SROKGOD"] = value; } }
            public DateTime DATAREE { get { return (DateTime)this["DATAREE"]; } set { this["DATAREE"] = value; } }
            public DateTime SROK { get { return (DateTime)this["SROK"]; } set { this["SROK"] = value; } }
            public double KODNLKLEK { get { return (double)this["KODNLKLEK"]; } set { this["KODNLKLEK"] = value; } }
            public double CENARAS { get { return (double)this["CENARAS"]; } set { this["CENARAS"] = value; } }
            public double CENAPRBNDS { get { return (double)this["CENAPRBNDS"]; } set { this["CENAPRBNDS"] = value; } }
            public double CENAPROD { get { return (double)this["CENAPROD"]; } set { this["CENAPROD"] = value; } }
            public double COUNT { get { return (double)this["COUNT"]; } set { this["COUNT"] = value; } }
            public double KOLUP { get { return (double)this["KOLUP"]; } set { this["KOLUP"] = value; } }
            public double PRCNDS { get { return (double)this["PRCNDS"]; } set { this["PRCNDS"] = value; } }
            public double PRCNSP { get { return (double)this["PRCNSP"]; } set { this["PRCNSP"] = value; } }
            public double OBAS { get { return (double)this["OBAS"]; } set { this["OBAS"] = value; } }
            public double CENAREE { get { return (double)this["CENAREE"]; } set { this["CENAREE"] = value; } }
            public double NDS10 { get { return (double)this["NDS10"]; } set { this["NDS10"] = value; } }
            public double NDS20 { get { return (double)this["NDS20"]; } set { this["NDS20"] = value; } }
            public double NACIMP { get { return (double)this["NACIMP"]; } set { this["NACIMP"] = value; } }
            public double NACOPT { get { return (double)this["NACOPT"]; } set { this["NACOPT"] = value; } }
            public double SUMBNDS { get { return (double)this["SUMBNDS"]; } set { this["SUMBNDS"] = value; } }
        }

        /// <summary>
        /// The lines of a CIA waybill file as its dBASE table holds them.
        /// </summary>
        public class CIADataTable : TypedTable<CIARow>
        {
            public CIADataTable() : base("CIA")
            {
                // Dates such as DATE_DOC, SROK_S, DATE_REES and SE_SROK stay strings here. All
                // numbers, codes and quantities included, are doubles.
                foreach (string column in new[] { "DCODE", "DATE_DOC", "EAN13", "SERIES", "SROK_S", "PRODUCT", "PRODUCER", "DATE_REES", "GTD", "SE_NUM", "SE_SROK", "SE_ORG" })
                    AddColumn(column, typeof(string));
                foreach (string column in new[] { "CODE", "KOLVO", "PRICE_BASE", "PRICE_OPL", "NDS_PR", "PRICE_REES", "SUM_BASE", "NC_IMP_PR", "NC_OPT_PR" })
                    AddColumn(column, typeof(double));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CIARow(builder);
            }
        }

        public class CIARow : DataRow
        {
            internal CIARow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The getters are read-only and cast directly, so they throw on DBNull; PRODUCER alone
            /// returns null instead. Every column except KOLVO has either that null-returning
            /// getter or an Is…Null method below.
            /// </summary>
            public string DCODE { get { return (string)this["DCODE"]; } }
            public string DATE_DOC { get { return (string)this["DATE_DOC"]; } }
            public string EAN13 { get { return (string)this["EAN13"]; } }
            public string SERIES { get { return (string)this["SERIES"]; } }
            public string SROK_S { get { return (string)this["SROK_S"]; } }
            public string PRODUCT { get { return (string)this["PRODUCT"]; } }
            public string PRODUCER { get { return IsNull("PRODUCER") ? null : (string)this["PRODUCER"]; } }
            public string DATE_REES { get { return (string)this["DATE_REES"]; } }
            public string GTD { get { return (string)this["GTD"]; } }
            public string SE_NUM { get { return (string)this["SE_NUM"]; } }
            public string SE_SROK { get { return (string)this["SE_SROK"]; } }
            public string SE_ORG { get { return (string)this["SE_ORG"]; } }
            public double CODE { get { return (double)this["CODE"]; } }
            public double KOLVO { get { return (double)this["KOLVO"]; } }
            public double PRICE_BASE { get { return (double)this["PRICE_BASE"]; } }
            public double PRICE_OPL { get { return (double)this["PRICE_OPL"]; } }
            public double NDS_PR { get { return (double)this["NDS_PR"]; } }
            public double PRICE_REES { get { return (double)this["PRICE_REES"]; } }
            public double SUM_BASE { get { return (double)this["SUM_BASE"]; } }
            public double NC_IMP_PR { get { return (double)this["NC_IMP_PR"]; } }
            public double NC_OPT_PR { get { return (double)this["NC_OPT_PR"]; } }

            public bool IsDCODENull() { return IsNull("DCODE"); }
            public bool IsDATE_DOCNull() { return IsNull("DATE_DOC"); }
            public bool IsCODENull() { return IsNull("CODE"); }
            public bool IsEAN13Null() { return IsNull("EAN13"); }
            public bool IsPRICE_BASENull() { return IsNull("PRICE_BASE"); }
            public bool IsPRICE_OPLNull() { return IsNull("PRICE_OPL"); }
            public bool IsSERIESNull() { return IsNull("SERIES"); }
            public bool IsSROK_SNull() { return IsNull("SROK_S"); }
            public bool IsPRODUCTNull() { return IsNull("PRODUCT"); }
            public bool IsNDS_PRNull() { return IsNull("NDS_PR"); }
            public bool IsPRICE_REESNull() { return IsNull("PRICE_REES"); }
            public bool IsDATE_REESNull() { return IsNull("DATE_REES"); }
            public bool IsGTDNull() { return IsNull("GTD"); }
            public bool IsSE_NUMNull() { return IsNull("SE_NUM"); }
            public bool IsSE_SROKNull() { return IsNull("SE_SROK"); }
            public bool IsSE_ORGNull() { return IsNull("SE_ORG"); }
            public bool IsSUM_BASENull() { return IsNull("SUM_BASE"); }
            public bool IsNC_IMP_PRNull() { return IsNull("NC_IMP_PR"); }
            public bool IsNC_OPT_PRNull() { return IsNull("NC_OPT_PR"); }
        }
        #endregion

        #region Returns to suppliers (ReceptionGoods/SupplierReturn)
        /// <summary>
        /// These fields are null until InitSupplierReturnTables runs. The properties return them
        /// unchanged.
        /// </summary>
        private SupplierReturnsDataTable tableSupplierReturns;
        private SupplierReturnLinesDataTable tableSupplierReturnLines;
        private SupplierReturnPartiesDataTable tableSupplierReturnParties;

        /// <summary>
        /// This method can run only once per set, because Tables.Add throws DuplicateNameException
        /// on a table name that is already present.
        /// </summary>
        private void InitSupplierReturnTables()
        {
            tableSupplierReturns = new SupplierReturnsDataTable();
            Tables.Add(tableSupplierReturns);
            tableSupplierReturnLines = new SupplierReturnLinesDataTable();
            Tables.Add(tableSupplierReturnLines);
            tableSupplierReturnParties = new SupplierReturnPartiesDataTable();
            Tables.Add(tableSupplierReturnParties);
        }

        public SupplierReturnsDataTable SupplierReturns
        {
            get { return tableSupplierReturns; }
        }

        public SupplierReturnLinesDataTable SupplierReturnLines
        {
            get { return tableSupplierReturnLines; }
        }

        public SupplierReturnPartiesDataTable SupplierReturnParties
        {
            get { return tableSupplierReturnParties; }
        }

        /// <summary>
        /// Headers of returns to suppliers (document type 8): a new row gets a provisional
        /// negative Id, no lines and a sum of 0 until it is saved.
        /// </summary>
        public class SupplierReturnsDataTable : TypedTable<SupplierReturnsRow>
        {
            public SupplierReturnsDataTable() : base("SupplierReturns")
            {
                // New rows get Ids counting down from -1: the first gets -1, the next -2, and so
                // on. After an insert, Update overwrites the Id with the @Id output of
                // dbo.SupplierReturnDocInsert.
                DataColumn id = AddColumn("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                // The primary key makes Rows.Find work and rejects a repeated Id. With
                // ClearBeforeFill off, Fill refreshes rows whose key it finds again instead of
                // adding copies.
                PrimaryKey = new[] { id };
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("SupplierId", typeof(int));
                AddColumn("SupplierName", typeof(string));
                AddColumn("Note", typeof(string));
                // These defaults keep the Lines and DocSum getters, which cast without a null
                // check, from throwing on a row that is new and not yet saved.
                AddColumn("Lines", typeof(int)).DefaultValue = 0;
                AddColumn("DocSum", typeof(decimal)).DefaultValue = 0m;
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            /// <summary>
            /// NewRow takes the next negative Id and the defaults, but the row stays detached until
            /// AddSupplierReturnsRow.
            /// </summary>
            public SupplierReturnsRow NewSupplierReturnsRow()
            {
                return (SupplierReturnsRow)NewRow();
            }

            public void AddSupplierReturnsRow(SupplierReturnsRow row)
            {
                // Rows.Add puts the row in the Added state. SupplierReturnsTableAdapter.Update
                // writes Added rows through dbo.SupplierReturnDocInsert.
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SupplierReturnsRow(builder);
            }
        }

        public class SupplierReturnsRow : DataRow
        {
            internal SupplierReturnsRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// This is negative for a row that has not been saved yet.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            public string DocNumber { get { return this["DocNumber"] as string; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            // SupplierId and Note are bound to the form's boxes, which under Mono write their values
            // back on every EndCurrentEdit: the same value leaves the row as it is.

            /// <summary>
            /// 0 while no supplier is chosen.
            /// </summary>
            public int SupplierId
            {
                // "as int?" turns DBNull into null, and ?? then gives 0.
                get { return this["SupplierId"] as int? ?? 0; }
                // The comparison is lifted, so it also works on DBNull. Stored DBNull with value 0
                // gives null != 0, which is true, so 0 is written. Stored 5 with value 5 leaves
                // the row untouched.
                set { if (this["SupplierId"] as int? != value) this["SupplierId"] = value; }
            }
            public string SupplierName { get { return this["SupplierName"] as string; } set { this["SupplierName"] = value; } }
            public string Note
            {
                get { return this["Note"] as string; }
                // Null and empty text count as the same value. A DBNull Note met by an empty box
                // compares "" with "" and writes nothing.
                set { if ((Note ?? string.Empty) != (value ?? string.Empty)) this["Note"] = value; }
            }
            /// <summary>
            /// The setters only change the row. The header's Insert and Change commands do not send
            /// Lines or DocSum, and the next Fill recomputes both from CA.GoodsDocLines.
            /// </summary>
            public int Lines { get { return (int)this["Lines"]; } set { this["Lines"] = value; } }
            public decimal DocSum { get { return (decimal)this["DocSum"]; } set { this["DocSum"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
        }

        /// <summary>
        /// Lines of a return to a supplier: the quantity taken off a party received from him.
        /// </summary>
        public class SupplierReturnLinesDataTable : TypedTable<SupplierReturnLinesRow>
        {
            public SupplierReturnLinesDataTable() : base("SupplierReturnLines")
            {
                // Line Ids use the same countdown from -1. The @Id output of
                // dbo.SupplierReturnLineInsert replaces it.
                DataColumn id = AddColumn("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                PrimaryKey = new[] { id };
                // DocId points at SupplierReturns.Id, but no DataRelation is declared here.
                // Nothing in the set checks the link or carries a header's new Id into its lines.
                AddColumn("DocId", typeof(int));
                AddColumn("PartyId", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerId", typeof(int));
                AddColumn("ManufacturerName", typeof(string));
                // RetailPrice, RetailSum, Name and the manufacturer columns are not written back.
                // Insert and Change send only DocId, PartyId, Qntty, Note and MW.
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("Qntty", typeof(int));
                AddColumn("RetailSum", typeof(decimal));
                AddColumn("SupplierDocId", typeof(int));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            public SupplierReturnLinesRow NewSupplierReturnLinesRow()
            {
                return (SupplierReturnLinesRow)NewRow();
            }

            public void AddSupplierReturnLinesRow(SupplierReturnLinesRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SupplierReturnLinesRow(builder);
            }
        }

        public class SupplierReturnLinesRow : DataRow
        {
            internal SupplierReturnLinesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The getters cast without a null check. There is no Id property; callers read Id as
            /// row["Id"].
            /// </summary>
            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public int ManufacturerId { get { return (int)this["ManufacturerId"]; } set { this["ManufacturerId"] = value; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } set { this["ManufacturerName"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            /// <summary>
            /// Qntty is positive in this table because Fill negates l.Qntty, so a stored -3 reads
            /// as 3. Insert and Change send the row's positive value to the procedures.
            /// </summary>
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
            public decimal RetailSum { get { return (decimal)this["RetailSum"]; } set { this["RetailSum"] = value; } }
            public int SupplierDocId { get { return (int)this["SupplierDocId"]; } set { this["SupplierDocId"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
        }

        /// <summary>
        /// Parties in stock received from one supplier, with the invoice they came by.
        /// </summary>
        public class SupplierReturnPartiesDataTable : TypedTable<SupplierReturnPartiesRow>
        {
            public SupplierReturnPartiesDataTable() : base("SupplierReturnParties")
            {
                // ParentGoodsId is DBNull when no goods row has ChildId equal to the party's
                // goods, because MIN over no rows gives NULL.
                foreach (string column in new[] { "Id", "GoodsId", "ManufacturerId", "Qntty", "SupplierDocId", "RetailPack", "ParentGoodsId" })
                    AddColumn(column, typeof(int));
                foreach (string column in new[] { "DocNumber", "ContragentDocNumber", "Name", "ManufacturerName", "CountryName", "Barcode", "Note", "MW" })
                    AddColumn(column, typeof(string));
                foreach (string column in new[] { "DocDate", "ContragentDocDate", "MD" })
                    AddColumn(column, typeof(DateTime));
                AddColumn("RetailPrice", typeof(decimal));
                // Expiration is true only when ReadyBefore is earlier than the server's GETDATE().
                // A NULL ReadyBefore makes the comparison unknown, so the CASE falls to 0 and
                // gives false.
                AddColumn("Expiration", typeof(bool));
                AddColumn("AllowUnPack", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SupplierReturnPartiesRow(builder);
            }
        }

        public class SupplierReturnPartiesRow : DataRow
        {
            internal SupplierReturnPartiesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Only six columns have properties; the others are read by name. These getters throw
            /// on DBNull.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            public string Name { get { return (string)this["Name"]; } }
            public int ManufacturerId { get { return (int)this["ManufacturerId"]; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } }
            public int SupplierDocId { get { return (int)this["SupplierDocId"]; } }
        }
        #endregion
    }
}

namespace GarlaTo.DataSets.waybillsDataTableAdapters
{
    #region Supplier invoices (ReceptionGoods)
    public partial class CurrentNaklTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.CurrentNaklDataTable dataTable, int docId)
        {
            // The lines of document docId are joined to their party (same InputLineId and DocId)
            // and to the goods view. The inner joins leave out a line that has no party or no
            // goods view row. The table is cleared first unless ClearBeforeFill is off.
            return Fill(dataTable, Command(@"SELECT il.Id, il.MD, p.BarCode, il.SupplierGoodsId, il.GoodsId, g.FullName, g.ManufacturerName,
    il.Qntty AS [Count], il.RetailMarkup, p.RetailPrice, il.NDSTax, il.SupplierSumNOTAX, il.SupplierPrice, il.NDSValue,
    il.ImportMarkup, il.ManufacturerPrice, il.ReadyBefore, il.MadeDate, il.ReestrPrice, il.ReestrDate, il.GTDNumber,
    il.CertificateNumber, il.CertificateDate, il.SupplierMarkup, il.Note, il.BatchNumber
FROM CD.InputLines AS il
    INNER JOIN CD.Parties AS p ON p.InputLineId = il.Id AND p.DocId = il.DocId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = il.GoodsId
WHERE il.DocId = @DocId
ORDER BY il.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }
    }

    public partial class SetificatedOrgTableAdapter : TableAdapter
    {
        public waybillsData.SetificatedOrgDataTable GetData()
        {
            // Each call returns a new table. Fill's row count is discarded, and the clear before
            // filling acts on a table that is still empty.
            waybillsData.SetificatedOrgDataTable table = new waybillsData.SetificatedOrgDataTable();
            Fill(table, Command("SELECT Id, Name FROM CO.CertificateOrgs ORDER BY Name", CommandType.Text));
            return table;
        }
    }

    public partial class SupplierInvoicesTableAdapter : TableAdapter
    {
        /// <summary>
        /// The text ends in "AND ", so each method appends exactly one condition, and only
        /// documents with DocTypeId 2 are read. SupplierSum adds Qntty × SupplierPrice over the
        /// input lines: lines of 3 × 10.00 and 1 × 5.50 give 35.50. RetailSum adds
        /// CA.GoodsDocLines.RetailSum.
        /// </summary>
        private const string Select = @"SELECT d.Id, d.DocNumber, d.DocDate, d.DepartmentId, d.ContragentId, d.ContragentDocNumber,
    d.ContragentDocDate, d.PaymentDate, d.Note,
    (SELECT COUNT(*) FROM CD.InputLines AS il WHERE il.DocId = d.Id) AS Lines,
    ISNULL((SELECT SUM(il.Qntty * il.SupplierPrice) FROM CD.InputLines AS il WHERE il.DocId = d.Id), 0) AS SupplierSum,
    ISNULL((SELECT SUM(l.RetailSum) FROM CA.GoodsDocLines AS l WHERE l.DocId = d.Id), 0) AS RetailSum,
    d.MD, d.MW
FROM CA.Documents AS d
WHERE d.DocTypeId = 2 AND ";

        /// <summary>
        /// The invoice taken in from a supplier's waybill file, whatever its header says now.
        /// </summary>
        public int Fill(waybillsData.SupplierInvoicesDataTable dataTable, int contragentId, string waybillFile)
        {
            // More than one row comes back if the same file was taken in more than once for the
            // same supplier. A null waybillFile becomes DBNull, and under SQL Server's default
            // ANSI_NULLS "= NULL" matches nothing, so the table ends up empty.
            return Fill(dataTable, Command(Select + "d.ContragentId = @ContragentId AND d.WaybillFile = @WaybillFile", CommandType.Text,
                Parameter("@ContragentId", SqlDbType.Int, contragentId),
                Parameter("@WaybillFile", SqlDbType.NVarChar, waybillFile)));
        }

        /// <summary>
        /// Records the waybill file the invoice was taken in from.
        /// </summary>
        public int SetWaybillFile(int id, string waybillFile)
        {
            // This returns the number of rows changed, 0 when no document has this Id. Execute
            // opens the connection only when it is closed and closes it again afterwards.
            return Execute(Command("UPDATE CA.Documents SET WaybillFile = @WaybillFile WHERE Id = @Id", CommandType.Text,
                Parameter("@WaybillFile", SqlDbType.NVarChar, waybillFile),
                Parameter("@Id", SqlDbType.Int, id)));
        }

        public int FillById(waybillsData.SupplierInvoicesDataTable dataTable, int id)
        {
            // This reads the same columns as the file lookup, for the single document with this
            // Id.
            return Fill(dataTable, Command(Select + "d.Id = @Id", CommandType.Text, Parameter("@Id", SqlDbType.Int, id)));
        }
    }

    public partial class SupplierInvoiceDocInsertTableAdapter : TableAdapter
    {
        public waybillsData.SupplierInvoiceDocInsertDataTable GetData(DateTime? DocDate, string DocNumber, int? ContragentId,
            DateTime? ContragentDocDate, string ContragentDocNumber, DateTime? PaymentDate, string Note, DateTime? MD, string MW)
        {
            waybillsData.SupplierInvoiceDocInsertDataTable table = new waybillsData.SupplierInvoiceDocInsertDataTable();
            // Null arguments go to the procedure as DBNull. The returned table holds whatever the
            // procedure selects, matched by column name; a procedure that selects nothing leaves
            // it empty.
            Fill(table, Command("dbo.SupplierInvoiceDocInsert", CommandType.StoredProcedure,
                Parameter("@DocDate", SqlDbType.DateTime, DocDate),
                Parameter("@DocNumber", SqlDbType.VarChar, DocNumber),
                Parameter("@ContragentId", SqlDbType.Int, ContragentId),
                Parameter("@ContragentDocDate", SqlDbType.DateTime, ContragentDocDate),
                Parameter("@ContragentDocNumber", SqlDbType.VarChar, ContragentDocNumber),
                Parameter("@PaymentDate", SqlDbType.DateTime, PaymentDate),
                Parameter("@Note", SqlDbType.VarChar, Note),
                Parameter("@MD", SqlDbType.DateTime, MD),
                Parameter("@MW", SqlDbType.VarChar, MW)));
            return table;
        }
    }

    public partial class SupplierInvoiceLinesInsertTableAdapter : TableAdapter
    {
        public waybillsData.SupplierInvoiceLinesInsertDataTable GetData(int? DocId, int? GoodsId, string BarCode, int? DocQntty, int? Qntty,
            int? SupplierGoodsId, decimal? ManufacturePrice, decimal? SupplierPrice, decimal? SupplierSumNOTAX, double? ImportMarkup,
            double? SupplierMarkup, string BatchNumber, DateTime? ReadyBefore, DateTime? MadeDate, byte? NDSTax, decimal? NDSValue,
            decimal? ReestrPrice, DateTime? ReestrDate, string GTDNumber, string CertificateNumber, DateTime? CertificateDate,
            int? CertificateOrgId, double? RetailMarkup, decimal? RetailPrice, string Note, DateTime? MD, string MW)
        {
            waybillsData.SupplierInvoiceLinesInsertDataTable table = new waybillsData.SupplierInvoiceLinesInsertDataTable();
            // Each nullable argument is sent as its value or as DBNull. The parameter names are
            // those the procedure is called with, and the result columns are whatever it selects.
            Fill(table, Command("dbo.SupplierInvoiceLinesInsert", CommandType.StoredProcedure,
                Parameter("@DocId", SqlDbType.Int, DocId),
                Parameter("@GoodsId", SqlDbType.Int, GoodsId),
                Parameter("@BarCode", SqlDbType.VarChar, BarCode),
                Parameter("@DocQntty", SqlDbType.Int, DocQntty),
                Parameter("@Qntty", SqlDbType.Int, Qntty),
                Parameter("@SupplierGoodsId", SqlDbType.Int, SupplierGoodsId),
                Parameter("@ManufacturerPrice", SqlDbType.Decimal, ManufacturePrice),
                Parameter("@SupplierPrice", SqlDbType.Decimal, SupplierPrice),
                Parameter("@SupplierSumNOTAX", SqlDbType.Decimal, SupplierSumNOTAX),
                Parameter("@ImportMarkup", SqlDbType.Float, ImportMarkup),
                Parameter("@SupplierMarkup", SqlDbType.Float, SupplierMarkup),
                Parameter("@BatchNumber", SqlDbType.NVarChar, BatchNumber),
                Parameter("@ReadyBefore", SqlDbType.DateTime, ReadyBefore),
                Parameter("@MadeDate", SqlDbType.DateTime, MadeDate),
                Parameter("@NDSTax", SqlDbType.TinyInt, NDSTax),
                Parameter("@NDSValue", SqlDbType.Decimal, NDSValue),
                Parameter("@ReestrPrice", SqlDbType.Decimal, ReestrPrice),
                Parameter("@ReestrDate", SqlDbType.DateTime, ReestrDate),
                Parameter("@GTDNumber", SqlDbType.NVarChar, GTDNumber),
                Parameter("@CertificateNumber", SqlDbType.NVarChar, CertificateNumber),
                Parameter("@CertificateDate", SqlDbType.DateTime, CertificateDate),
                Parameter("@CertificateOrgId", SqlDbType.Int, CertificateOrgId),
                Parameter("@RetailMarkup", SqlDbType.Float, RetailMarkup),
                Parameter("@RetailPrice", SqlDbType.Decimal, RetailPrice),
                Parameter("@Note", SqlDbType.VarChar, Note),
                Parameter("@MD", SqlDbType.DateTime, MD),
                Parameter("@MW", SqlDbType.VarChar, MW)));
            return table;
        }
    }

    public partial class SupplierInvoiceLinesUpdateTableAdapter : TableAdapter
    {
        public waybillsData.SupplierInvoiceLinesUpdateDataTable GetData(int? GoodsId, string BarCode, int? Quantity, int? QuantityShipped,
            int? SupplierGoodsId, decimal? ManufOutlayPNds, decimal? SupplierPNds, decimal? SupplierSumNOTAX, double? ImportMarkup,
            double? SupplierMarkup, string BatchNumber, DateTime? ReadyBefore, DateTime? MadeDate, byte? NDSTax, decimal? NDSValue,
            decimal? ReestrPrice, DateTime? ReestrDate, string GTDNumber, string CertificateNumber, DateTime? CertificateDate,
            int? SertificatedOrgId, double? RetailMarkup, decimal? RetailPrice, string Note, DateTime? InsertDate, string Insertor,
            int? Id, DateTime? MD)
        {
            waybillsData.SupplierInvoiceLinesUpdateDataTable table = new waybillsData.SupplierInvoiceLinesUpdateDataTable();
            // Id and MD are sent like the other fields. The returned table holds whatever the
            // procedure selects and may be empty, so callers check Count.
            Fill(table, Command("dbo.SupplierInvoiceLinesUpdate", CommandType.StoredProcedure,
                Parameter("@GoodsId", SqlDbType.Int, GoodsId),
                Parameter("@BarCode", SqlDbType.VarChar, BarCode),
                Parameter("@Quantity", SqlDbType.Int, Quantity),
                Parameter("@QuantityShipped", SqlDbType.Int, QuantityShipped),
                Parameter("@SupplierGoodsId", SqlDbType.Int, SupplierGoodsId),
                Parameter("@ManufOutlayPNds", SqlDbType.Decimal, ManufOutlayPNds),
                Parameter("@SupplierPNds", SqlDbType.Decimal, SupplierPNds),
                Parameter("@SupplierSumNOTAX", SqlDbType.Decimal, SupplierSumNOTAX),
                Parameter("@ImportMarkup", SqlDbType.Float, ImportMarkup),
                Parameter("@SupplierMarkup", SqlDbType.Float, SupplierMarkup),
                Parameter("@BatchNumber", SqlDbType.NVarChar, BatchNumber),
                Parameter("@ReadyBefore", SqlDbType.DateTime, ReadyBefore),
                Parameter("@MadeDate", SqlDbType.DateTime, MadeDate),
                Parameter("@NDSTax", SqlDbType.TinyInt, NDSTax),
                Parameter("@NDSValue", SqlDbType.Decimal, NDSValue),
                Parameter("@ReestrPrice", SqlDbType.Decimal, ReestrPrice),
                Parameter("@ReestrDate", SqlDbType.DateTime, ReestrDate),
                Parameter("@GTDNumber", SqlDbType.NVarChar, GTDNumber),
                Parameter("@CertificateNumber", SqlDbType.NVarChar, CertificateNumber),
                Parameter("@CertificateDate", SqlDbType.DateTime, CertificateDate),
                Parameter("@SertificatedOrgId", SqlDbType.Int, SertificatedOrgId),
                Parameter("@RetailMarkup", SqlDbType.Float, RetailMarkup),
                Parameter("@RetailPrice", SqlDbType.Decimal, RetailPrice),
                Parameter("@Note", SqlDbType.VarChar, Note),
                Parameter("@InsertDate", SqlDbType.DateTime, InsertDate),
                Parameter("@Insertor", SqlDbType.VarChar, Insertor),
                Parameter("@Id", SqlDbType.Int, Id),
                Parameter("@MD", SqlDbType.DateTime, MD)));
            return table;
        }
    }

    public partial class GoodsVsContragentsInsertTableAdapter : TableAdapter
    {
        public waybillsData.GoodsVsContragentsInsertDataTable GetData(int? GoodsId, int? ContragentId, int? GoodsCode, string GoodsName,
            string CountryName, string ManufacturerName, string Note, DateTime? MD, string MW)
        {
            waybillsData.GoodsVsContragentsInsertDataTable table = new waybillsData.GoodsVsContragentsInsertDataTable();
            // INSERT and SELECT run in one batch. SCOPE_IDENTITY() returns the identity made in
            // this scope, not one made by a trigger, so the returned row is the link just
            // inserted.
            Fill(table, Command(@"INSERT INTO CA.GoodsVsContragents (GoodsId, ContragentId, GoodsCode, GoodsName, CountryName, ManufacturerName, Note, MD, MW)
VALUES (@GoodsId, @ContragentId, @GoodsCode, @GoodsName, @CountryName, @ManufacturerName, @Note, @MD, @MW);
SELECT Id, GoodsId, GoodsCode FROM CA.GoodsVsContragents WHERE Id = SCOPE_IDENTITY()", CommandType.Text,
                Parameter("@GoodsId", SqlDbType.Int, GoodsId),
                Parameter("@ContragentId", SqlDbType.Int, ContragentId),
                Parameter("@GoodsCode", SqlDbType.Int, GoodsCode),
                Parameter("@GoodsName", SqlDbType.NVarChar, GoodsName),
                Parameter("@CountryName", SqlDbType.NVarChar, CountryName),
                Parameter("@ManufacturerName", SqlDbType.NVarChar, ManufacturerName),
                Parameter("@Note", SqlDbType.VarChar, Note),
                Parameter("@MD", SqlDbType.DateTime, MD),
                Parameter("@MW", SqlDbType.VarChar, MW)));
            return table;
        }
    }

    public partial class SupplierGoodsLinksTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.SupplierGoodsLinksDataTable dataTable, int contragentId)
        {
            // Links whose GoodsId is NULL or whose ToDelete is not 0 are left out, which keeps
            // GoodsId readable in every row.
            return Fill(dataTable, Command(@"SELECT Id, GoodsId, GoodsCode FROM CA.GoodsVsContragents
WHERE ContragentId = @ContragentId AND GoodsId IS NOT NULL AND ToDelete = 0 ORDER BY Id", CommandType.Text,
                Parameter("@ContragentId", SqlDbType.Int, contragentId)));
        }
    }
    #endregion

    #region Returns to suppliers (ReceptionGoods/SupplierReturn)
    /// <summary>
    /// Headers of returns to suppliers: numbered by the server (dbo.SupplierReturnDocInsert),
    /// changed and deleted (dbo.SupplierReturnDocDelete, which gives the stock back) only when MD
    /// is still the one read.
    /// </summary>
    public partial class SupplierReturnsTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.SupplierReturnsDataTable dataTable)
        {
            // Line sums are stored negative for these documents, so DocSum negates their total:
            // lines of -120.00 and -30.00 give 150.00. The LEFT JOIN keeps a return whose supplier
            // row is missing, with SupplierName DBNull. Rows are ordered by date, then Id.
            return Fill(dataTable, Command(@"SELECT d.Id, d.DocNumber, d.DocDate, d.ContragentId AS SupplierId, c.Name AS SupplierName, d.Note,
    (SELECT COUNT(*) FROM CA.GoodsDocLines AS l WHERE l.DocId = d.Id) AS Lines,
    -ISNULL((SELECT SUM(l.RetailSum) FROM CA.GoodsDocLines AS l WHERE l.DocId = d.Id), 0) AS DocSum, d.MD, d.MW
FROM CA.Documents AS d LEFT OUTER JOIN CA.Contragents AS c ON c.Id = d.ContragentId
WHERE d.DocTypeId = 8
ORDER BY d.DocDate, d.Id", CommandType.Text));
        }

        public int Update(waybillsData.SupplierReturnsRow row)
        {
            // A row that is Unchanged or Detached matches none of the three makers and is skipped,
            // so 0 comes back. An Added row goes through Insert, a Modified one through Change,
            // and a Deleted one through Delete.
            return Update(new DataRow[] { row }, Insert, Change, Delete);
        }

        private SqlCommand Insert(DataRow row)
        {
            // All three are outputs whose names match the columns Id, DocNumber and MD, so Update
            // copies their values into the row. A variable-length output parameter needs a Size;
            // with Size 0, SqlClient throws on execution.
            SqlParameter id = Parameter("@Id", SqlDbType.Int, null), number = Parameter("@DocNumber", SqlDbType.VarChar, null), md = Parameter("@MD", SqlDbType.DateTime, null);
            id.Direction = number.Direction = md.Direction = ParameterDirection.Output;
            number.Size = 20;
            // The row's DocDate, SupplierId, Note and MW go in as stored, and a DBNull passes
            // through unchanged. The new Id, number and MD come back through the outputs.
            return Command("dbo.SupplierReturnDocInsert", CommandType.StoredProcedure,
                Parameter("@DocDate", SqlDbType.DateTime, row["DocDate"]),
                Parameter("@ContragentId", SqlDbType.Int, row["SupplierId"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, row["MW"]),
                id, number, md);
        }

        private SqlCommand Change(DataRow row)
        {
            // @MD is InputOutput with the client's current time. It is written as the new MD, and
            // Update copies it back into the row because it is not an input-only parameter. @MW is
            // input-only, so the row's MW keeps its old value.
            SqlParameter md = Parameter("@MD", SqlDbType.DateTime, DateTime.Now);
            md.Direction = ParameterDirection.InputOutput;
            // Only a type-8 document whose Id and MD still equal the values read is changed.
            // Example: a header read with MD 10:00 and saved elsewhere at 10:05 matches no row,
            // Execute returns 0, and Update throws DBConcurrencyException.
            return Command(@"UPDATE CA.Documents SET DocDate = @DocDate, ContragentId = @ContragentId, Note = @Note, MD = @MD, MW = @MW
WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 8", CommandType.Text,
                Parameter("@DocDate", SqlDbType.DateTime, row["DocDate"]),
                Parameter("@ContragentId", SqlDbType.Int, row["SupplierId"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, FirstForm.Login),
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]),
                md);
        }

        private SqlCommand Delete(DataRow row)
        {
            // A deleted row's current values cannot be read (DataRow throws
            // DeletedRowInaccessibleException), so Id and MD come from the Original version. After
            // a delete that touches a row, Update's AcceptChanges removes the row from the table.
            return Command("dbo.SupplierReturnDocDelete", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
        }
    }

    /// <summary>
    /// Lines of a return to a supplier, written through the procedures that take the quantity
    /// off the party and give it back (dbo.SupplierReturnLineInsert, …Update, …Delete).
    /// </summary>
    public partial class SupplierReturnLinesTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.SupplierReturnLinesDataTable dataTable, int docId)
        {
            // Quantity and sum are negated so that the lines read positive. The inner joins leave
            // out a line whose party, input line or goods is missing. SupplierDocId is the invoice
            // the party came in by.
            return Fill(dataTable, Command(@"SELECT l.Id, l.DocId, l.PartyId, g.FullName AS Name, gg.ManufacturerId, g.ManufacturerName, p.RetailPrice,
    -l.Qntty AS Qntty, -l.RetailSum AS RetailSum, il.DocId AS SupplierDocId, l.Note, l.MD, l.MW
FROM CA.GoodsDocLines AS l
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    INNER JOIN CD.InputLines AS il ON il.Id = p.InputLineId
    INNER JOIN CA.Goods AS gg ON gg.Id = p.GoodsId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE l.DocId = @DocId
ORDER BY l.Id", CommandType.Text, Parameter("@DocId", SqlDbType.Int, docId)));
        }

        public int Update(waybillsData.SupplierReturnLinesDataTable dataTable)
        {
            // Only added, modified and deleted rows are passed on. Update writes and accepts them
            // one at a time, so an exception part-way leaves the earlier rows saved and accepted
            // and the later ones still pending.
            return Update(dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted), Insert, Change, Delete);
        }

        private SqlCommand Insert(DataRow row)
        {
            // @Id and @MD are outputs whose names match columns, so the new line's Id and MD are
            // copied into the row. The row's own MW is sent.
            SqlParameter id = Parameter("@Id", SqlDbType.Int, null), md = Parameter("@MD", SqlDbType.DateTime, null);
            id.Direction = md.Direction = ParameterDirection.Output;
            return Command("dbo.SupplierReturnLineInsert", CommandType.StoredProcedure,
                Parameter("@DocId", SqlDbType.Int, row["DocId"]),
                Parameter("@PartyId", SqlDbType.Int, row["PartyId"]),
                Parameter("@Qntty", SqlDbType.Int, row["Qntty"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, row["MW"]),
                id, md);
        }

        private SqlCommand Change(DataRow row)
        {
            // @MD is a pure output here: the procedure supplies the new value, and Update copies
            // it into the row. The original Id and MD let the procedure find the line as it was
            // read.
            SqlParameter md = Parameter("@MD", SqlDbType.DateTime, null);
            md.Direction = ParameterDirection.Output;
            return Command("dbo.SupplierReturnLineUpdate", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]),
                Parameter("@Qntty", SqlDbType.Int, row["Qntty"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MW", SqlDbType.VarChar, FirstForm.Login),
                md);
        }

        private SqlCommand Delete(DataRow row)
        {
            // Id and MD come from the Original version, the only one a deleted row still lets the
            // code read.
            return Command("dbo.SupplierReturnLineDelete", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]),
                Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
        }
    }

    public partial class SupplierReturnPartiesTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.SupplierReturnPartiesDataTable dataTable, int supplierId)
        {
            // Only parties of this supplier with RestQntty above 0 are read, and Qntty is that
            // remaining quantity. ParentGoodsId is the smallest goods Id whose ChildId is this
            // party's goods. Rows are ordered by the invoice date, then by party Id.
            return Fill(dataTable, Command(@"SELECT p.Id, p.GoodsId, d.DocDate, d.DocNumber, il.ContragentDocDate, il.ContragentDocNumber, g.FullName AS Name,
    gg.ManufacturerId, g.ManufacturerName, g.CountryName, p.RetailPrice, p.RestQntty AS Qntty, p.BarCode AS Barcode, il.Note,
    CAST(CASE WHEN il.ReadyBefore < GETDATE() THEN 1 ELSE 0 END AS bit) AS Expiration, il.DocId AS SupplierDocId, gg.AllowUnPack,
    g.RetailPack, (SELECT MIN(pg.Id) FROM CA.Goods AS pg WHERE pg.ChildId = p.GoodsId) AS ParentGoodsId, p.MD, p.MW
FROM CD.Parties AS p
    INNER JOIN CD.InputLines AS il ON il.Id = p.InputLineId
    INNER JOIN CA.Documents AS d ON d.Id = il.DocId
    INNER JOIN CA.Goods AS gg ON gg.Id = p.GoodsId
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE il.ContragentId = @SupplierId AND p.RestQntty > 0
ORDER BY d.DocDate, p.Id", CommandType.Text, Parameter("@SupplierId", SqlDbType.Int, supplierId)));
        }
    }
    #endregion
}
