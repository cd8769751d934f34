/*
 * A window that shows the LedgerAccounts table as a tree and lets the user create, edit and delete
 * rows, writing each change straight to the database through the table adapter. Refresh refills
 * the typed DataSet and attaches one LedgerAccountsModel, created on first use and reused, to the
 * tree. Insert, update and delete each change one row, send it with Update, and call RejectChanges
 * on any exception. Insert and delete detach the model while the table changes, reattach it, then
 * rebuild a root-to-row chain with MakeTreePath so FindNode can select a node. The menu item given
 * to the form points back to it through its Tag, which is cleared on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using IntegrationInterface;
using GarlaTo.Util;
using GarlaTo.DataSets.Export_1CTableAdapters;
using GarlaTo.Tree;
using LedgerAccountsRow = GarlaTo.DataSets.Export_1C.LedgerAccountsRow;

namespace GarlaTo.Export_1C {
    public partial class LedgerAccounts : Form, IGarlaToForm {
        /// <summary>
        /// Passes a null menu item, so no Tag link is made.
        /// </summary>
        public LedgerAccounts() : this( null ) {
        }
        /// <summary>
        /// A given menu item keeps this form in its Tag until FormClosed clears it; CommonProperty
        /// makes the same link.
        /// </summary>
        public LedgerAccounts( ToolStripMenuItem menuItem ) {
            InitializeComponent();
            this.menuItem = menuItem;
            if ( menuItem != null )
                menuItem.Tag = this;
        }

        private ToolStripMenuItem menuItem = null;
        private LedgerAccountsModel ledgerAccountsModel = null;
        /// <summary>
        /// Holds the Login value, written into MW of each inserted row; it stays null until Login
        /// is set.
        /// </summary>
        private string mw = null;

        /// <summary>
        /// Scratch list shared by insert and delete; each clears it before MakeTreePath so paths
        /// don't pile up.
        /// </summary>
        private List< LedgerAccountsRow > treePath = new List< LedgerAccountsRow >();

        private void LedgerAccounts_FormClosed( object sender, FormClosedEventArgs e ) {
            if ( menuItem != null )
                menuItem.Tag = null;
        }

        private void LedgerAccounts_Load( object sender, EventArgs e ) {
            // Runs the Refresh handler, so the first fill uses whatever connection string was set
            // through ConnectionString before the form loaded.
            toolStripRefresh_Click( toolStripButtonRefresh, EventArgs.Empty );
        }

        /// <summary>
        /// Update and Delete are enabled only with a selected node; Create stays enabled because a
        /// row can be added with no node selected.
        /// </summary>
        private void contextMenuStrip_Opening( object sender, CancelEventArgs e ) {
            if ( treeView.SelectedNode != null ) {
                updateToolStripMenuItem.Enabled = true;
                deleteToolStripMenuItem.Enabled = true;
            } else {
                updateToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Enter opens the same edit dialog as a double click; both do nothing unless the selected
        /// node's Tag is a row.
        /// </summary>
        private void treeView_KeyPress( object sender, KeyPressEventArgs e ) {
            if ( e.KeyChar == (char)Keys.Enter )
                toolStripUpdate_Click( toolStripButtonUpdate, EventArgs.Empty );
        }

        private void treeView_MouseDoubleClick( object sender, MouseEventArgs e ) {
            toolStripUpdate_Click( toolStripButtonUpdate, EventArgs.Empty );
        }

        /// <summary>
        /// The model is detached before Fill, because ClearBeforeFill empties and refills the table
        /// the tree reads from. EndUpdate is called on success and in both catch blocks; a
        /// SqlException also reports its procedure and line number.
        /// </summary>
        private void toolStripRefresh_Click( object sender, EventArgs e ) {
            try {
                treeView.BeginUpdate();
                treeView.Model = null;
                ledgerAccountsTableAdapter.Fill( export_1C.LedgerAccounts );
                if ( ledgerAccountsModel == null )
                    ledgerAccountsModel = new LedgerAccountsModel( this );
                treeView.Model = ledgerAccountsModel;
                treeView.EndUpdate();
            } catch ( SqlException ex ) {
                treeView.EndUpdate();
                MessageBox.Show( this, string.Format( "{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message ), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error );
            } catch ( Exception ex ) {
                treeView.EndUpdate();
                MessageBox.Show( this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void toolStripInsert_Click( object sender, EventArgs e ) {
            // The dialog gets the selected row, or null when no node is selected.
            LedgerAccount ledgerAccount = new LedgerAccount( ActionType.Insert, this, treeView.SelectedNode != null ? (LedgerAccountsRow)treeView.SelectedNode.Tag : null );
            if ( ledgerAccount.ShowDialog( this ) == DialogResult.OK ) {
                LedgerAccountsRow row = null;
                try {
                    treeView.BeginUpdate();
                    treeView.Model = null;
                    row = export_1C.LedgerAccounts.NewLedgerAccountsRow();
                    // A ParentId of 0 means no parent: the column is left unset and the row shows
                    // at the tree's root.
                    if ( ledgerAccount.ParentId != 0 )
                        row.ParentId = ledgerAccount.ParentId;
                    row.AccountNumber = ledgerAccount.AccountNumber;
                    row.Name = ledgerAccount.AccountName;
                    row.Note = ledgerAccount.AccountNote;
                    // MD takes the local time and MW the login name.
                    row.MD = DateTime.Now;
                    row.MW = mw;
                    export_1C.LedgerAccounts.AddLedgerAccountsRow( row );
                    // Only this row is sent. If anything throws, RejectChanges on the Added row
                    // takes it back out of the table.
                    ledgerAccountsTableAdapter.Update( row );
                    treeView.Model = ledgerAccountsModel;
                    treePath.Clear();
                    // Example: a new row 3 under row 2, which sits under root row 1, gives the
                    // path [1, 2, 3], which FindNode follows down from the root.
                    MakeTreePath( treePath, row );
                    GarlaTo.Tree.TreeNode node = treeView.FindNode( new TreePath( treePath.ToArray() ) );
                    if ( node != null )
                        treeView.SelectedNode = node;
                    treeView.EndUpdate();
                } catch ( SqlException ex ) {
                    if ( row != null )
                        row.RejectChanges();
                    // The model is reattached so a failed insert doesn't leave the tree empty.
                    treeView.Model = ledgerAccountsModel;
                    treeView.EndUpdate();
                    MessageBox.Show( this, string.Format( "{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message ), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error );
                } catch ( Exception ex ) {
                    if ( row != null )
                        row.RejectChanges();
                    treeView.Model = ledgerAccountsModel;
                    treeView.EndUpdate();
                    MessageBox.Show( this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        }

        private void toolStripUpdate_Click( object sender, EventArgs e ) {
            // The pattern both checks that the Tag is a row and binds it; nodes with any other Tag
            // are ignored.
            if ( treeView.SelectedNode != null && treeView.SelectedNode.Tag is LedgerAccountsRow row ) {
                LedgerAccount ledgerAccount = new LedgerAccount( ActionType.Update, this, null ) {
                    AccountNumber = row.AccountNumber,
                    AccountName = row.Name,
                    AccountNote = row.Note,
                };
                if ( ledgerAccount.ShowDialog( this ) == DialogResult.OK ) {
                    try {
                        treeView.BeginUpdate();
                        // The row is changed in place with the model still attached. If Update
                        // fails, RejectChanges restores the values the row had before the edit.
                        row.AccountNumber = ledgerAccount.AccountNumber;
                        row.Name = ledgerAccount.AccountName;
                        row.Note = ledgerAccount.AccountNote;
                        ledgerAccountsTableAdapter.Update( row );
                        treeView.EndUpdate();
                    } catch ( SqlException ex ) {
                        row.RejectChanges();
                        treeView.EndUpdate();
                        MessageBox.Show( this, string.Format( "{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message ), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    } catch ( Exception ex ) {
                        row.RejectChanges();
                        treeView.EndUpdate();
                        MessageBox.Show( this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }
                }
            }
        }

        private void toolStripDelete_Click( object sender, EventArgs e ) {
            // Repaints the tree before the confirmation box is shown.
            treeView.Refresh();
            if ( treeView.SelectedNode != null && treeView.SelectedNode.Tag is LedgerAccountsRow row &&
                MessageBox.Show( this, string.Format( "Удалить бухгалтерский счёт '{0}' ?", row.AccountNumber ), Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes
            ) {
                try {
                    treeView.BeginUpdate();
                    // Chooses the node to select after deletion: the next sibling, else the next
                    // sibling of the nearest ancestor that has one, else the previous sibling,
                    // else the parent. Example: deleting the last child of the last root node,
                    // when it has no previous sibling, selects that root node.
                    GarlaTo.Tree.TreeNode node = treeView.SelectedNode, sibling = null;
                    while ( node != null && ( sibling = node.NextSibling ) == null )
                        node = node.Parent;
                    if ( sibling == null )
                        sibling = treeView.SelectedNode.PrevSibling ?? treeView.SelectedNode.Parent;
                    // The row is taken from the node before the model is detached and the selected
                    // row is deleted.
                    LedgerAccountsRow next = sibling == null ? null : (LedgerAccountsRow)sibling.Tag;
                    treeView.Model = null;
                    row.Delete();
                    // A successful Update leaves the deleted row Detached, so the checks in the
                    // catch blocks skip RejectChanges for a row already removed; otherwise
                    // RejectChanges brings it back.
                    ledgerAccountsTableAdapter.Update( row );
                    treeView.Model = ledgerAccountsModel;
                    if ( next != null ) {
                        treePath.Clear();
                        MakeTreePath( treePath, next );
                        node = treeView.FindNode( new TreePath( treePath.ToArray() ) );
                        if ( node != null )
                            treeView.SelectedNode = node;
                    }
                    treeView.EndUpdate();
                } catch ( SqlException ex ) {
                    if ( row.RowState != DataRowState.Detached )
                        row.RejectChanges();
                    treeView.Model = ledgerAccountsModel;
                    treeView.EndUpdate();
                    MessageBox.Show( this, string.Format( "{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message ), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error );
                } catch ( Exception ex ) {
                    if ( row.RowState != DataRowState.Detached )
                        row.RejectChanges();
                    treeView.Model = ledgerAccountsModel;
                    treeView.EndUpdate();
                    MessageBox.Show( this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        }

        private void MakeTreePath( List< LedgerAccountsRow > treePath, LedgerAccountsRow row ) {
            // ParentId is read through the indexer as an object, so a database null arrives as
            // DBNull rather than making the typed property throw.
            object value = row[ export_1C.LedgerAccounts.ParentIdColumn ];
            // Recurses up to the root, so ancestors are added before the row; it stops when
            // ParentId is not an int or no row has that Id.
            if ( value is int intValue && export_1C.LedgerAccounts.FindById( intValue ) is LedgerAccountsRow parent )
                MakeTreePath( treePath, parent );
            treePath.Add( row );
        }

        #region IGarlaToForm
        public object CommonProperty {
            get { return menuItem; }
            set {
                // Casts the value to a menu item and, unless it is null, stores this form in its
                // Tag, as the constructor does.
                menuItem = (ToolStripMenuItem)value;
                if ( menuItem != null )
                    menuItem.Tag = this;
            }
        }
        public string ConnectionString {
            // Reads and writes the adapter's own connection, the one used by every Fill and Update
            // here.
            get { return ledgerAccountsTableAdapter.Connection.ConnectionString; }
            set { ledgerAccountsTableAdapter.Connection.ConnectionString = value; }
        }
        public string Login {
            get { return mw; }
            set { mw = value; }
        }
        public Form MailForm {
            // Returns the form itself.
            get { return this; }
        }
        #endregion
    }
}
