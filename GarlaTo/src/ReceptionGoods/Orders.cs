/*
 * Shows the requisitions and their per-supplier orders as a two-level tree, and lets the user
 * refresh, create, open and delete requisitions. RefreshList re-reads the Requisitions table and
 * rebuilds the tree. Each node's Tag holds its RequisitionsRow. Every action goes through
 * RequisitionNode, which climbs to the top-level node and selects it. OpenOrder then reads that
 * node's Tag and opens an Order form, which refreshes this list when it closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.DataSets;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// The requisitions with their orders to suppliers: a tree whose requisition nodes hold the
    /// order of each supplier. A requisition is made, opened as an Order and deleted here.
    /// </summary>
    public partial class Orders : Form
    {
        public Orders()
        {
            InitializeComponent();
        }

        private void Orders_Load(object sender, EventArgs e)
        {
            RefreshList(null);
        }

        /// <summary>
        /// Reads the requisitions again and selects the one of selectId.
        /// </summary>
        private void RefreshList(int? selectId)
        {
            // If Fill fails, the error is shown, but the tree is still rebuilt from whatever the
            // table already holds.
            try
            {
                requisitionsTableAdapter.Fill(waybillsData.Requisitions);
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
            // BeginUpdate/EndUpdate keep the tree from redrawing once per added node.
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            // Only rows with a null ParentId become top-level nodes. Their related child rows
            // become the nodes under them, and a null Lines or DocSum is shown as 0.
            foreach (waybillsData.RequisitionsRow row in waybillsData.Requisitions)
                if (row.IsParentIdNull())
                {
                    TreeNode node = treeView.Nodes.Add(String.Format("Заявка №{0} от {1:d}, {2}: {3} поз. на {4:N2}",
                        row.DocNumber, row.DocDate, row.ShiftDepartmentName, row.IsLinesNull() ? 0 : row.Lines,
                        row.IsDocSumNull() ? 0 : row.DocSum));
                    node.Tag = row;
                    foreach (waybillsData.RequisitionsRow order in row.GetRequisitionsRows())
                        node.Nodes.Add(String.Format("{0}: {1} поз. на {2:N2}", order.ContragentName,
                            order.IsLinesNull() ? 0 : order.Lines, order.IsDocSumNull() ? 0 : order.DocSum)).Tag = order;
                    // When selectId is null, this comparison is false, so nothing is selected.
                    if (row.Id == selectId)
                        treeView.SelectedNode = node;
                }
            treeView.EndUpdate();
        }

        /// <summary>
        /// The requisition of the selected node (an order's node stands for its requisition); null
        /// when nothing is selected.
        /// </summary>
        private TreeNode RequisitionNode()
        {
            // Climbing to the root and selecting it is a side effect that the callers rely on:
            // afterwards the SelectedNode's Tag is always a requisition row, never an order row.
            TreeNode node = treeView.SelectedNode;
            while (node != null && node.Parent != null)
                node = node.Parent;
            treeView.SelectedNode = node;
            return node;
        }

        private void OpenOrder()
        {
            if (RequisitionNode() == null)
                return;
            Order order = new Order(this);
            // This only works because RequisitionNode has just moved the selection to the
            // requisition node.
            int id = ((waybillsData.RequisitionsRow)treeView.SelectedNode.Tag).Id;
            // The Id is captured so that when the Order form closes, the list is read again with
            // the same requisition selected.
            order.FormClosed += delegate { RefreshList(id); };
            order.MdiParent = MdiParent;
            order.Show();
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            TreeNode node = RequisitionNode();
            RefreshList(node == null ? (int?)null : ((waybillsData.RequisitionsRow)node.Tag).Id);
        }

        /// <summary>
        /// A new requisition for the first department; its department is chosen in the order.
        /// </summary>
        private void toolStripButtonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                departmentsTableAdapter.Fill(waybillsData.Departments);
                if (waybillsData.Departments.Count == 0)
                    throw new InvalidOperationException(Properties.Resources.strNoDepartments);
                // The value Insert returns is used as the Id to select. OpenOrder then opens that
                // node; if no node matched, nothing is selected and OpenOrder returns without
                // opening anything.
                int id = requisitionsTableAdapter.Insert(waybillsData.Departments[0].Id, null);
                RefreshList(id);
                OpenOrder();
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            OpenOrder();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            TreeNode node = RequisitionNode();
            if (node == null)
                return;
            waybillsData.RequisitionsRow row = (waybillsData.RequisitionsRow)node.Tag;
            if (MessageBox.Show(this, String.Format(Properties.Resources.strDeleteRequisition, row.DocNumber),
                Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // Both Id and MD of the row are passed to Delete.
                requisitionsTableAdapter.Delete(row.Id, row.MD);
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
            // Runs even when the delete failed, and clears the selection.
            RefreshList(null);
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            OpenOrder();
        }

        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                OpenOrder();
        }

        private void ShowError(Exception exception)
        {
            SqlException sqlException = exception as SqlException;
            MessageBox.Show(this, sqlException == null ? exception.Message : String.Format("{0} ({1}): {2}",
                sqlException.Procedure, sqlException.LineNumber, sqlException.Message),
                Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
