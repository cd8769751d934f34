/*
 * Defines the data source of the goods report: a header table Info and two tables of document
 * rows, DataInput and DataOutput, created once per DataSet and added in the constructor. Columns
 * come from TypedTable's name-type pairs. Only Info has a typed row class, so rows of the other
 * two are plain DataRow read by column name. PrintForm finds the report file by the last part of
 * this class's namespace, GoodsReport.
 */
using System;
using Reports.Util;

namespace Reports.GoodsReport
{
    /// <summary>
    /// Typed DataSet of the goods report: the header (Info) and the incoming and outgoing rows.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        /// <summary>
        /// Readonly, so the properties below always return the same tables that are in Tables.
        /// </summary>
        private readonly InfoDataTable info = new InfoDataTable();
        private readonly DataInputDataTable dataInput = new DataInputDataTable();
        private readonly DataOutputDataTable dataOutput = new DataOutputDataTable();

        public DataSet()
        {
            DataSetName = "GoodsReport";
            Tables.Add(info);
            Tables.Add(dataInput);
            Tables.Add(dataOutput);
        }

        public InfoDataTable Info { get { return info; } }
        public DataInputDataTable DataInput { get { return dataInput; } }
        public DataOutputDataTable DataOutput { get { return dataOutput; } }

        public class InfoDataTable : TypedTable
        {
            public InfoDataTable() : base("Info", "AptekaName", typeof(string), "DateF", typeof(DateTime), "DateT", typeof(DateTime),
                "RestBegin", typeof(decimal), "RestEnd", typeof(decimal), "Discount", typeof(decimal))
            {
            }

            /// <summary>
            /// Returns a detached row, which joins the table only after Rows.Add.
            /// </summary>
            public InfoRow NewInfoRow()
            {
                return (InfoRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(InfoRow);
            }

            /// <summary>
            /// Makes NewRow, and so NewInfoRow, build InfoRow, which the cast in NewInfoRow relies
            /// on.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)
            {
                return new InfoRow(builder);
            }
        }

        public class InfoRow : System.Data.DataRow
        {
            internal InfoRow(System.Data.DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// AptekaName reads DBNull as null through as; the other getters cast and throw on
            /// DBNull, so each needs a value before it is read.
            /// </summary>
            public string AptekaName { get { return this["AptekaName"] as string; } set { this["AptekaName"] = value; } }
            public DateTime DateF { get { return (DateTime)this["DateF"]; } set { this["DateF"] = value; } }
            public DateTime DateT { get { return (DateTime)this["DateT"]; } set { this["DateT"] = value; } }
            public decimal RestBegin { get { return (decimal)this["RestBegin"]; } set { this["RestBegin"] = value; } }
            public decimal RestEnd { get { return (decimal)this["RestEnd"]; } set { this["RestEnd"] = value; } }
            public decimal Discount { get { return (decimal)this["Discount"]; } set { this["Discount"] = value; } }
        }

        /// <summary>
        /// Incoming documents: supplier, date, supplier's number, sum.
        /// </summary>
        public class DataInputDataTable : TypedTable
        {
            /// <summary>
            /// DataInput and DataOutput have the same five columns and differ only in table name.
            /// </summary>
            public DataInputDataTable() : base("DataInput", "Name", typeof(string), "DocDate", typeof(DateTime), "DocNumber", typeof(string),
                "Sum", typeof(decimal), "Tara", typeof(decimal))
            {
            }
        }

        /// <summary>
        /// Outgoing goods by day and document type.
        /// </summary>
        public class DataOutputDataTable : TypedTable
        {
            public DataOutputDataTable() : base("DataOutput", "Name", typeof(string), "DocDate", typeof(DateTime), "DocNumber", typeof(string),
                "Sum", typeof(decimal), "Tara", typeof(decimal))
            {
            }
        }
    }
}
