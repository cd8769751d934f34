/*
 * Inserts the rows the stock tests need through DatabaseFixture.Scalar and returns each new id.
 * The constructor adds a supplier and one goods item, and the department is picked at random for
 * each instance. Party writes a supplier invoice, an input line of 10 and a party with the rest
 * asked for, and Line adds a document line against a party.
 */
using System;

namespace GarlaTo.Tests
{
    /// <summary>
    /// Writes the documents, lines and batches that the stock tests read, each test in a
    /// department of its own.
    /// </summary>
    public class StockData
    {
        private readonly DatabaseFixture database;
        /// <summary>
        /// Random.Next excludes the upper bound, so the department is between 1000 and 999999.
        /// </summary>
        public readonly int Department = new Random().Next(1000, 1000000);
        public readonly int Supplier, Goods;

        public StockData(DatabaseFixture database)
        {
            this.database = database;
            // Every instance inserts a supplier with the same name, so rows are found by
            // Supplier's id rather than by the name.
            Supplier = Insert("INSERT INTO CA.Contragents (Name, IsSeller) VALUES (N'Фармацевт-Поставщик', 1)");
            int assortment = Insert("INSERT INTO CA.Assortment (Name) VALUES (N'Анальгин табл. 500мг №10')");
            Goods = Insert("INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack) VALUES (@p0, 0, 0, 1, 1)", assortment);
        }

        public int Insert(string sql, params object[] args)
        {
            // SCOPE_IDENTITY runs in the same batch, so it returns the identity of the row
            // inserted by this statement. It comes back as a decimal, hence the conversion to int.
            return Convert.ToInt32(database.Scalar(sql + "; SELECT SCOPE_IDENTITY()", args));
        }

        public int Document(int docTypeId, int department, DateTime date)
        {
            // The counterparty is always this instance's Supplier.
            return Insert("INSERT INTO CA.Documents (DocTypeId, DocDate, DepartmentId, ContragentId) VALUES (@p0, @p1, @p2, @p3)",
                docTypeId, date, department, Supplier);
        }

        /// <summary>
        /// A batch of 10 received by a supplier invoice of the department (a new one when invoice is
        /// 0), with its rest now.
        /// </summary>
        public int Party(int department, int restQntty, int invoice = 0)
        {
            // Passing an existing invoice puts several parties on one document; 0 makes a new
            // invoice dated yesterday.
            if (invoice == 0)
                invoice = Document(2, department, DateTime.Today.AddDays(-1));
            // The input line always receives 10 at 12.50, whatever restQntty is, so a rest below
            // 10 looks like stock already partly used.
            int inputLine = Insert(@"INSERT INTO CD.InputLines (DocId, GoodsId, DocQntty, Qntty, SupplierPrice, BatchNumber, ContragentId, ContragentDocDate)
VALUES (@p0, @p1, 10, 10, 12.50, 'С-01', @p2, @p3)", invoice, Goods, Supplier, DateTime.Today.AddDays(-2));
            // Each party sells at 15.00 and has the same barcode; only its rest varies. Returns
            // the party's id.
            return Insert(@"INSERT INTO CD.Parties (DocId, InputLineId, GoodsId, DepartmentId, RetailPrice, BarCode, RestQntty)
VALUES (@p0, @p1, @p2, @p3, 15.00, '4601234567890', @p4)", invoice, inputLine, Goods, department, restQntty);
        }

        public int Line(int docId, int partyId, int qntty)
        {
            // @p2 is used twice, so RetailSum is the quantity at the party's retail price: 3 gives
            // 45.00.
            return Insert("INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum) VALUES (@p0, @p1, @p2, @p2 * 15.00)", docId, partyId, qntty);
        }
    }
}
