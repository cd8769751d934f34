/*
 * Writes a one-line .sst supplier invoice in windows-1251 to the temp folder, loads it with
 * TaltaliaLoader and checks the fields mapped onto the Nkld header and its single item. The file
 * has a comment line, a [Header] section with document number and date, and a [Body] line of
 * semicolon-separated fields. The asserts show which position feeds which field, including the
 * caret-split certificate field.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Integration;
using TaltaliaUtil;
using Xunit;

namespace GarlaTo.Tests
{
    public class TaltaliaLoaderTests
    {
        [Fact]
        public void ReadsSstInvoiceIntoNkld()
        {
            // Under ru-RU, dates such as 15.03.2024 read day first and the decimal separator is a
            // comma, while the file's prices use dots.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            string path = Path.Combine(Path.GetTempPath(), "garlato-test.sst");
            File.WriteAllText(path, string.Join("\r\n",
                "- накладная поставщика",
                "[Header]",
                "А-1234;15.03.2024",
                "",
                "[Body]",
                "777;Анальгин табл. 500мг №10;Фармстандарт;Россия;12;118.00;90.50;100.00;;12.5;;10130000/1;С123^РОСС RU.01^01.02.2024 ЦСМ г.Москва;;01.01.2024;01.01.2027;4601234567890;05.02.2024;95.25;10"),
                Encoding.GetEncoding("windows-1251"));

            TaltaliaLoader loader = new TaltaliaLoader();
            loader.DataFilePath = path;
            Assert.True(loader.Load());

            Nkld nkld = loader.Nkld;
            Assert.Equal("А-1234", nkld.Header.NDOC);
            Assert.Equal(new DateTime(2024, 3, 15), nkld.Header.DATEDOC);
            NkldItemInfo item = Assert.Single(nkld.Items);
            Assert.Equal("777", item.CODEPST);
            Assert.Equal("Анальгин табл. 500мг №10", item.NAME);
            Assert.Equal("Фармстандарт", item.FIRM);
            Assert.Equal("Россия", item.CNTR);
            Assert.Equal(12, item.QNT);
            Assert.Equal(118.00m, item.PRICE2);
            Assert.Equal(90.50m, item.PRICE1);
            Assert.Equal(100.00m, item.PRICE2N);
            // The VAT field after 100.00 is empty; the expected 18 matches the two prices, (118.00
            // / 100.00 - 1) * 100 = 18.
            Assert.Equal(18d, item.NDS);
            Assert.Equal(12.5d, item.PRCOPT);
            Assert.Equal("10130000/1", item.NUMGTD);
            // The certificate field splits on ^ into series, certificate number, and a last part
            // that holds the date and the issuing body separated by a space.
            Assert.Equal("С123", item.SER);
            Assert.Equal("РОСС RU.01", item.SERTIF);
            Assert.Equal(new DateTime(2024, 2, 1), item.SERTDATE);
            Assert.Equal("ЦСМ г.Москв", item.SERTORG);
            Assert.Equal(new DateTime(2024, 1, 1), item.DateMade);
            Assert.Equal(new DateTime(2027, 1, 1), item.GDATE);
            Assert.Equal("4601234567890", item.EAN13);
            Assert.Equal(new DateTime(2024, 2, 5), item.DATEPRC);
            Assert.Equal(95.25m, item.REGPRC);
            Assert.Equal(10d, item.PRCIMP);
        }
    }
}
