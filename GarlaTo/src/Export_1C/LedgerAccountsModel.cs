/*
 * Feeds a tree view with ledger account rows from the owner's export dataset, building each level
 * on demand with a filtered, sorted query on the ledger accounts table. Top-level nodes are rows
 * with Id above 1 and no parent, and children are rows whose parent id matches the expanded row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GarlaTo.Tree;
using System.Windows.Forms;
using static GarlaTo.DataSets.Export_1C;
using System.Data;

namespace GarlaTo.Export_1C
{
    public class LedgerAccountsModel: ITreeModel
    {
        /// <summary>
        /// Read on each GetChildren call, so every expansion reflects the table's current rows.
        /// </summary>
        private LedgerAccounts owner;

        public LedgerAccountsModel(LedgerAccounts owner)
        {
            this.owner = owner;
        }
        #region ITreeModel Members

        public IEnumerable GetChildren(TreePath treePath)
        {
            LedgerAccountsDataTable dataTable = owner.export_1C.LedgerAccounts;
            string filter;
            // An empty path asks for the top level.
            if (treePath.IsEmpty())
                filter = string.Format("{0}>1 and {1} is null", dataTable.IdColumn.ColumnName, dataTable.ParentIdColumn.ColumnName);
            else
            {
                LedgerAccountsRow row1 = treePath.LastNode as LedgerAccountsRow;
                // A path ending in anything other than a ledger row yields no children.
                if (row1 != null)
                    filter = dataTable.ParentIdColumn.ColumnName + "=" + row1.Id;
                else
                    yield break;
            }

            // Select sorts by the account number column, so an expanded row with Id 5 lists its
            // children in account order.
            foreach (DataRow row in dataTable.Select(filter, dataTable.AccountNumberColumn.ColumnName))
                yield return (LedgerAccountsRow)row;
        }

        public bool IsLeaf(TreePath treePath)
        {
            // No node counts as a leaf, so a row without children only shows an empty expansion.
            return false;
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        private void OnNodesChanged(TreeModelEventArgs e)
        {
            if (NodesChanged != null)
                NodesChanged(this, e);
        }

        public event EventHandler<TreeModelEventArgs> NodesInserted;

        private void OnNodesInserted(TreeModelEventArgs e)
        {
            if (NodesInserted != null)
                NodesInserted(this, e);
        }


        public event EventHandler<TreeModelEventArgs> NodesRemoved;

        private void OnNodesRemoved(TreeModelEventArgs e)
        {
            if (NodesRemoved != null)
                NodesRemoved(this, e);
        }

        public event EventHandler<TreePathEventArgs> StructureChanged;

        private void OnStructureChanged(TreePathEventArgs e)
        {
            if (StructureChanged != null)
                StructureChanged(this, e);
        }

        #endregion
    }
}
