/*
 * Holds the chart of accounts, the subconto types and the posting types of the 1C export as a
 * typed DataSet, and moves single rows between it and SQL Server. Each adapter supplies one SELECT
 * over the alias t. The shared base appends ORDER BY t.Id to fill a table and WHERE t.Id = … to
 * read one row back. Writes go through a SqlDataAdapter built for each call. Its INSERT and UPDATE
 * end with that read-back, so the stored Id, MD and joined names reach the row. Its UPDATE and
 * DELETE match a row only while its MD is unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Export_1C": the chart of accounts, the subconto types and the posting types
    /// of the export to 1C.
    /// </summary>
    public partial class Export_1C : DataSet
    {
        private LedgerAccountsDataTable tableLedgerAccounts;
        private LedgerTransTypesDataTable tableLedgerTransTypes;
        private LedgerSubcontoTypesDataTable tableLedgerSubcontoTypes;

        /// <summary>
        /// Registers the three tables once; the properties below return these same instances.
        /// </summary>
        public Export_1C()
        {
            DataSetName = "Export_1C";
            tableLedgerAccounts = new LedgerAccountsDataTable();
            Tables.Add(tableLedgerAccounts);
            tableLedgerTransTypes = new LedgerTransTypesDataTable();
            Tables.Add(tableLedgerTransTypes);
            tableLedgerSubcontoTypes = new LedgerSubcontoTypesDataTable();
            Tables.Add(tableLedgerSubcontoTypes);
        }

        public LedgerAccountsDataTable LedgerAccounts
        {
            get { return tableLedgerAccounts; }
        }

        public LedgerTransTypesDataTable LedgerTransTypes
        {
            get { return tableLedgerTransTypes; }
        }

        public LedgerSubcontoTypesDataTable LedgerSubcontoTypes
        {
            get { return tableLedgerSubcontoTypes; }
        }

        /// <summary>
        /// An identity Id column: new rows count down from -1 until the database gives their Id.
        /// </summary>
        private static DataColumn Identity(DataTable table)
        {
            // Besides the auto-increment settings, making Id the primary key keeps Ids unique in
            // the table and lets FindById use Rows.Find. For example, two rows added before saving
            // get -1 and -2. After each insert, the read-back replaces that value with the Id the
            // database gave.
            DataColumn column = table.Columns.Add("Id", typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = -1;
            column.AutoIncrementStep = -1;
            table.PrimaryKey = new DataColumn[] { column };
            return column;
        }

        /// <summary>
        /// The chart of accounts, a tree over ParentId.
        /// </summary>
        public class LedgerAccountsDataTable : TypedTable<LedgerAccountsRow>
        {
            private DataColumn columnId, columnParentId, columnAccountNumber;

            public LedgerAccountsDataTable() : base("LedgerAccounts")
            {
                // Identity both creates the key column and returns it, so the column properties
                // below can expose Id, ParentId and AccountNumber without looking them up by name.
                columnId = Identity(this);
                columnParentId = AddColumn("ParentId", typeof(int));
                columnAccountNumber = AddColumn("AccountNumber", typeof(string));
                AddColumn("Name", typeof(string));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            public DataColumn IdColumn { get { return columnId; } }
            public DataColumn ParentIdColumn { get { return columnParentId; } }
            public DataColumn AccountNumberColumn { get { return columnAccountNumber; } }

            public LedgerAccountsRow NewLedgerAccountsRow()
            {
                return (LedgerAccountsRow)NewRow();
            }

            public void AddLedgerAccountsRow(LedgerAccountsRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Searches by the primary key set in Identity and returns null when no row has that
            /// Id. A new row can be found by its negative Id until it is saved.
            /// </summary>
            public LedgerAccountsRow FindById(int id)
            {
                return (LedgerAccountsRow)Rows.Find(id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LedgerAccountsRow(builder);
            }
        }

        public class LedgerAccountsRow : DataRow
        {
            internal LedgerAccountsRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The int and DateTime getters cast, so they throw on DBNull. The string getters use
            /// "as" and return null for DBNull.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int ParentId { get { return (int)this["ParentId"]; } set { this["ParentId"] = value; } }
            public string AccountNumber { get { return this["AccountNumber"] as string; } set { this["AccountNumber"] = value; } }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return this["MW"] as string; } set { this["MW"] = value; } }
        }

        /// <summary>
        /// Posting types: the ids of the debit and credit account and of their five subconto types
        /// each, with the account numbers and subconto names beside them.
        /// </summary>
        public class LedgerTransTypesDataTable : TypedTable<LedgerTransTypesRow>
        {
            public LedgerTransTypesDataTable() : base("LedgerTransTypes")
            {
                Identity(this);
                AddColumn("Name", typeof(string));
                // Column order matters because AddLedgerTransTypesRow fills ItemArray by position.
                // For each side, the loops add the account id and number and then five id and name
                // pairs. That gives Id, Name, 24 side columns, Note, MD and MW: 29 columns in all.
                foreach (string side in new string[] { "Debit", "Credit" })
                {
                    AddColumn(side + "LedgerAccountId", typeof(int));
                    AddColumn(side + "LedgerAccountNumber", typeof(string));
                    for (int i = 1; i <= 5; i++)
                    {
                        AddColumn(side + "SubcontoTypeId" + i, typeof(int));
                        AddColumn(side + "SubcontoTypeName" + i, typeof(string));
                    }
                }
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
            }

            /// <summary>
            /// Takes the values of every column after Id, in their order.
            /// </summary>
            public LedgerTransTypesRow AddLedgerTransTypesRow(string Name,
                int DebitLedgerAccountId, string DebitLedgerAccountNumber,
                int DebitSubcontoTypeId1, string DebitSubcontoTypeName1, int DebitSubcontoTypeId2, string DebitSubcontoTypeName2,
                int DebitSubcontoTypeId3, string DebitSubcontoTypeName3, int DebitSubcontoTypeId4, string DebitSubcontoTypeName4,
                int DebitSubcontoTypeId5, string DebitSubcontoTypeName5,
                int CreditLedgerAccountId, string CreditLedgerAccountNumber,
                int CreditSubcontoTypeId1, string CreditSubcontoTypeName1, int CreditSubcontoTypeId2, string CreditSubcontoTypeName2,
                int CreditSubcontoTypeId3, string CreditSubcontoTypeName3, int CreditSubcontoTypeId4, string CreditSubcontoTypeName4,
                int CreditSubcontoTypeId5, string CreditSubcontoTypeName5,
                string Note, DateTime MD, string MW)
            {
                // The null in the first slot leaves Id to the auto-increment, so the row gets the
                // next negative Id. The array must list the 29 values in the constructor's column
                // order; otherwise values land in the wrong columns.
                LedgerTransTypesRow row = (LedgerTransTypesRow)NewRow();
                row.ItemArray = new object[] { null, Name,
                    DebitLedgerAccountId, DebitLedgerAccountNumber,
                    DebitSubcontoTypeId1, DebitSubcontoTypeName1, DebitSubcontoTypeId2, DebitSubcontoTypeName2,
                    DebitSubcontoTypeId3, DebitSubcontoTypeName3, DebitSubcontoTypeId4, DebitSubcontoTypeName4,
                    DebitSubcontoTypeId5, DebitSubcontoTypeName5,
                    CreditLedgerAccountId, CreditLedgerAccountNumber,
                    CreditSubcontoTypeId1, CreditSubcontoTypeName1, CreditSubcontoTypeId2, CreditSubcontoTypeName2,
                    CreditSubcontoTypeId3, CreditSubcontoTypeName3, CreditSubcontoTypeId4, CreditSubcontoTypeName4,
                    CreditSubcontoTypeId5, CreditSubcontoTypeName5,
                    Note, MD, MW };
                Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LedgerTransTypesRow(builder);
            }
        }

        public class LedgerTransTypesRow : DataRow
        {
            internal LedgerTransTypesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The Id getters cast, so reading a side whose account or subconto Id holds DBNull
            /// throws InvalidCastException. The string getters return null instead.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public string Note { get { return this["Note"] as string; } set { this["Note"] = value; } }
            public int DebitLedgerAccountId { get { return (int)this["DebitLedgerAccountId"]; } set { this["DebitLedgerAccountId"] = value; } }
            public string DebitLedgerAccountNumber { get { return this["DebitLedgerAccountNumber"] as string; } set { this["DebitLedgerAccountNumber"] = value; } }
            public int DebitSubcontoTypeId1 { get { return (int)this["DebitSubcontoTypeId1"]; } set { this["DebitSubcontoTypeId1"] = value; } }
            public string DebitSubcontoTypeName1 { get { return this["DebitSubcontoTypeName1"] as string; } set { this["DebitSubcontoTypeName1"] = value; } }
            public int DebitSubcontoTypeId2 { get { return (int)this["DebitSubcontoTypeId2"]; } set { this["DebitSubcontoTypeId2"] = value; } }
            public string DebitSubcontoTypeName2 { get { return this["DebitSubcontoTypeName2"] as string; } set { this["DebitSubcontoTypeName2"] = value; } }
            public int DebitSubcontoTypeId3 { get { return (int)this["DebitSubcontoTypeId3"]; } set { this["DebitSubcontoTypeId3"] = value; } }
            public string DebitSubcontoTypeName3 { get { return this["DebitSubcontoTypeName3"] as string; } set { this["DebitSubcontoTypeName3"] = value; } }
            public int DebitSubcontoTypeId4 { get { return (int)this["DebitSubcontoTypeId4"]; } set { this["DebitSubcontoTypeId4"] = value; } }
            public string DebitSubcontoTypeName4 { get { return this["DebitSubcontoTypeName4"] as string; } set { this["DebitSubcontoTypeName4"] = value; } }
            public int DebitSubcontoTypeId5 { get { return (int)this["DebitSubcontoTypeId5"]; } set { this["DebitSubcontoTypeId5"] = value; } }
            public string DebitSubcontoTypeName5 { get { return this["DebitSubcontoTypeName5"] as string; } set { this["DebitSubcontoTypeName5"] = value; } }
            public int CreditLedgerAccountId { get { return (int)this["CreditLedgerAccountId"]; } set { this["CreditLedgerAccountId"] = value; } }
            public string CreditLedgerAccountNumber { get { return this["CreditLedgerAccountNumber"] as string; } set { this["CreditLedgerAccountNumber"] = value; } }
            public int CreditSubcontoTypeId1 { get { return (int)this["CreditSubcontoTypeId1"]; } set { this["CreditSubcontoTypeId1"] = value; } }
            public string CreditSubcontoTypeName1 { get { return this["CreditSubcontoTypeName1"] as string; } set { this["CreditSubcontoTypeName1"] = value; } }
            public int CreditSubcontoTypeId2 { get { return (int)this["CreditSubcontoTypeId2"]; } set { this["CreditSubcontoTypeId2"] = value; } }
            public string CreditSubcontoTypeName2 { get { return this["CreditSubcontoTypeName2"] as string; } set { this["CreditSubcontoTypeName2"] = value; } }
            public int CreditSubcontoTypeId3 { get { return (int)this["CreditSubcontoTypeId3"]; } set { this["CreditSubcontoTypeId3"] = value; } }
            public string CreditSubcontoTypeName3 { get { return this["CreditSubcontoTypeName3"] as string; } set { this["CreditSubcontoTypeName3"] = value; } }
            public int CreditSubcontoTypeId4 { get { return (int)this["CreditSubcontoTypeId4"]; } set { this["CreditSubcontoTypeId4"] = value; } }
            public string CreditSubcontoTypeName4 { get { return this["CreditSubcontoTypeName4"] as string; } set { this["CreditSubcontoTypeName4"] = value; } }
            public int CreditSubcontoTypeId5 { get { return (int)this["CreditSubcontoTypeId5"]; } set { this["CreditSubcontoTypeId5"] = value; } }
            public string CreditSubcontoTypeName5 { get { return this["CreditSubcontoTypeName5"] as string; } set { this["CreditSubcontoTypeName5"] = value; } }
        }

        /// <summary>
        /// The subconto types a posting type side may name.
        /// </summary>
        public class LedgerSubcontoTypesDataTable : TypedTable<LedgerSubcontoTypesRow>
        {
            private DataColumn columnId, columnName;

            public LedgerSubcontoTypesDataTable() : base("LedgerSubcontoTypes")
            {
                columnId = Identity(this);
                columnName = AddColumn("Name", typeof(string));
            }

            public DataColumn IdColumn { get { return columnId; } }
            public DataColumn NameColumn { get { return columnName; } }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LedgerSubcontoTypesRow(builder);
            }
        }

        public class LedgerSubcontoTypesRow : DataRow
        {
            internal LedgerSubcontoTypesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
        }
    }
}

namespace GarlaTo.DataSets.Export_1CTableAdapters
{
    /// <summary>
    /// Sends one changed row of a table: its INSERT, UPDATE or DELETE by RowState; the INSERT and
    /// UPDATE read the row back (Id, MD, joined names). MD guards against a concurrent change.
    /// </summary>
    public abstract class Export_1CTableAdapter : TableAdapter
    {
        /// <summary>
        /// Each subclass returns a SELECT over its table aliased t, with no WHERE or ORDER BY
        /// clause. Fill appends " ORDER BY t.Id" and Update appends " WHERE t.Id = …", so a clause
        /// already in the text would break both.
        /// </summary>
        protected abstract string Select { get; }

        /// <summary>
        /// Every row, the "empty" rows 0 and 1 with them: the forms leave those out themselves.
        /// </summary>
        protected int Fill(DataTable dataTable)
        {
            // The read-back after a write uses this same SELECT, so filled rows and rows refreshed
            // after saving carry the same columns.
            return Fill(dataTable, Command(Select + " ORDER BY t.Id", CommandType.Text));
        }

        /// <summary>
        /// columns: the written columns and their types, Id, MD and MW aside.
        /// </summary>
        protected int Update(DataRow row, string table, params object[] columns)
        {
            // columns alternates a name and its SqlDbType, so its length must be even. For
            // ("ParentId", Int, "Name", NVarChar) the loop builds names "ParentId, Name, ", values
            // "@ParentId, @Name, " and sets "ParentId = @ParentId, Name = @Name, ". The MD and MW
            // parts appended below follow those trailing commas.
            string names = "", values = "", sets = "";
            SqlParameter[] parameters = new SqlParameter[columns.Length / 2];
            for (int i = 0; i < columns.Length; i += 2)
            {
                string name = (string)columns[i];
                names += name + ", ";
                values += "@" + name + ", ";
                sets += name + " = @" + name + ", ";
                // Size 0 and a source column equal to the name make the adapter take each value
                // from the row's column of the same name, in its current version.
                parameters[i / 2] = new SqlParameter("@" + name, (SqlDbType)columns[i + 1], 0, name);
            }
            // The read-back selects the written row by Id through the full SELECT, so joined
            // values such as account numbers and subconto names come back too.
            string readBack = Select + " WHERE t.Id = ";
            // The InsertCommand and UpdateCommand keep their default UpdatedRowSource, so the
            // adapter copies the row their SELECT returns into the DataRow. This replaces a
            // negative Id with the value of SCOPE_IDENTITY().
            SqlDataAdapter adapter = new SqlDataAdapter();
            // The INSERT takes MD and MW from the row itself, while the UPDATE sets MD = GETDATE()
            // and leaves the stored MW as it is.
            adapter.InsertCommand = Command("INSERT INTO " + table + " (" + names + "MD, MW) VALUES (" + values + "@MD, @MW); "
                + readBack + "SCOPE_IDENTITY()", CommandType.Text, Copy(parameters));
            adapter.InsertCommand.Parameters.Add("@MD", SqlDbType.DateTime, 0, "MD");
            adapter.InsertCommand.Parameters.Add("@MW", SqlDbType.VarChar, 50, "MW");
            adapter.UpdateCommand = Command("UPDATE " + table + " SET " + sets + "MD = GETDATE() WHERE Id = @Original_Id AND MD = @Original_MD; "
                + readBack + "@Original_Id", CommandType.Text, Copy(parameters));
            // DELETE has no read-back. Like the UPDATE, it matches only while Id and MD keep their
            // original values. A write that affects zero rows makes SqlDataAdapter.Update throw
            // DBConcurrencyException.
            adapter.DeleteCommand = Command("DELETE FROM " + table + " WHERE Id = @Original_Id AND MD = @Original_MD", CommandType.Text);
            foreach (SqlCommand command in new SqlCommand[] { adapter.UpdateCommand, adapter.DeleteCommand })
            {
                // These parameters read the Original row version, so the WHERE compares against
                // the values as last read or accepted, not against edits. Each Add creates a new
                // parameter for its own command, so no copy is needed here.
                command.Parameters.Add("@Original_Id", SqlDbType.Int, 0, "Id").SourceVersion = DataRowVersion.Original;
                command.Parameters.Add("@Original_MD", SqlDbType.DateTime, 0, "MD").SourceVersion = DataRowVersion.Original;
            }
            // The adapter chooses INSERT, UPDATE or DELETE by the row's state. It returns 1 for a
            // written row and 0 for an Unchanged one, and it accepts the row's changes after a
            // successful write.
            return adapter.Update(new DataRow[] { row });
        }

        /// <summary>
        /// Each command needs its own parameter objects, because an SqlParameter can belong to only
        /// one parameter collection at a time. Cloning gives the INSERT and the UPDATE separate
        /// copies with the same name, type and source column.
        /// </summary>
        private static SqlParameter[] Copy(SqlParameter[] parameters)
        {
            return Array.ConvertAll(parameters, p => (SqlParameter)((ICloneable)p).Clone());
        }
    }

    public partial class LedgerAccountsTableAdapter : Export_1CTableAdapter
    {
        protected override string Select
        {
            get { return "SELECT t.Id, t.ParentId, t.AccountNumber, t.Name, t.Note, t.MD, t.MW FROM CO.LedgerAccounts AS t"; }
        }

        public int Fill(Export_1C.LedgerAccountsDataTable dataTable)
        {
            return base.Fill(dataTable);
        }

        public int Update(DataRow row)
        {
            // Writes ParentId, AccountNumber, Name and Note. For a row added with Id -1, the
            // insert's read-back puts the database's Id and MD into the row.
            return Update(row, "CO.LedgerAccounts", "ParentId", SqlDbType.Int, "AccountNumber", SqlDbType.NVarChar,
                "Name", SqlDbType.NVarChar, "Note", SqlDbType.NVarChar);
        }
    }

    public partial class LedgerTransTypesTableAdapter : Export_1CTableAdapter
    {
        /// <summary>
        /// Account numbers and subconto names of the ids; the "empty" rows 0 and 1 have none.
        /// </summary>
        protected override string Select
        {
            get
            {
                // Builds the column list and the joins in step, per side and per subconto index,
                // so every alias is unique: DebitA and DebitS1…DebitS5, then the Credit ones. For
                // Debit and i = 1 it adds ", t.DebitSubcontoTypeId1, DebitS1.Name AS
                // DebitSubcontoTypeName1" and a matching LEFT OUTER JOIN on
                // CO.LedgerSubcontoTypes. The twelve outer joins keep a row whose ids match
                // nothing, with null names.
                string columns = "t.Id, t.Name", joins = "";
                foreach (string side in new string[] { "Debit", "Credit" })
                {
                    columns += string.Format(", t.{0}LedgerAccountId, {0}A.AccountNumber AS {0}LedgerAccountNumber", side);
                    joins += string.Format(" LEFT OUTER JOIN CO.LedgerAccounts AS {0}A ON {0}A.Id = t.{0}LedgerAccountId", side);
                    for (int i = 1; i <= 5; i++)
                    {
                        columns += string.Format(", t.{0}SubcontoTypeId{1}, {0}S{1}.Name AS {0}SubcontoTypeName{1}", side, i);
                        joins += string.Format(" LEFT OUTER JOIN CO.LedgerSubcontoTypes AS {0}S{1} ON {0}S{1}.Id = t.{0}SubcontoTypeId{1}", side, i);
                    }
                }
                // The resulting column order matches the table's: Id, Name, the Debit group, the
                // Credit group, then Note, MD and MW.
                return "SELECT " + columns + ", t.Note, t.MD, t.MW FROM CO.LedgerTransTypes AS t" + joins;
            }
        }

        public int Fill(Export_1C.LedgerTransTypesDataTable dataTable)
        {
            return base.Fill(dataTable);
        }

        public int Update(DataRow row)
        {
            // Writes only the name, the note and the twelve ids. The account numbers and subconto
            // names come from the joins and return to the row through the read-back.
            object[] columns = { "Name", SqlDbType.NVarChar, "DebitLedgerAccountId", SqlDbType.Int,
                "DebitSubcontoTypeId1", SqlDbType.Int, "DebitSubcontoTypeId2", SqlDbType.Int, "DebitSubcontoTypeId3", SqlDbType.Int,
                "DebitSubcontoTypeId4", SqlDbType.Int, "DebitSubcontoTypeId5", SqlDbType.Int, "CreditLedgerAccountId", SqlDbType.Int,
                "CreditSubcontoTypeId1", SqlDbType.Int, "CreditSubcontoTypeId2", SqlDbType.Int, "CreditSubcontoTypeId3", SqlDbType.Int,
                "CreditSubcontoTypeId4", SqlDbType.Int, "CreditSubcontoTypeId5", SqlDbType.Int, "Note", SqlDbType.NVarChar };
            return Update(row, "CO.LedgerTransTypes", columns);
        }
    }

    public partial class LedgerSubcontoTypesTableAdapter : Export_1CTableAdapter
    {
        protected override string Select
        {
            get { return "SELECT t.Id, t.Name FROM CO.LedgerSubcontoTypes AS t"; }
        }

        public int Fill(Export_1C.LedgerSubcontoTypesDataTable dataTable)
        {
            return base.Fill(dataTable);
        }
    }
}
