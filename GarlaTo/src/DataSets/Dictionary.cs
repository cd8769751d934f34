/*
 * Holds the program's lookup data in memory as a typed DataSet and reads it from SQL Server. The
 * DataSet registers five tables: Parties, RepriceWriteoffReason, Assortment, Contragents and
 * Departments. The name dictionaries and vwGoodsDetailed are built as standalone tables by their
 * adapters' GetData. Each adapter builds a text command with the base TableAdapter's Command and
 * Parameter helpers and passes it, with a table, to Fill. Only the assortment adapter writes back.
 * It inserts or updates one row, guards an update with the MD value read earlier, and then
 * refreshes Id and MD so the same row can be saved again.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Dictionary": the dictionaries: assortment, goods, parties, departments and their lookups.
    /// </summary>
    public partial class Dictionary : DataSet
    {
        private PartiesDataTable tableParties;
        private RepriceWriteoffReasonDataTable tableRepriceWriteoffReason;
        private AssortmentDataTable tableAssortment;

        /// <summary>
        /// Creates and registers each table once. The typed properties return these same instances,
        /// so whatever binds to a property and whatever fills it share one table. Contragents and
        /// Departments are built here even though their fields are declared further down.
        /// </summary>
        public Dictionary()
        {
            DataSetName = "Dictionary";
            tableParties = new PartiesDataTable();
            Tables.Add(tableParties);
            tableRepriceWriteoffReason = new RepriceWriteoffReasonDataTable();
            Tables.Add(tableRepriceWriteoffReason);
            tableAssortment = new AssortmentDataTable();
            Tables.Add(tableAssortment);
            tableContragents = new ContragentsDataTable();
            Tables.Add(tableContragents);
            Tables.Add(tableDepartments = new DepartmentsDataTable());
        }

        /// <summary>
        /// Returns the instance registered in the constructor; every table property of this class
        /// does the same.
        /// </summary>
        public PartiesDataTable Parties
        {
            get { return tableParties; }
        }

        public RepriceWriteoffReasonDataTable RepriceWriteoffReason
        {
            get { return tableRepriceWriteoffReason; }
        }

        /// <summary>
        /// Batches with their goods, price and rest (Qntty), as a line of a stock document picks
        /// one.
        /// </summary>
        public class PartiesDataTable : TypedTable<PartiesRow>
        {
            public PartiesDataTable() : base("Parties")
            {
                // Making Id the primary key is what lets FindById use Rows.Find. AddColumn returns
                // the new column, so it can go straight into the key array.
                PrimaryKey = new[] { AddColumn("Id", typeof(int)) };
                AddColumn("Name", typeof(string));
                AddColumn("ManufacturerId", typeof(int));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("CountryName", typeof(string));
                AddColumn("Barcode", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("RetailPack", typeof(int));
                AddColumn("GoodsId", typeof(int));
                AddColumn("Qntty", typeof(int));
                AddColumn("AllowUnPack", typeof(bool));
                AddColumn("ReadyBefore", typeof(DateTime));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("Note", typeof(string));
            }

            /// <summary>
            /// Looks the batch up through the primary-key index. Rows.Find returns null when no row
            /// has that Id, so the caller gets null rather than an exception.
            /// </summary>
            public PartiesRow FindById(int id)
            {
                return (PartiesRow)Rows.Find(id);
            }

            /// <summary>
            /// The DataTable calls this for every new or loaded row, so each row of this table is a
            /// PartiesRow and the cast in FindById holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PartiesRow(builder);
            }
        }

        public class PartiesRow : DataRow
        {
            internal PartiesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each property casts the stored value directly, so reading a column that holds DBNull
            /// throws InvalidCastException. Only these nine columns have typed accessors; the
            /// others are reached by column name.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public int ManufacturerId { get { return (int)this["ManufacturerId"]; } set { this["ManufacturerId"] = value; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } set { this["ManufacturerName"] = value; } }
            public string Barcode { get { return (string)this["Barcode"]; } set { this["Barcode"] = value; } }
            public decimal RetailPrice { get { return (decimal)this["RetailPrice"]; } set { this["RetailPrice"] = value; } }
            public int RetailPack { get { return (int)this["RetailPack"]; } set { this["RetailPack"] = value; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } set { this["GoodsId"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
        }

        public class RepriceWriteoffReasonDataTable : TypedTable<RepriceWriteoffReasonRow>
        {
            public RepriceWriteoffReasonDataTable() : base("RepriceWriteoffReason")
            {
                // No primary key is set on this table, so a row can only be found by scanning.
                AddColumn("Id", typeof(int));
                AddColumn("Name", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RepriceWriteoffReasonRow(builder);
            }
        }

        public class RepriceWriteoffReasonRow : DataRow
        {
            internal RepriceWriteoffReasonRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public AssortmentDataTable Assortment
        {
            get { return tableAssortment; }
        }

        /// <summary>
        /// The assortment items with the names of their catalog and medicinal form.
        /// </summary>
        public class AssortmentDataTable : TypedTable<AssortmentRow>
        {
            public AssortmentDataTable() : base("Assortment")
            {
                AddColumn("Id", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("CatalogId", typeof(int));
                AddColumn("CatalogName", typeof(string));
                AddColumn("MedFormId", typeof(int));
                AddColumn("MedFormName", typeof(string));
                AddColumn("ABList", typeof(string));
                AddColumn("NotPatentedRus", typeof(string));
                AddColumn("NotPatentedLat", typeof(string));
                AddColumn("GNVLS", typeof(bool));
                AddColumn("Mandatory", typeof(bool));
                AddColumn("StoreTemperature", typeof(string));
                AddColumn("BeforeOverdue", typeof(int));
                AddColumn("NoRecipe", typeof(bool));
                AddColumn("ReferentPrice", typeof(decimal));
                AddColumn("ReferentDate", typeof(DateTime));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
            }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the cast to AssortmentRow holds. The row
            /// stays detached until it is added to Rows.
            /// </summary>
            public AssortmentRow NewAssortmentRow()
            {
                return (AssortmentRow)NewRow();
            }

            /// <summary>
            /// Scans the rows in order because this table sets no primary key, so Rows.Find cannot
            /// be used. It returns the first row with that Id, or null when none matches. Each
            /// row's Id getter casts, so a row whose Id is still DBNull throws here.
            /// </summary>
            public AssortmentRow FindById(int id)
            {
                foreach (AssortmentRow row in this)
                    if (row.Id == id)
                        return row;
                return null;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssortmentRow(builder);
            }
        }

        public class AssortmentRow : DataRow
        {
            internal AssortmentRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public bool GNVLS { get { return (bool)this["GNVLS"]; } set { this["GNVLS"] = value; } }
            public bool Mandatory { get { return (bool)this["Mandatory"]; } set { this["Mandatory"] = value; } }
            public bool NoRecipe { get { return (bool)this["NoRecipe"]; } set { this["NoRecipe"] = value; } }
            /// <summary>
            /// MD is the modification time that AssortmentTableAdapter.Update compares on the
            /// server. It must hold the value last read from the database, or the update matches no
            /// row.
            /// </summary>
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
        }

        /// <summary>
        /// A dictionary of names (catalog, countries, manufacturers, medicinal forms).
        /// </summary>
        public abstract class NamesDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// Every names table has the same two columns. The subclasses differ only by table
            /// name, and each matching NamesTableAdapter pairs its table with a database table.
            /// </summary>
            protected NamesDataTable(string tableName) : base(tableName)
            {
                AddColumn("Id", typeof(int));
                AddColumn("Name", typeof(string));
            }
        }

        public class CatalogDataTable : NamesDataTable
        {
            public CatalogDataTable() : base("Catalog") { }
        }

        public class CountriesDataTable : NamesDataTable
        {
            public CountriesDataTable() : base("Countries") { }
        }

        public class ManufacturersDataTable : NamesDataTable
        {
            public ManufacturersDataTable() : base("Manufacturers") { }
        }

        public class MedFormDataTable : NamesDataTable
        {
            public MedFormDataTable() : base("MedForm") { }
        }

        /// <summary>
        /// The goods with their names (vwGoodsDetailed) and the fields of CA.Goods.
        /// </summary>
        public class vwGoodsDetailedDataTable : TypedTable<vwGoodsDetailedRow>
        {
            public vwGoodsDetailedDataTable() : base("vwGoodsDetailed")
            {
                // The columns follow the order of the adapter's SELECT: first the names from the
                // view, then the CA.Goods fields.
                AddColumn("Id", typeof(int));
                AddColumn("FullName", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("CountryName", typeof(string));
                AddColumn("RetailPack", typeof(int));
                AddColumn("AssortmentId", typeof(int));
                AddColumn("ManufacturerId", typeof(int));
                AddColumn("CountryId", typeof(int));
                AddColumn("WholesalePack", typeof(int));
                AddColumn("ChildId", typeof(int));
                AddColumn("AllowUnPack", typeof(bool));
                AddColumn("ManufactureBarCode", typeof(string));
                AddColumn("FixedPrice", typeof(decimal));
                AddColumn("DefekturaAggregate", typeof(bool));
                AddColumn("ToDelete", typeof(bool));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vwGoodsDetailedRow(builder);
            }
        }

        public class vwGoodsDetailedRow : DataRow
        {
            internal vwGoodsDetailedRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int RetailPack { get { return (int)this["RetailPack"]; } set { this["RetailPack"] = value; } }
            public int ManufacturerId { get { return (int)this["ManufacturerId"]; } set { this["ManufacturerId"] = value; } }
            public int CountryId { get { return (int)this["CountryId"]; } set { this["CountryId"] = value; } }
            public int WholesalePack { get { return (int)this["WholesalePack"]; } set { this["WholesalePack"] = value; } }
            public bool AllowUnPack { get { return (bool)this["AllowUnPack"]; } set { this["AllowUnPack"] = value; } }
            public bool DefekturaAggregate { get { return (bool)this["DefekturaAggregate"]; } set { this["DefekturaAggregate"] = value; } }
            public bool ToDelete { get { return (bool)this["ToDelete"]; } set { this["ToDelete"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
        }

        private ContragentsDataTable tableContragents;

        public ContragentsDataTable Contragents
        {
            get { return tableContragents; }
        }

        /// <summary>
        /// The contragents (CA.Contragents): suppliers are those with IsSeller.
        /// </summary>
        public class ContragentsDataTable : TypedTable<DataRow>
        {
            public ContragentsDataTable() : base("Contragents")
            {
                AddColumn("Id", typeof(int));
                AddColumn("Name", typeof(string));
                AddColumn("IsSeller", typeof(bool));
            }
        }

        // Departments (Stock/ShiftOut, ShiftIn, ShiftOutByIncome) ------------------------------------

        private DepartmentsDataTable tableDepartments;

        public DepartmentsDataTable Departments { get { return tableDepartments; } }

        /// <summary>
        /// The departments that goods are moved between, by short name.
        /// </summary>
        public class DepartmentsDataTable : TypedTable<DepartmentsRow>
        {
            public DepartmentsDataTable() : base("Departments")
            {
                // ShortName receives ShortName, or Name when ShortName is null; see
                // DepartmentsTableAdapter.Fill.
                AddColumn("Id", typeof(int));
                AddColumn("ShortName", typeof(string));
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
        }
    }
}

namespace GarlaTo.DataSets.DictionaryTableAdapters
{
    public partial class PartiesTableAdapter : TableAdapter
    {
        /// <summary>
        /// One batch (partyId) or all; checkRest keeps those in stock; supplierId and
        /// supplierDocId keep those received from that supplier, by that invoice.
        /// </summary>
        public int Fill(Dictionary.PartiesDataTable dataTable, int? partyId, bool checkRest, int? supplierId, int? supplierDocId)
        {
            // Each nullable argument switches its filter off when it is null, because "@X IS NULL
            // OR …" is then true for every row. Example: partyId null, checkRest true, supplierId
            // 5, supplierDocId null. This returns every batch with RestQntty above zero whose
            // input line names contragent 5, sorted by goods name and then Id. InputLines is an
            // outer join, so a batch without an input line still comes back, with null ReadyBefore
            // and Note. Setting either supplier filter drops such batches, since a null il column
            // never equals the parameter.
            return Fill(dataTable, Command(@"SELECT p.Id, g.FullName AS Name, gg.ManufacturerId, g.ManufacturerName, g.CountryName,
    p.BarCode AS Barcode, p.RetailPrice, g.RetailPack, p.GoodsId, p.RestQntty AS Qntty, gg.AllowUnPack,
    il.ReadyBefore, d.DocDate, il.Note
FROM CD.Parties AS p
    INNER JOIN dbo.vwGoodsDetailed AS g ON g.Id = p.GoodsId
    INNER JOIN CA.Goods AS gg ON gg.Id = p.GoodsId
    INNER JOIN CA.Documents AS d ON d.Id = p.DocId
    LEFT OUTER JOIN CD.InputLines AS il ON il.Id = p.InputLineId
WHERE (@PartyId IS NULL OR p.Id = @PartyId)
    AND (@CheckRest = 0 OR p.RestQntty > 0)
    AND (@SupplierId IS NULL OR il.ContragentId = @SupplierId)
    AND (@SupplierDocId IS NULL OR il.DocId = @SupplierDocId)
ORDER BY g.FullName, p.Id", CommandType.Text,
                Parameter("@PartyId", SqlDbType.Int, partyId),
                Parameter("@CheckRest", SqlDbType.Bit, checkRest),
                Parameter("@SupplierId", SqlDbType.Int, supplierId),
                Parameter("@SupplierDocId", SqlDbType.Int, supplierDocId)));
        }
    }

    public partial class RepriceWriteoffReasonTableAdapter : TableAdapter
    {
        public int Fill(Dictionary.RepriceWriteoffReasonDataTable dataTable)
        {
            // Sorts by Id rather than by Name, so the reasons keep key order.
            return Fill(dataTable, Command("SELECT Id, Name FROM CO.RepriceWriteoffReason ORDER BY Id", CommandType.Text));
        }
    }

    /// <summary>
    /// The assortment; rows marked ToDelete only for an administrator.
    /// </summary>
    public partial class AssortmentTableAdapter : TableAdapter
    {
        /// <summary>
        /// Columns and Types are parallel arrays: Types[i] is the SqlDbType of the parameter for
        /// Columns[i]. Both arrays must keep the same length and order whenever a column is added
        /// or removed.
        /// </summary>
        private static readonly string[] Columns = { "Name", "ABList", "NotPatentedRus", "NotPatentedLat", "StoreTemperature", "Note",
            "CatalogId", "MedFormId", "BeforeOverdue", "GNVLS", "Mandatory", "NoRecipe", "ReferentPrice", "ReferentDate" };
        private static readonly SqlDbType[] Types = { SqlDbType.NVarChar, SqlDbType.NVarChar, SqlDbType.NVarChar, SqlDbType.NVarChar,
            SqlDbType.NVarChar, SqlDbType.VarChar, SqlDbType.Int, SqlDbType.Int, SqlDbType.Int, SqlDbType.Bit, SqlDbType.Bit, SqlDbType.Bit,
            SqlDbType.Decimal, SqlDbType.DateTime };

        public int Fill(Dictionary.AssortmentDataTable dataTable, bool isAdmin)
        {
            // With isAdmin false, only rows with ToDelete = 0 come back. With isAdmin true, the OR
            // lets every row through. Catalog and MedForm are outer-joined, so an item without
            // them still appears, with null names.
            return Fill(dataTable, Command(@"SELECT a.Id, a.Name, a.CatalogId, c.Name AS CatalogName, a.MedFormId, m.Name AS MedFormName,
a.ABList, a.NotPatentedRus, a.NotPatentedLat, a.GNVLS, a.Mandatory, a.StoreTemperature, a.BeforeOverdue, a.NoRecipe,
a.ReferentPrice, a.ReferentDate, a.Note, a.MD
FROM CA.Assortment AS a LEFT OUTER JOIN CO.Catalog AS c ON c.Id = a.CatalogId LEFT OUTER JOIN CO.MedForm AS m ON m.Id = a.MedFormId
WHERE a.ToDelete = 0 OR @IsAdmin = 1
ORDER BY a.Name", CommandType.Text, Parameter("@IsAdmin", SqlDbType.Bit, isAdmin)));
        }

        /// <summary>
        /// Writes a new row (it gets its Id) or a changed one, if nobody has changed it since it
        /// was read; the row gets its new MD.
        /// </summary>
        public int Update(Dictionary.AssortmentRow row)
        {
            // RowState is read before anything changes the row. It decides between the INSERT and
            // the UPDATE path.
            bool added = row.RowState == DataRowState.Added;
            // Only the chosen branch of the conditional runs, so row.Id and row.MD are read only
            // for an update; on a new row they may still be DBNull. The INSERT becomes "INSERT
            // INTO CA.Assortment (Name, ABList, …, ReferentDate, MD, MW) VALUES (@Name, @ABList,
            // …, @ReferentDate, GETDATE(), @MW)". The UPDATE matches only while MD is unchanged,
            // so it finds no row once anyone else has saved the item.
            SqlCommand command = added
                ? Command("INSERT INTO CA.Assortment (" + string.Join(", ", Columns) + ", MD, MW) VALUES (@" + string.Join(", @", Columns)
                    + ", GETDATE(), @MW)", CommandType.Text)
                : Command("UPDATE CA.Assortment SET " + string.Join(", ", Array.ConvertAll(Columns, c => c + " = @" + c))
                    + ", MD = GETDATE(), MW = @MW WHERE Id = @Original_Id AND MD = @Original_MD", CommandType.Text,
                    Parameter("@Original_Id", SqlDbType.Int, row.Id),
                    Parameter("@Original_MD", SqlDbType.DateTime, row.MD));
            // Values come from the row's current version. A DBNull value is passed as it is, so an
            // empty optional column is written as NULL.
            for (int i = 0; i < Columns.Length; i++)
                command.Parameters.Add(Parameter("@" + Columns[i], Types[i], row[Columns[i]]));
            command.Parameters.Add(Parameter("@MW", SqlDbType.VarChar, FirstForm.Login));
            // For an insert, the identity query joins the same batch, and the command is not
            // executed here; the Scalar call below runs it once. For an update, Execute must
            // report exactly one affected row. Zero rows means the Id and MD pair no longer
            // exists, so the method throws and the row keeps its pending edits.
            if (added)
                command.CommandText += " SELECT SCOPE_IDENTITY()";
            else if (Execute(command) != 1)
                throw new DBConcurrencyException("Запись изменена или удалена другим пользователем");
            // SCOPE_IDENTITY() returns a numeric value that arrives as decimal, hence
            // Convert.ToInt32 rather than a cast.
            if (added)
                row.Id = Convert.ToInt32(Scalar(command));
            // The server set MD with GETDATE(), so its value is read back here. With a stale MD,
            // the next update of this row would match nothing and raise the concurrency error.
            row.MD = (DateTime)Scalar(Command("SELECT MD FROM CA.Assortment WHERE Id = @Id", CommandType.Text,
                Parameter("@Id", SqlDbType.Int, row.Id)));
            // AcceptChanges makes the row Unchanged, so the next call takes the UPDATE path. The
            // method returns 1 whenever it does not throw.
            row.AcceptChanges();
            return 1;
        }
    }

    /// <summary>
    /// The adapters of the dictionaries of names: rows marked ToDelete only for an administrator.
    /// </summary>
    public abstract class NamesTableAdapter<TTable> : TableAdapter where TTable : DataTable, new()
    {
        /// <summary>
        /// This name is concatenated into the SQL text. It comes only from the fixed strings that
        /// the subclass constructors pass.
        /// </summary>
        private readonly string table;

        protected NamesTableAdapter(string table)
        {
            this.table = table;
        }

        public int Fill(TTable dataTable, bool isAdmin)
        {
            // isAdmin true lets rows marked ToDelete through as well; the result is sorted by
            // Name.
            return Fill(dataTable, Command("SELECT Id, Name FROM " + table + " WHERE ToDelete = 0 OR @IsAdmin = 1 ORDER BY Name",
                CommandType.Text, Parameter("@IsAdmin", SqlDbType.Bit, isAdmin)));
        }

        /// <summary>
        /// The new() constraint lets this create an empty standalone table of the subclass type,
        /// not one registered in a Dictionary DataSet.
        /// </summary>
        public TTable GetData(bool isAdmin)
        {
            TTable dataTable = new TTable();
            Fill(dataTable, isAdmin);
            return dataTable;
        }
    }

    public partial class CatalogTableAdapter : NamesTableAdapter<Dictionary.CatalogDataTable>
    {
        public CatalogTableAdapter() : base("CO.Catalog") { }
    }

    public partial class CountriesTableAdapter : NamesTableAdapter<Dictionary.CountriesDataTable>
    {
        public CountriesTableAdapter() : base("CO.Countries") { }
    }

    public partial class ManufacturersTableAdapter : NamesTableAdapter<Dictionary.ManufacturersDataTable>
    {
        public ManufacturersTableAdapter() : base("CO.Manufacturers") { }
    }

    public partial class MedFormTableAdapter : NamesTableAdapter<Dictionary.MedFormDataTable>
    {
        public MedFormTableAdapter() : base("CO.MedForm") { }
    }

    public partial class vwGoodsDetailedTableAdapter : TableAdapter
    {
        public Dictionary.vwGoodsDetailedDataTable GetData()
        {
            Dictionary.vwGoodsDetailedDataTable dataTable = new Dictionary.vwGoodsDetailedDataTable();
            // The INNER JOIN keeps only goods that appear both in the view and in CA.Goods. Each
            // call returns a new table.
            Fill(dataTable, Command(@"SELECT v.Id, v.FullName, v.ManufacturerName, v.CountryName, v.RetailPack, g.AssortmentId,
g.ManufacturerId, g.CountryId, g.WholesalePack, g.ChildId, g.AllowUnPack, g.ManufactureBarCode, g.FixedPrice,
g.DefekturaAggregate, g.ToDelete, g.Note, g.MD
FROM vwGoodsDetailed AS v INNER JOIN CA.Goods AS g ON g.Id = v.Id
ORDER BY v.FullName", CommandType.Text));
            return dataTable;
        }
    }

    public partial class ContragentsTableAdapter : TableAdapter
    {
        public int Fill(Dictionary.ContragentsDataTable dataTable)
        {
            // Returns every contragent sorted by Name. Suppliers are told apart afterwards by
            // IsSeller.
            return Fill(dataTable, Command("SELECT Id, Name, IsSeller FROM CA.Contragents ORDER BY Name", CommandType.Text));
        }
    }

    public partial class DepartmentsTableAdapter : TableAdapter
    {
        public int Fill(Dictionary.DepartmentsDataTable dataTable)
        {
            // ISNULL falls back to Name when ShortName is null. The rows are sorted by the full
            // Name, not by the short name that is shown.
            return Fill(dataTable, Command("SELECT Id, ISNULL(ShortName, Name) AS ShortName FROM CO.Departments ORDER BY Name", CommandType.Text));
        }
    }
}
