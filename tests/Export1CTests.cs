/*
 * Drives the chart-of-accounts tree and the posting-type list opened from the main menu. Their
 * edit dialogs are filled through the answer callback, and private controls are read by
 * reflection. A random mark chosen per test instance keeps account numbers, names and subconto
 * types apart from those of earlier runs. Tests create rows through the forms or straight in the
 * database, refresh the forms, and compare what the forms show and hold with what the database
 * stores. A refused delete must leave the database, the dataset row and the tree node unchanged.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaTo.Export_1C;
using Xunit;
using LedgerAccountsRow = GarlaTo.DataSets.Export_1C.LedgerAccountsRow;
using LedgerTransTypesRow = GarlaTo.DataSets.Export_1C.LedgerTransTypesRow;

namespace GarlaTo.Tests
{
    /// <summary>
    /// The chart of accounts and the posting types of the export to 1C, opened from the main menu.
    /// </summary>
    [Collection("Database")]
    public class Export1CTests
    {
        private readonly DatabaseFixture database;
        /// <summary>
        /// Six digits from 100000 to 999999, added to every account number and name made here.
        /// </summary>
        private readonly string mark = new Random().Next(100000, 1000000).ToString();

        public Export1CTests(DatabaseFixture database)
        {
            this.database = database;
        }

        private int Insert(string sql, params object[] args)
        {
            // SCOPE_IDENTITY is appended so the scalar is the new row's id, converted from the
            // decimal SQL Server returns.
            return Convert.ToInt32(database.Scalar(sql + "; SELECT SCOPE_IDENTITY()", args));
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Clicks the button and lets answer handle each dialog it opens (a message box is answered
        /// Yes); returns the titles of the dialogs.
        /// </summary>
        private static string[] Click(ToolStripItem button, Action<Form> answer = null)
        {
            // Titles are collected in the order the dialogs appear.
            var titles = new System.Collections.Generic.List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.Modal && open.Visible && open.DialogResult == DialogResult.None)
                    {
                        titles.Add(open.Text);
                        if (open.GetType().Name == "MessageBoxForm")
                            open.DialogResult = DialogResult.Yes;
                        else
                        {
                            answer(open);
                            open.DialogResult = DialogResult.OK;
                        }
                    }
            };
            timer.Start();
            button.PerformClick();
            timer.Stop();
            return titles.ToArray();
        }

        private static void CreateAccount(LedgerAccounts form, string number, string name)
        {
            // The insert dialog gets the number, the name and a note, and is confirmed. The test
            // below relies on the new account landing under the node selected at that moment.
            Click(Field<ToolStripButton>(form, "toolStripButtonInsert"), dialog =>
            {
                LedgerAccount account = (LedgerAccount)dialog;
                account.AccountNumber = number;
                account.AccountName = name;
                account.AccountNote = "тест";
            });
        }

        private int Account(string number, int? parentId = null)
        {
            // A null parentId is sent as NULL, which gives a top-level account.
            return Insert("INSERT INTO CO.LedgerAccounts (ParentId, AccountNumber, Name) VALUES (@p0, @p1, N'Счёт')", parentId, number);
        }

        [Fact]
        public void AccountCreatedUnderAParentStaysUnderItAfterRefresh()
        {
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.ledgerAccountsToolStripMenuItem.PerformClick();
                LedgerAccounts form = (LedgerAccounts)main.ledgerAccountsToolStripMenuItem.Tag;

                CreateAccount(form, "P" + mark, "Родитель");
                // After creating, the tree selects the new account, and the node's Tag holds its
                // dataset row.
                LedgerAccountsRow parent = (LedgerAccountsRow)form.treeView.SelectedNode.Tag;
                // An Id above 1 shows this is a real row and not one of the accounts 0 and 1 that
                // the tree leaves out.
                Assert.True(parent.Id > 1);
                CreateAccount(form, "C" + mark, "Потомок");
                // With the parent selected, the child is created under it, and the child's parent
                // node holds the very same row object.
                Assert.Same(parent, form.treeView.SelectedNode.Parent.Tag);
                int parentId = parent.Id;
                Assert.Equal(parentId, database.Scalar("SELECT ParentId FROM CO.LedgerAccounts WHERE AccountNumber = @p0", "C" + mark));

                Field<ToolStripButton>(form, "toolStripButtonRefresh").PerformClick();
                // Refresh reloads the dataset, so the parent is found again by Id, and the tree is
                // searched by a path of the reloaded rows.
                LedgerAccountsRow parentNow = form.export_1C.LedgerAccounts.FindById(parentId);
                Tree.TreeNode top = form.treeView.FindNode(new Tree.TreePath(new object[] { parentNow }));
                Assert.NotNull(top);
                // After the reload, the parent is a root node, and its child is found under it
                // through the path parent, child.
                Assert.Null(top.Parent);
                LedgerAccountsRow child = form.export_1C.LedgerAccounts.Single(r => r.AccountNumber == "C" + mark);
                Assert.NotNull(form.treeView.FindNode(new Tree.TreePath(new object[] { parentNow, child })));
                // the "empty" accounts 0 and 1 stay out of the tree
                Assert.Null(form.treeView.FindNode(new Tree.TreePath(new object[] { form.export_1C.LedgerAccounts.FindById(1) })));
            }
        }

        [Fact]
        public void PostingTypeReadsBackTheAccountsAndSubcontoTypesItWasSavedWith()
        {
            // Both accounts and three subconto types are made in the database so that the combo
            // boxes below can select them by value.
            int debit = Account("D" + mark), credit = Account("K" + mark);
            int[] subconto = Enumerable.Range(1, 3).Select(i => Insert("INSERT INTO CO.LedgerSubcontoTypes (Name) VALUES (@p0)", "Субконто " + mark + "-" + i)).ToArray();
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.ledgerTransTypesToolStripMenuItem.PerformClick();
                LedgerTransTypes form = (LedgerTransTypes)main.ledgerTransTypesToolStripMenuItem.Tag;

                // Only debit subconto 1 and 2 and credit subconto 5 are chosen; the dialog leaves
                // every other slot as it is.
                Click(Field<ToolStripButton>(form, "toolStripButtonInsert"), dialog =>
                {
                    ((LedgerTransType)dialog).TransTypeName = "Проводка " + mark;
                    Field<ComboBox>(dialog, "comboBoxDtAccount").SelectedValue = debit;
                    Field<ComboBox>(dialog, "comboBoxDtSubconto1").SelectedValue = subconto[0];
                    Field<ComboBox>(dialog, "comboBoxDtSubconto2").SelectedValue = subconto[1];
                    Field<ComboBox>(dialog, "comboBoxCtAccount").SelectedValue = credit;
                    Field<ComboBox>(dialog, "comboBoxCtSubconto5").SelectedValue = subconto[2];
                });
                Field<ToolStripButton>(form, "toolStripButtonRefresh").PerformClick();
                DataGridView grid = Field<DataGridView>(form, "gridView");
                DataGridViewRow gridRow = grid.Rows.Cast<DataGridViewRow>().Single(r => ("Проводка " + mark).Equals(r.Cells[0].Value));
                LedgerTransTypesRow row = (LedgerTransTypesRow)((System.Data.DataRowView)gridRow.DataBoundItem).Row;
                // After a refresh, the chosen slots return their ids and names, while the
                // untouched debit slot 3 and credit slot 1 hold Id 1 with no name.
                Assert.Equal(new object[] { debit, "D" + mark, subconto[0], "Субконто " + mark + "-1", subconto[1], 1, null, credit, "K" + mark, 1, null, subconto[2], "Субконто " + mark + "-3" },
                    new object[] { row.DebitLedgerAccountId, row.DebitLedgerAccountNumber, row.DebitSubcontoTypeId1, row.DebitSubcontoTypeName1,
                        row.DebitSubcontoTypeId2, row.DebitSubcontoTypeId3, row.DebitSubcontoTypeName3, row.CreditLedgerAccountId, row.CreditLedgerAccountNumber,
                        row.CreditSubcontoTypeId1, row.CreditSubcontoTypeName1, row.CreditSubcontoTypeId5, row.CreditSubcontoTypeName5 });
                // MW records the administrator the fixture logged in as.
                Assert.Equal(DatabaseFixture.Admin, database.Scalar("SELECT MW FROM CO.LedgerTransTypes WHERE Id = @p0", row.Id));

                // the editor opens on the saved choice, and a change is written
                grid.CurrentCell = gridRow.Cells[0];
                // shown records the combo values when the editor opens, before the callback
                // switches credit subconto 5 to Id 1.
                object[] shown = null;
                string[] titles = Click(Field<ToolStripButton>(form, "toolStripButtonUpdate"), dialog =>
                {
                    shown = new[] { Field<ComboBox>(dialog, "comboBoxDtAccount").SelectedValue, Field<ComboBox>(dialog, "comboBoxCtSubconto5").SelectedValue };
                    Field<ComboBox>(dialog, "comboBoxCtSubconto5").SelectedValue = 1;
                });
                // Exactly one dialog opened, the editor, with this title, and no message box
                // appeared.
                Assert.Equal(new[] { "Правка типа проводки" }, titles);
                Assert.Equal(new object[] { debit, subconto[2] }, shown);
                // The change reached the database, and the row's name for slot 5 is now null, as
                // it is for the other slots that hold 1.
                Assert.Equal(1, database.Scalar("SELECT CreditSubcontoTypeId5 FROM CO.LedgerTransTypes WHERE Id = @p0", row.Id));
                Assert.Null(row.CreditSubcontoTypeName5);
            }
        }

        [Fact]
        public void DeletingAnAccountAPostingTypeUsesIsRefused()
        {
            int used = Account("U" + mark);
            // A posting type uses the account as its debit account, which is what makes the delete
            // refused.
            Insert("INSERT INTO CO.LedgerTransTypes (Name, DebitLedgerAccountId) VALUES (@p0, @p1)", "Проводка " + mark, used);
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.ledgerAccountsToolStripMenuItem.PerformClick();
                LedgerAccounts form = (LedgerAccounts)main.ledgerAccountsToolStripMenuItem.Tag;
                LedgerAccountsRow row = form.export_1C.LedgerAccounts.FindById(used);
                // Selects the account's root node, as a user's click on it would.
                form.treeView.SelectedNode = form.treeView.FindNode(new Tree.TreePath(new object[] { row }));

                string[] boxes = Click(Field<ToolStripButton>(form, "toolStripButtonDelete"));
                // Delete asks for confirmation, which is answered Yes, and then shows an error.
                // The account stays in the database, its dataset row stays Unchanged, and its node
                // stays in the tree.
                Assert.Equal(new[] { "Подтверждение", "Ошибка" }, boxes);
                Assert.Equal(1, database.Scalar("SELECT COUNT(*) FROM CO.LedgerAccounts WHERE Id = @p0", used));
                Assert.Equal(System.Data.DataRowState.Unchanged, row.RowState);
                Assert.NotNull(form.treeView.FindNode(new Tree.TreePath(new object[] { row })));
            }
        }
    }
}
