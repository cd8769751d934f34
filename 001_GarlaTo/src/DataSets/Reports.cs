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
        private ZennikDataTable tableZennik;

        public Reports()
        {
            DataSetName = "Reports";
            tableZennik = new ZennikDataTable();
            Tables.Add(tableZennik);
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
                AddColumn("Id", typeof(int));
                AddColumn("FullName", typeof(string));
                AddColumn("ManufacturerName", typeof(string));
                AddColumn("CountryName", typeof(string));
                AddColumn("RetailPrice", typeof(decimal));
                AddColumn("BarCode", typeof(string));
            }
        }
    }
}

namespace GarlaTo.DataSets.ReportsTableAdapters
{
    public partial class ZennikTableAdapter : TableAdapter
    {
        /// <summary>
        /// The parties of the document &lt;r&gt;&lt;i v="partyId"/&gt;…&lt;/r&gt;.
        /// </summary>
        public int Fill(Reports.ZennikDataTable dataTable, string xml)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml(xml);
            SqlCommand command = Command("", CommandType.Text);
            foreach (System.Xml.XmlElement i in document.SelectNodes("/r/i"))
                command.Parameters.Add(Parameter("@P" + command.Parameters.Count, SqlDbType.Int, int.Parse(i.GetAttribute("v"))));
            string[] names = new string[command.Parameters.Count];
            for (int n = 0; n < names.Length; n++)
                names[n] = "@P" + n;
            command.CommandText = @"SELECT p.Id, g.FullName, g.ManufacturerName, g.CountryName, p.RetailPrice, p.BarCode
FROM CD.Parties AS p INNER JOIN vwGoodsDetailed AS g ON g.Id = p.GoodsId
WHERE p.Id IN (" + string.Join(", ", names) + @")
ORDER BY g.FullName, p.Id";
            return Fill(dataTable, command);
        }
    }
}
