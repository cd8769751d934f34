/*
 * Checks that Party.PopulatePartyTable lists the parties with a rest for one department, or for
 * every department when given -100, and fills each row's fields. Each test builds its parties,
 * documents and lines through StockData on the shared database fixture. It then reads back only
 * the Id column, or one whole row.
 */
using System;
using System.Linq;
using GarlaTo.Data;
using Xunit;

namespace GarlaTo.Tests
{
    [Collection("Database")]
    public class PartyTests
    {
        private readonly StockData data;

        public PartyTests(DatabaseFixture database)
        {
            data = new StockData(database);
        }

        /// <summary>
        /// Fills a new Util dataset's CurrentParty table for the department (third argument 0) and
        /// returns the party ids in the table's row order.
        /// </summary>
        private static int[] Parties(int deptId)
        {
            DataSets.Util util = new DataSets.Util();
            Party.PopulatePartyTable(util.CurrentParty, deptId, 0);
            return util.CurrentParty.Select(row => row.Id).ToArray();
        }

        [Fact]
        public void ListsPartiesInStockOfOneDepartmentOrOfAll()
        {
            // A second department, so that the party with only past lines sits apart from the
            // test's own department and each list can be checked on its own.
            int other = data.Department + 1;
            // in stock now
            int inStock = data.Party(data.Department, 5);
            // sold out now, but its lines of the past still add up to a rest
            int byLines = data.Party(other, 0);
            // A type-4 document of yesterday in the other department, with a line of 2 for the
            // party whose current rest is 0; the party is still expected in that department's
            // list.
            data.Line(data.Document(4, other, DateTime.Today.AddDays(-1)), byLines, 2);
            // sold out, and its lines add up to nothing
            int soldOut = data.Party(data.Department, 0);
            // Lines of +2 and -2 on one document cancel out, so this party's lines sum to zero and
            // it must appear in no list.
            int moved = data.Document(4, data.Department, DateTime.Today.AddDays(-1));
            data.Line(moved, soldOut, 2);
            data.Line(moved, soldOut, -2);

            Assert.Equal(new[] { inStock }, Parties(data.Department));
            Assert.Equal(new[] { byLines }, Parties(other));
            // Contains rather than Equal, because the all-departments list also holds parties
            // written by other tests on the same database.
            int[] all = Parties(-100);
            Assert.Contains(inStock, all);
            Assert.Contains(byLines, all);
            Assert.DoesNotContain(soldOut, all);

            // Row 0 is inStock, the only party listed for the department: 5 left of the 10
            // received, bought at 12.50 and priced at 15.00.
            DataSets.Util util = new DataSets.Util();
            Party.PopulatePartyTable(util.CurrentParty, data.Department, 0);
            DataSets.Util.CurrentPartyRow row = util.CurrentParty[0];
            Assert.Equal("Анальгин табл. 500мг №10", row.FullName);
            Assert.Equal("Фармацевт-Поставщик", row.cName);
            Assert.Equal(15.00m, row.RetailPrice);
            Assert.Equal(5, row.RestQntty);
            Assert.Equal(10, row.DocQntty);
            Assert.Equal(12.50m, row.SupplierPrice);
            Assert.Equal("С-01", row.BatchNumber);
            Assert.Equal(DateTime.Today.AddDays(-2), row.ContragentDocDate);
            Assert.Equal(data.Goods, row.GoodsId);
            Assert.False(row.Blocked);
        }
    }
}
