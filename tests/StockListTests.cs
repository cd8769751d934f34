/*
 * Opens the party stock list from FirstForm's menu and drives its private controls by reflection.
 * Choosing a department sets the total label to rest × retail price. The filter buttons narrow and
 * restore the grid. The print button opens ZennikOnly with the selected rows. The test writes its
 * own department row and two parties, then compares the labels and rows against them and against a
 * direct SQL sum.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaTo.ReceptionGoods;
using GarlaTo.Sales;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// The stock list by party as the main menu opens it: its total for one department and for
    /// all, and the price tags of the chosen parties.
    /// </summary>
    [Collection("Database")]
    public class StockListTests
    {
        private readonly DatabaseFixture database;
        private readonly StockData data;

        public StockListTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void TotalsRestTimesPriceForADepartmentAndForAllFiltersByNameAndPrintsTagsOfTheChosenParties()
        {
            // Gives the test's department a row in CO.Departments, so that the list's department
            // box can select it.
            database.Scalar("INSERT INTO CO.Departments (Id, Name) VALUES (@p0, @p1)", data.Department, "Аптека №" + data.Department);
            // Both parties have the same retail price, 15.00, so the department total is (5 + 3) ×
            // 15.00 = 120.00.
            int first = data.Party(data.Department, 5);
            int second = data.Party(data.Department, 3);
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.partiesListToolStripMenuItem.PerformClick();
                PartiesList list = main.MdiChildren.OfType<PartiesList>().Single();
                ComboBox departments = Field<ToolStripComboBox>(list, "cbDepartments").ComboBox;
                ToolStripLabel total = Field<ToolStripLabel>(list, "lblSummApt");

                departments.SelectedValue = data.Department;
                // Compared as text, so the label must use the same number format as
                // decimal.ToString in the current culture.
                Assert.Equal((8 * 15.00m).ToString(), total.Text);

                // The first entry of the box is the all-departments choice, whose value is -100.
                departments.SelectedIndex = 0;
                Assert.Equal(-100, departments.SelectedValue);
                // The expected total for all departments, computed over the same joins; parties
                // with no rest, or missing from any joined table, add nothing.
                object all = database.Scalar(@"SELECT SUM(p.RestQntty * p.RetailPrice) FROM CD.Parties AS p
INNER JOIN CD.InputLines AS i ON i.Id = p.InputLineId INNER JOIN CA.Contragents AS c ON c.Id = i.ContragentId
INNER JOIN vwGoodsDetailed AS g ON g.Id = p.GoodsId WHERE p.RestQntty > 0");
                Assert.Equal(((decimal)all).ToString(), total.Text);

                departments.SelectedValue = data.Department;
                DataGridView grid = Field<DataGridView>(list, "dataGridView1");
                // A filter text that neither party's name matches empties the grid, and the second
                // button brings both rows back.
                Field<ToolStripTextBox>(list, "txbFilter").Text = "Цитрамон";
                Field<ToolStripButton>(list, "toolStripButton1").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                Field<ToolStripButton>(list, "toolStripButton2").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                // Every row is selected, so the price tags must cover both parties.
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = true;
                Field<ToolStripButton>(list, "toolStripButton3").PerformClick();
                using (ZennikOnly tags = Application.OpenForms.OfType<ZennikOnly>().Single())
                {
                    DataSets.Reports reports = Field<DataSets.Reports>(tags, "reports");
                    // Sorted, since the tag rows may come in any order.
                    Assert.Equal(new[] { first, second }, reports.Zennik.Select(r => (int)r["Id"]).OrderBy(id => id));
                    Assert.Equal(15.00m, reports.Zennik[0]["RetailPrice"]);
                }
            }
        }
    }
}
