/*
 * Holds two client-side tables: the contragents marked IsSeller, which are read only, and the rows
 * of PR.FirmSettings, whose Profile text, MD and MW can be changed and written back. The Settings
 * DataSet creates both tables in its constructor, and each table adds its own columns and makes
 * rows of its own row class through NewRowFromBuilder. ContragentsTableAdapter fills the first
 * table from CA.Contragents. FirmSettingsTableAdapter returns a newly filled FirmSettings table
 * from GetData, and its Update sends back the modified rows by Id and then accepts the changes of
 * the whole table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Settings": the suppliers whose waybill folders are set up, and the firm's
    /// settings profile.
    /// </summary>
    public partial class Settings : DataSet
    {
        private ContragentsDataTable tableContragents;
        private FirmSettingsDataTable tableFirmSettings;

        /// <summary>
        /// Both tables are created and added to Tables here, so the Contragents and FirmSettings
        /// properties return the instances that belong to this DataSet from the start.
        /// </summary>
        public Settings()
        {
            DataSetName = "Settings";
            tableContragents = new ContragentsDataTable();
            Tables.Add(tableContragents);
            tableFirmSettings = new FirmSettingsDataTable();
            Tables.Add(tableFirmSettings);
        }

        public ContragentsDataTable Contragents
        {
            get { return tableContragents; }
        }

        public FirmSettingsDataTable FirmSettings
        {
            get { return tableFirmSettings; }
        }

        /// <summary>
        /// The suppliers (CA.Contragents with IsSeller).
        /// </summary>
        public class ContragentsDataTable : TypedTable<ContragentsRow>
        {
            public ContragentsDataTable() : base("Contragents")
            {
                AddColumn("Id", typeof(int));
                AddColumn("Name", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ContragentsRow(builder);
            }
        }

        public class ContragentsRow : DataRow
        {
            internal ContragentsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } }
            public string Name { get { return (string)this["Name"]; } }
        }

        /// <summary>
        /// The firm's settings profile (PR.FirmSettings), an XML text.
        /// </summary>
        public class FirmSettingsDataTable : TypedTable<FirmSettingsRow>
        {
            public FirmSettingsDataTable() : base("FirmSettings")
            {
                AddColumn("Id", typeof(int));
                AddColumn("Profile", typeof(string));
                // MD and MW are plain columns in this table. FirmSettingsTableAdapter.Update
                // writes them as the row holds them and does not compare MD with the stored value.
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FirmSettingsRow(builder);
            }
        }

        public class FirmSettingsRow : DataRow
        {
            internal FirmSettingsRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Id has no setter, because Update finds the stored row by this value in its WHERE
            /// clause.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            /// <summary>
            /// The getter casts directly, so reading Profile while the column holds DBNull throws
            /// InvalidCastException. Call IsProfileNull first.
            /// </summary>
            public string Profile { get { return (string)this["Profile"]; } set { this["Profile"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return (string)this["MW"]; } set { this["MW"] = value; } }

            public bool IsProfileNull() { return IsNull("Profile"); }
        }
    }
}

namespace GarlaTo.DataSets.SettingsTableAdapters
{
    public partial class ContragentsTableAdapter : TableAdapter
    {
        public int Fill(Settings.ContragentsDataTable dataTable)
        {
            // The query returns only Id and Name of the rows with IsSeller = 1, sorted by Name.
            return Fill(dataTable, Command("SELECT Id, Name FROM CA.Contragents WHERE IsSeller = 1 ORDER BY Name", CommandType.Text));
        }
    }

    public partial class FirmSettingsTableAdapter : TableAdapter
    {
        public Settings.FirmSettingsDataTable GetData()
        {
            // GetData fills a new table rather than one inside a DataSet, so the rows it returns
            // belong to no Settings instance.
            Settings.FirmSettingsDataTable table = new Settings.FirmSettingsDataTable();
            Fill(table, Command("SELECT Id, Profile, MD, MW FROM PR.FirmSettings ORDER BY Id", CommandType.Text));
            return table;
        }

        /// <summary>
        /// Writes the changed profiles back.
        /// </summary>
        public int Update(Settings.FirmSettingsDataTable dataTable)
        {
            int count = 0;
            // Select with ModifiedCurrent yields only rows changed since the last AcceptChanges,
            // so added and deleted rows run no command. MD and MW are read through typed getters,
            // which throw InvalidCastException on DBNull. Profile is sent as the raw object, so a
            // DBNull profile can be written.
            foreach (Settings.FirmSettingsRow row in dataTable.Select(null, null, DataViewRowState.ModifiedCurrent))
                count += Execute(Command("UPDATE PR.FirmSettings SET Profile = @Profile, MD = @MD, MW = @MW WHERE Id = @Id", CommandType.Text,
                    Parameter("@Profile", SqlDbType.NVarChar, row["Profile"]),
                    Parameter("@MD", SqlDbType.DateTime, row.MD),
                    Parameter("@MW", SqlDbType.VarChar, row.MW),
                    Parameter("@Id", SqlDbType.Int, row.Id)));
            // AcceptChanges runs on the whole table after the loop, so added rows become Unchanged
            // and deleted rows leave the table without reaching the database. If an UPDATE throws,
            // this line is not reached and every change stays pending.
            dataTable.AcceptChanges();
            // The count is the sum of what Execute returned for each UPDATE that was sent.
            return count;
        }
    }
}
