/*
 * Checks that ShiftOut.ShiftOutDelete removes a transfer together with its lines and gives the
 * moved quantity back to the party, but only when given the document's current MD stamp. With an
 * older stamp it throws DIException and the document stays.
 */
using System;
using GarlaTo.Util;
using Xunit;

namespace GarlaTo.Tests
{
    [Collection("Database")]
    public class ShiftOutTests
    {
        private readonly DatabaseFixture database;
        private readonly StockData data;

        public ShiftOutTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
        }

        [Fact]
        public void DeletesAnUnchangedTransferAndGivesItsStockBack()
        {
            int party = data.Party(data.Department, 3);
            int doc = data.Document(4, data.Department, DateTime.Today);
            data.Line(doc, party, -2);
            // MD is read back from the database, so the call gets exactly the stamp that is
            // stored.
            DateTime md = (DateTime)database.Scalar("SELECT MD FROM CA.Documents WHERE Id = @p0", doc);

            // A stamp one second older than the stored one stands for a document changed since it
            // was read: the delete is refused.
            Assert.Throws<DIException>(() => Data.ShiftOut.ShiftOutDelete(doc, md.AddSeconds(-1)));
            Assert.Equal(1, database.Scalar("SELECT COUNT(*) FROM CA.Documents WHERE Id = @p0", doc));

            Data.ShiftOut.ShiftOutDelete(doc, md);
            Assert.Equal(0, database.Scalar("SELECT COUNT(*) FROM CA.Documents WHERE Id = @p0", doc));
            Assert.Equal(0, database.Scalar("SELECT COUNT(*) FROM CA.GoodsDocLines WHERE DocId = @p0", doc));
            // 5 = the party's 3 plus the 2 the deleted line had moved out.
            Assert.Equal(5, database.Scalar("SELECT RestQntty FROM CD.Parties WHERE Id = @p0", party));
        }
    }
}
