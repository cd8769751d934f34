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
        public Dictionary()
        {
            DataSetName = "Dictionary";
            Tables.Add(tableDepartments = new DepartmentsDataTable());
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
    public partial class DepartmentsTableAdapter : TableAdapter
    {
        public int Fill(Dictionary.DepartmentsDataTable dataTable)
        {
            return Fill(dataTable, Command("SELECT Id, ISNULL(ShortName, Name) AS ShortName FROM CO.Departments ORDER BY Name", CommandType.Text));
        }
    }
}
