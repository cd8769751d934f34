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

        public Util()
        {
            DataSetName = "Util";
            tableCurrentParty = new CurrentPartyDataTable();
            Tables.Add(tableCurrentParty);
        }

        public CurrentPartyDataTable CurrentParty
        {
            get { return tableCurrentParty; }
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
            return Scalar(Command("SELECT (SELECT RestQntty FROM CD.Parties WHERE Id = @PartyId)", CommandType.Text,
                Parameter("@PartyId", SqlDbType.Int, partyId)));
        }

        /// <summary>
        /// The department user of a login, DBNull for a login that is none.
        /// </summary>
        public object UserIdFromLogin(string login)
        {
            return Scalar(Command("SELECT (SELECT TOP (1) Id FROM CD.DepartmentUsers WHERE Login = @Login)", CommandType.Text,
                Parameter("@Login", SqlDbType.VarChar, login)));
        }
    }
}
