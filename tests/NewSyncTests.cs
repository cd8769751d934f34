using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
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
            while (!File.Exists(Path.Combine(root, "GarlaTo.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            using (Process start = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "stubs/SyncService/start.sh")) { UseShellExecute = false }))
            {
                start.WaitForExit();
                Assert.Equal(0, start.ExitCode);
            }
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
            // goods with every reference row the lines' push reads, unknown to the remote side
            int manufacturer = data.Insert("INSERT INTO CO.Manufacturers (Name) VALUES (N'Фармстандарт')");
            int catalog = data.Insert("INSERT INTO CO.Catalog (Name) VALUES (N'Анальгетики')");
            int medForm = data.Insert("INSERT INTO CO.MedForm (Name) VALUES (N'Таблетки')");
            int group = data.Insert("INSERT INTO CO.AssessmentGroup (Name) VALUES (N'Группа 1')");
            int assortment = data.Insert("INSERT INTO CA.Assortment (Name, CatalogId, MedFormId, AssesmentGroupId) VALUES (N'Парацетамол табл. 500мг №10', @p0, @p1, @p2)",
                catalog, medForm, group);
            DateTime changed = new DateTime(2026, 1, 2, 3, 4, 5, 7);
            int goods = data.Insert("INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack, MD) VALUES (@p0, @p1, 0, 1, 1, @p2)",
                assortment, manufacturer, changed);
            int link = data.Insert("INSERT INTO CA.GoodsVsContragents (GoodsId, ContragentId, GoodsCode, GoodsName) VALUES (@p0, @p1, 501, N'Парацетамол')",
                goods, data.Supplier);
            Assert.Null(RemoteScalar("SELECT Id FROM CA.Goods WHERE Id = @p0", goods));

            int invoice = Nkld.SupplierInvoiceDocInsert(DateTime.Today, null, data.Supplier, DateTime.Today, "П-" + goods, DateTime.Today,
                null, DateTime.Now, FirstForm.Login)[0].Id;
            Nkld.SupplierInvoiceLinesInsert(invoice, goods, "4600000000501", 12, 12, link, 40m, 50m, 535.71m, 0, 10, "С-501",
                DateTime.Today.AddYears(2), null, 10, 54.55m, null, null, null, null, null, 1, 25, 62.50m, null, DateTime.Now, FirstForm.Login);

            // Under the test host the configuration is GarlaTo.Tests.dll.config, not the process's
            // own file: Mono's SOAP client (System.Web's configuration) replaces the configuration
            // system with one that reads the process's, and later tests would lose appSettings.
            // GarlaTo.exe reads its own file either way.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object configuration = system.GetValue(null);
            try
            {
                NewSync.Data.Common.ConnectionString = Settings.Default.ValmeTorConnectionString;
                new NewSync.Runner().FromArrivalToInternalCharge(invoice, data.Department, FirstForm.Login, "http://127.0.0.1:8733/SyncService.asmx");
            }
            finally
            {
                system.SetValue(null, configuration);
            }

            // here: the outgoing transfer of the whole batch, which is then empty
            int outgoing = Convert.ToInt32(database.Scalar("SELECT Id FROM CA.Documents WHERE DocTypeId = 4 AND ParentId = @p0 AND ShiftDepartmentId = @p1",
                invoice, data.Department));
            Assert.Equal(-12, Convert.ToInt32(database.Scalar("SELECT SUM(Qntty) FROM CA.GoodsDocLines WHERE DocId = @p0", outgoing)));
            Assert.Equal(0, Convert.ToInt32(database.Scalar("SELECT RestQntty FROM CD.Parties WHERE DocId = @p0", invoice)));
            string number = (string)database.Scalar("SELECT DocNumber FROM CA.Documents WHERE Id = @p0", outgoing);

            // there: the goods and its references pushed, the incoming transfer with the same line
            Assert.Equal(assortment, Convert.ToInt32(RemoteScalar("SELECT AssortmentId FROM CA.Goods WHERE Id = @p0", goods)));
            Assert.Equal(changed, RemoteScalar("SELECT MD FROM CA.Goods WHERE Id = @p0", goods));
            Assert.Equal("Анальгетики", RemoteScalar("SELECT Name FROM CO.Catalog WHERE Id = @p0", catalog));
            int incoming = Convert.ToInt32(RemoteScalar("SELECT Id FROM CA.Documents WHERE DocTypeId = 5 AND ParentId = @p0 AND ContragentDocNumber = @p1 AND ShiftDepartmentId = @p2",
                invoice, number, data.Department));
            Assert.Equal(12, Convert.ToInt32(RemoteScalar("SELECT SUM(Qntty) FROM CA.GoodsDocLines WHERE DocId = @p0", incoming)));
            Assert.Equal(goods, Convert.ToInt32(RemoteScalar("SELECT GoodsId FROM CD.InputLines WHERE DocId = @p0", incoming)));
            Assert.Equal(62.50m, Convert.ToDecimal(RemoteScalar("SELECT RetailPrice FROM CD.Parties WHERE DocId = @p0", incoming)));
        }
    }
}
