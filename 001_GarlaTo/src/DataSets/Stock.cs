using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Stock": stock documents: write-offs, repricing, disassembly, internal transfers.
    /// </summary>
    public partial class Stock : DataSet
    {
        public Stock()
        {
            DataSetName = "Stock";
            InitDisgather();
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
        /// units of goods GoodsId at RetailPrice1 and Qntty2 at RetailPrice2, two new batches.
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
            public string DocNumber { get { return (string)this["DocNumber"]; } set { this["DocNumber"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return (string)this["MW"]; } set { this["MW"] = value; } }
            public string Note { get { return IsNull("Note") ? null : (string)this["Note"]; } set { this["Note"] = (object)value ?? DBNull.Value; } }
            public int PartyId { get { return (int)this["PartyId"]; } set { this["PartyId"] = value; } }
            public int GoodsId { get { return (int)this["GoodsId"]; } set { this["GoodsId"] = value; } }
            public string GoodsName0 { get { return (string)this["GoodsName0"]; } set { this["GoodsName0"] = value; } }
            public string ManufacturerName { get { return (string)this["ManufacturerName"]; } set { this["ManufacturerName"] = value; } }
            public string Barcode0 { get { return (string)this["Barcode0"]; } set { this["Barcode0"] = value; } }
            public decimal RetailPrice0 { get { return (decimal)this["RetailPrice0"]; } set { this["RetailPrice0"] = value; } }
            public string GoodsName1 { get { return (string)this["GoodsName1"]; } set { this["GoodsName1"] = value; } }
            public string Barcode1 { get { return (string)this["Barcode1"]; } set { this["Barcode1"] = value; } }
            public int Qntty1 { get { return (int)this["Qntty1"]; } set { this["Qntty1"] = value; } }
            public decimal RetailPrice1 { get { return (decimal)this["RetailPrice1"]; } set { this["RetailPrice1"] = value; } }
            public string Barcode2 { get { return (string)this["Barcode2"]; } set { this["Barcode2"] = value; } }
            public int Qntty2 { get { return (int)this["Qntty2"]; } set { this["Qntty2"] = value; } }
            public decimal RetailPrice2 { get { return (decimal)this["RetailPrice2"]; } set { this["RetailPrice2"] = value; } }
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
}
