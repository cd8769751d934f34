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

        public Dictionary()
        {
            DataSetName = "Dictionary";
            tableParties = new PartiesDataTable();
            Tables.Add(tableParties);
            tableRepriceWriteoffReason = new RepriceWriteoffReasonDataTable();
            Tables.Add(tableRepriceWriteoffReason);
            tableContragents = new ContragentsDataTable();
            Tables.Add(tableContragents);
        }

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

            public PartiesRow FindById(int id)
            {
                return (PartiesRow)Rows.Find(id);
            }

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

        /// <summary>
        /// Goods with their names (dbo.vwGoodsDetailed), columns as the view gives them.
        /// </summary>
        public class vwGoodsDetailedDataTable : TypedTable<DataRow>
        {
            public vwGoodsDetailedDataTable() : base("vwGoodsDetailed")
            {
            }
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
    }
}

namespace GarlaTo.DataSets.DictionaryTableAdapters
{
    public partial class vwGoodsDetailedTableAdapter : TableAdapter
    {
        public Dictionary.vwGoodsDetailedDataTable GetData()
        {
            Dictionary.vwGoodsDetailedDataTable table = new Dictionary.vwGoodsDetailedDataTable();
            Fill(table, Command("SELECT * FROM dbo.vwGoodsDetailed ORDER BY FullName", CommandType.Text));
            return table;
        }
    }

    public partial class PartiesTableAdapter : TableAdapter
    {
        /// <summary>
        /// One batch (partyId) or all; checkRest keeps those in stock; supplierId and
        /// supplierDocId keep those received from that supplier, by that invoice.
        /// </summary>
        public int Fill(Dictionary.PartiesDataTable dataTable, int? partyId, bool checkRest, int? supplierId, int? supplierDocId)
        {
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
            return Fill(dataTable, Command("SELECT Id, Name FROM CO.RepriceWriteoffReason ORDER BY Id", CommandType.Text));
        }
    }

    public partial class ContragentsTableAdapter : TableAdapter
    {
        public int Fill(Dictionary.ContragentsDataTable dataTable)
        {
            return Fill(dataTable, Command("SELECT Id, Name, IsSeller FROM CA.Contragents ORDER BY Name", CommandType.Text));
        }
    }
}
