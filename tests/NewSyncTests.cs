/*
 * Sends a supplier invoice to another department through NewSync.Runner and checks both databases
 * afterwards. The constructor climbs from the test binary's folder to the one holding GarlaTo.sln,
 * runs stubs/SyncService/start.sh, requires exit code 0, and builds the remote connection string
 * by changing only the catalog to ValmeTorRemote. The test creates an assortment item and its
 * goods through the main form, links the goods to the supplier, books an invoice line of 12 units
 * and runs the transfer with ConfigurationManager's private configuration system saved and
 * restored around it. It then expects an outgoing document of -12 here and, on the remote catalog,
 * the pushed goods and an incoming document of +12.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaTo.Data;
using GarlaTo.Properties;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// A supplier invoice sent to another department by NewSync.Runner over the sync service
    /// stand-in (stubs/SyncService), whose department's database is the catalog ValmeTorRemote.
    /// </summary>
    [Collection("Database")]
    public class NewSyncTests
    {
        private readonly DatabaseFixture database;
        private readonly StockData data;
        private readonly string remote;

        public NewSyncTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // The loop stops only at a folder containing GarlaTo.sln; trimming the trailing '/'
            // makes each GetDirectoryName step up one folder, e.g. "/x/tests/bin/Debug/" becomes
            // "/x/tests/bin".
            while (!File.Exists(Path.Combine(root, "GarlaTo.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            // UseShellExecute false starts bash directly; waiting and checking the exit code makes
            // the test fail here if the service did not come up.
            using (Process start = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "stubs/SyncService/start.sh")) { UseShellExecute = false }))
            {
                start.WaitForExit();
                Assert.Equal(0, start.ExitCode);
            }
            // The remote side uses the same server and credentials as the local database; only the
            // catalog differs.
            remote = new SqlConnectionStringBuilder(Settings.Default.ValmeTorConnectionString) { InitialCatalog = "ValmeTorRemote" }.ConnectionString;
        }

        private object RemoteScalar(string sql, params object[] args)
        {
            using (SqlConnection connection = new SqlConnection(remote))
            {
                SqlCommand command = new SqlCommand(sql, connection);
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void TransferWritesOutgoingHereAndIncomingThereWithTheGoods()
        {
            // an assortment item with its goods made in Справочники → Ассортимент, with no catalog,
            // med form or assessment group, unknown to the remote side
            database.Scalar("INSERT INTO CO.Manufacturers (Name) VALUES (N'Фармстандарт')");
            database.Scalar("INSERT INTO CO.Countries (Name) VALUES (N'Россия')");
            string name = "Парацетамол табл. 500мг №" + data.Department;
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.assortmentToolStripMenuItem.PerformClick();
                AssortmentTests.Click(main.MdiChildren.OfType<Dictionary.Assortment>().Single(), "addButton");
                Dictionary.AssortmentDetails details = main.MdiChildren.OfType<Dictionary.AssortmentDetails>().Single();
                AssortmentTests.Field<TextBox>(details, "txbName").Text = name;
                // The item is saved before manufacturer and country are chosen and its goods are
                // added, so the goods can attach to a stored assortment row.
                Assert.Equal("", AssortmentTests.Click(details, "btnSave"));
                AssortmentTests.Field<ComboBox>(details, "cbManufacturer").SelectedIndex = 0;
                AssortmentTests.Field<ComboBox>(details, "cbCountry").SelectedIndex = 0;
                Assert.Equal("", AssortmentTests.Click(details, "btnGoodsAdd"));
            }
            int assortment = Convert.ToInt32(database.Scalar("SELECT Id FROM CA.Assortment WHERE Name = @p0", name));
            int goods = Convert.ToInt32(database.Scalar("SELECT Id FROM CA.Goods WHERE AssortmentId = @p0", assortment));
            // The exact MD value is compared on the remote side at the end; 7 ms is one of the
            // steps (.000, .003, .007) SQL Server's datetime can hold, so a datetime column keeps
            // it unchanged.
            DateTime changed = new DateTime(2026, 1, 2, 3, 4, 5, 7);
            database.Scalar("UPDATE CA.Goods SET MD = @p0 WHERE Id = @p1", changed, goods);
            int link = data.Insert("INSERT INTO CA.GoodsVsContragents (GoodsId, ContragentId, GoodsCode, GoodsName) VALUES (@p0, @p1, 501, N'Парацетамол')",
                goods, data.Supplier);
            // The goods are absent remotely before the transfer, so finding them later shows the
            // transfer pushed them.
            Assert.Null(RemoteScalar("SELECT Id FROM CA.Goods WHERE Id = @p0", goods));

            // The insert returns rows; the new invoice's Id is taken from the first.
            int invoice = Nkld.SupplierInvoiceDocInsert(DateTime.Today, null, data.Supplier, DateTime.Today, "П-" + goods, DateTime.Today,
                null, DateTime.Now, FirstForm.Login)[0].Id;
            // One line of 12 units with retail price 62.50, both checked on the remote incoming
            // document.
            Nkld.SupplierInvoiceLinesInsert(invoice, goods, "4600000000501", 12, 12, link, 40m, 50m, 535.71m, 0, 10, "С-501",
                DateTime.Today.AddYears(2), null, 10, 54.55m, null, null, null, null, null, 1, 25, 62.50m, null, DateTime.Now, FirstForm.Login);

            // Under the test host the configuration is GarlaTo.Tests.dll.config, not the process's
            // own file: Mono's SOAP client (System.Web's configuration) replaces the configuration
            // system with one that reads the process's, and later tests would lose appSettings.
            // GarlaTo.exe reads its own file either way.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            // The current value of the static configSystem field is kept so it can be put back
            // after the SOAP call.
            object configuration = system.GetValue(null);
            try
            {
                // The runner's static connection string must be set before it runs.
                NewSync.Data.Common.ConnectionString = Settings.Default.ValmeTorConnectionString;
                new NewSync.Runner().FromArrivalToInternalCharge(invoice, data.Department, FirstForm.Login, "http://127.0.0.1:8733/SyncService.asmx");
            }
            finally
            {
                // Restored in finally, so a failing transfer still leaves later tests their
                // configuration.
                system.SetValue(null, configuration);
            }

            // here: the outgoing transfer of the whole batch, which is then empty
            int outgoing = Convert.ToInt32(database.Scalar("SELECT Id FROM CA.Documents WHERE DocTypeId = 4 AND ParentId = @p0 AND ShiftDepartmentId = @p1",
                invoice, data.Department));
            // The whole 12 units leave, so the lines sum to -12 and the invoice's party rest drops
            // to 0.
            Assert.Equal(-12, Convert.ToInt32(database.Scalar("SELECT SUM(Qntty) FROM CA.GoodsDocLines WHERE DocId = @p0", outgoing)));
            Assert.Equal(0, Convert.ToInt32(database.Scalar("SELECT RestQntty FROM CD.Parties WHERE DocId = @p0", invoice)));
            // The outgoing number is what the remote incoming document carries as
            // ContragentDocNumber.
            string number = (string)database.Scalar("SELECT DocNumber FROM CA.Documents WHERE Id = @p0", outgoing);

            // there: the goods and its references pushed, the incoming transfer with the same line
            Assert.Equal(assortment, Convert.ToInt32(RemoteScalar("SELECT AssortmentId FROM CA.Goods WHERE Id = @p0", goods)));
            Assert.Equal(changed, RemoteScalar("SELECT MD FROM CA.Goods WHERE Id = @p0", goods));
            Assert.Equal(name, RemoteScalar("SELECT Name FROM CA.Assortment WHERE Id = @p0", assortment));
            // The incoming document is DocTypeId 5 and is matched by the same parent invoice,
            // outgoing number and department.
            int incoming = Convert.ToInt32(RemoteScalar("SELECT Id FROM CA.Documents WHERE DocTypeId = 5 AND ParentId = @p0 AND ContragentDocNumber = @p1 AND ShiftDepartmentId = @p2",
                invoice, number, data.Department));
            Assert.Equal(12, Convert.ToInt32(RemoteScalar("SELECT SUM(Qntty) FROM CA.GoodsDocLines WHERE DocId = @p0", incoming)));
            Assert.Equal(goods, Convert.ToInt32(RemoteScalar("SELECT GoodsId FROM CD.InputLines WHERE DocId = @p0", incoming)));
            Assert.Equal(62.50m, Convert.ToDecimal(RemoteScalar("SELECT RetailPrice FROM CD.Parties WHERE DocId = @p0", incoming)));
        }
    }
}
