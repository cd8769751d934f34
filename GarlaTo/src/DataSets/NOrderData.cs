/*
 * Defines the PriceLines table and its row type. The constructor declares fourteen typed columns,
 * and NewRowFromBuilder makes the table create PriceLinesRow objects, so NewPriceLinesRow can hand
 * them out already typed. Each row property reads or writes its column by name and casts to the
 * type declared here.
 */
using System;
using System.Data;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "NOrderData": the suppliers' offers of one goods item (Data/PriceLines.cs).
    /// </summary>
    public partial class NOrderData : DataSet
    {
        public class PriceLinesDataTable : TypedTable<PriceLinesRow>
        {
            public PriceLinesDataTable() : base("PriceLines")
            {
                // The property names and types of PriceLinesRow must match these column names and
                // types exactly, since every getter indexes by name and casts to the type given
                // here; renaming or retyping a column here breaks the matching property.
                AddColumn("GoodsId", typeof(int));
                AddColumn("GoodsVsContragentsId", typeof(int));
                AddColumn("GoodsName", typeof(string));
                AddColumn("Name", typeof(string));
                AddColumn("OrderSum", typeof(decimal));
                AddColumn("Order", typeof(int));
                AddColumn("DocId", typeof(int));
                AddColumn("BatchNumber", typeof(string));
                AddColumn("ReadyBefore", typeof(DateTime));
                AddColumn("ReestrPrice", typeof(decimal));
                AddColumn("NDSTax", typeof(byte));
                AddColumn("ContragentId", typeof(int));
                AddColumn("Price", typeof(decimal));
                AddColumn("Qntty", typeof(int));
            }

            /// <summary>
            /// The cast holds because NewRow goes through NewRowFromBuilder below, which builds a
            /// PriceLinesRow.
            /// </summary>
            public PriceLinesRow NewPriceLinesRow()
            {
                return (PriceLinesRow)NewRow();
            }

            /// <summary>
            /// DataTable calls this for each row it creates; without the override the rows would be
            /// plain DataRow objects and the cast in NewPriceLinesRow would throw.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PriceLinesRow(builder);
            }
        }

        public class PriceLinesRow : DataRow
        {
            internal PriceLinesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each getter unboxes with a direct cast, so reading a field that holds DBNull throws
            /// InvalidCastException; assign or check a field before reading it through these
            /// properties.
            /// </summary>
            public int GoodsId { get { return (int)this["GoodsId"]; } set { this["GoodsId"] = value; } }
            public int GoodsVsContragentsId { get { return (int)this["GoodsVsContragentsId"]; } set { this["GoodsVsContragentsId"] = value; } }
            public string GoodsName { get { return (string)this["GoodsName"]; } set { this["GoodsName"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public decimal OrderSum { get { return (decimal)this["OrderSum"]; } set { this["OrderSum"] = value; } }
            public int Order { get { return (int)this["Order"]; } set { this["Order"] = value; } }
            public int DocId { get { return (int)this["DocId"]; } set { this["DocId"] = value; } }
            public string BatchNumber { get { return (string)this["BatchNumber"]; } set { this["BatchNumber"] = value; } }
            public DateTime ReadyBefore { get { return (DateTime)this["ReadyBefore"]; } set { this["ReadyBefore"] = value; } }
            public decimal ReestrPrice { get { return (decimal)this["ReestrPrice"]; } set { this["ReestrPrice"] = value; } }
            public byte NDSTax { get { return (byte)this["NDSTax"]; } set { this["NDSTax"] = value; } }
            public int ContragentId { get { return (int)this["ContragentId"]; } set { this["ContragentId"] = value; } }
            public decimal Price { get { return (decimal)this["Price"]; } set { this["Price"] = value; } }
            public int Qntty { get { return (int)this["Qntty"]; } set { this["Qntty"] = value; } }
        }
    }
}
