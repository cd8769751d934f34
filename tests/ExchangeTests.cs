/*
 * Moves changes from the office database to the branch catalog by running Upload and Download
 * through a temporary file, then reads the branch directly to check what arrived. The constructor
 * repoints Download's private static connection at the branch, so every test of the class
 * downloads there. Each test takes its start time from the server clock and inserts its rows after
 * that time, which places them inside the exchange window. Result reads the per-row status that
 * Download leaves in its tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using GarlaTo.DataSets.SyncTableAdapters;
using GarlaTo.Properties;
using GarlaTo.Sync;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// The office's exchange file (Upload) applied by Download to a second database, the catalog
    /// ValmeTorBranch on the same server.
    /// </summary>
    [Collection("Database")]
    public class ExchangeTests
    {
        private readonly DatabaseFixture database;
        /// <summary>
        /// The branch connection string: the office's string with only the catalog replaced.
        /// </summary>
        private readonly string branch;

        public ExchangeTests(DatabaseFixture database)
        {
            this.database = database;
            branch = new SqlConnectionStringBuilder(Settings.Default.ValmeTorConnectionString) { InitialCatalog = "ValmeTorBranch" }.ConnectionString;
            // Download keeps its connection in a static field, so the new connection string stays
            // in effect for the rest of the process.
            SqlConnection downloadConnection = (SqlConnection)typeof(Download).GetField("sqlConnection", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            downloadConnection.ConnectionString = branch;
        }

        private int Insert(string sql, params object[] args)
        {
            // SCOPE_IDENTITY is appended so the scalar is the new row's identity. SQL Server
            // returns it as numeric, which arrives as a decimal, hence Convert.ToInt32.
            return Convert.ToInt32(database.Scalar(sql + "; SELECT SCOPE_IDENTITY()", args));
        }

        private object BranchScalar(string sql, int id)
        {
            using (SqlConnection connection = new SqlConnection(branch))
            {
                SqlCommand command = new SqlCommand(sql, connection);
                command.Parameters.AddWithValue("@p0", id);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Uploads the office's rows changed since start into a file and downloads it into the
        /// branch; gives the tables in the file's order.
        /// </summary>
        private List<string> Exchange(DateTime start, bool checkErrors = true)
        {
            // The exchange goes through a temporary file, which the finally block deletes even
            // when an assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                // The window runs from start to one hour later. The office tests pass true, and
                // the branch-upload test passes false.
                Upload.Prepare(null, start, start.AddHours(1), true);
                Upload.Save(null, new SyncInfosTableAdapter().GetData()[0], file);
                Download.Load(null, file);
                Download.Process(null);
                if (checkErrors)
                    Assert.Equal("", Download.ErrorLog.ToString());
                return Upload.Tables.ConvertAll(table => table.TableName);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The result Download recorded for a row of the file (1 inserted, 2 updated, 1 deleted).
        /// </summary>
        private static int Result(string table, int id)
        {
            // Finds the imported table by name, then the row by Id, and returns its Row.Status;
            // the failure test expects -1 for a row that could not be applied.
            foreach (DataTable imported in Download.Tables)
                if (imported.TableName == table)
                    foreach (DataRow row in imported.Rows)
                        if ((int)row["Id"] == id)
                            return (int)row["Row.Status"];
            throw new Exception("no row " + id + " of " + table + " in the file");
        }

        [Fact]
        public void OfficeChangesGoToTheBranchInForeignKeyOrder()
        {
            // Server time is used, not the local clock, so the window is measured on the same
            // clock as GETDATE() in the SQL.
            DateTime start = (DateTime)database.Scalar("SELECT GETDATE()");
            string name = "Анальгин " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int catalog = Insert("INSERT INTO CO.Catalog (Name) VALUES (@p0)", name);
            int removed = Insert("INSERT INTO CO.Catalog (Name) VALUES (@p0)", name + " (дубль)");
            int assortment = Insert("INSERT INTO CA.Assortment (Name, CatalogId) VALUES (@p0, @p1)", name + " табл. №10", catalog);
            int goods = Insert("INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack) VALUES (@p0, 0, 0, 10, 1)", assortment);
            // a tree's rows are ordered by their parent, the root (no parent) first
            int account = Insert("INSERT INTO CO.LedgerAccounts (AccountNumber, Name) VALUES ('41', @p0)", name);
            int subaccount = Insert("INSERT INTO CO.LedgerAccounts (ParentId, AccountNumber, Name) VALUES (@p0, '41.1', @p1)", account, name);

            List<string> tables = Exchange(start);
            // The subaccount's ParentId arrived intact, so the root account was applied before its
            // child.
            Assert.Equal(account, BranchScalar("SELECT ParentId FROM CO.LedgerAccounts WHERE Id = @p0", subaccount));
            // Catalog comes before Assortment and Assortment before Goods, so each table follows
            // the tables its foreign keys point to.
            Assert.True(tables.IndexOf("CO.Catalog") < tables.IndexOf("CA.Assortment"));
            Assert.True(tables.IndexOf("CA.Assortment") < tables.IndexOf("CA.Goods"));
            Assert.Equal(1, Result("CO.Catalog", catalog));
            Assert.Equal(1, Result("CA.Goods", goods));
            Assert.Equal(name, BranchScalar("SELECT Name FROM CO.Catalog WHERE Id = @p0", catalog));
            Assert.Equal(catalog, BranchScalar("SELECT CatalogId FROM CA.Assortment WHERE Id = @p0", assortment));
            Assert.Equal(10, BranchScalar("SELECT WholesalePack FROM CA.Goods WHERE Id = @p0", goods));

            // MD is set to the server time so the updated rows fall inside the same window again.
            // The duplicate is marked ToDelete rather than deleted.
            database.Scalar("UPDATE CO.Catalog SET Name = @p0, MD = GETDATE() WHERE Id = @p1", name + " форте", catalog);
            database.Scalar("UPDATE CO.Catalog SET ToDelete = 1, MD = GETDATE() WHERE Id = @p0", removed);
            Exchange(start);
            // With the same start, the catalog row comes back as an update (2), and the marked row
            // comes with status 1 and is gone from the branch afterwards.
            Assert.Equal(2, Result("CO.Catalog", catalog));
            Assert.Equal(1, Result("CO.Catalog", removed));
            Assert.Equal(name + " форте", BranchScalar("SELECT Name FROM CO.Catalog WHERE Id = @p0", catalog));
            Assert.Equal(0, BranchScalar("SELECT COUNT(*) FROM CO.Catalog WHERE Id = @p0", removed));
        }

        [Fact]
        public void RowThatFailsInTheBranchIsRecordedWithItsError()
        {
            // The assortment is dated a day before start, outside the window, so the branch never
            // receives it.
            int assortment = Insert("INSERT INTO CA.Assortment (Name, MD) VALUES (N'Цитрамон табл. №10', DATEADD(day, -1, GETDATE()))");
            DateTime start = (DateTime)database.Scalar("SELECT GETDATE()");
            int goods = Insert("INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack) VALUES (@p0, 0, 0, 10, 1)", assortment);

            // false leaves the error log unchecked, because the goods row is expected to fail.
            Exchange(start, false);
            // The goods row fails on its missing assortment: its status is -1, the constraint's
            // name is in the log, and no row is written to the branch.
            Assert.Equal(-1, Result("CA.Goods", goods));
            Assert.Contains("FK_Goods_Assortment", Download.ErrorLog.ToString(), StringComparison.OrdinalIgnoreCase);
            Assert.Equal(0, BranchScalar("SELECT COUNT(*) FROM CA.Goods WHERE Id = @p0", goods));
        }

        [Fact]
        public void BranchUploadHoldsOnlyItsDocumentsLinesAndDeleteLog()
        {
            DateTime start = (DateTime)database.Scalar("SELECT GETDATE()");
            StockData stock = new StockData(database);
            // A document with one line and a DeleteLog row are created after start.
            stock.Line(stock.Document(9, stock.Department, DateTime.Today), stock.Party(stock.Department, 5), -1);
            Insert("INSERT INTO PR.DeleteLog (SchemaName, TableName, RowId) VALUES ('CA', 'Goods', @p0)", stock.Goods);

            // false prepares the branch's upload, which must hold exactly these three tables in
            // this order.
            Upload.Prepare(null, start, start.AddHours(1), false);
            List<string> tables = Upload.Tables.ConvertAll(table => table.TableName);
            Assert.Equal(new[] { "CA.Documents", "CA.GoodsDocLines", "PR.DeleteLog" }, tables.ToArray());
        }
    }
}
