using System;
using System.Windows.Forms;
using GarlaTo.Data;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// Choice of a goods item of the catalogue: the first 200 goods whose name contains the
    /// filter text.
    /// </summary>
    public partial class NewGoods : Form
    {
        public NewGoods()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen goods' name and manufacturer.
        /// </summary>
        public string SelectedName
        {
            get
            {
                GoodsDetails goods = Current;
                return goods == null ? null : goods.FullName + " " + goods.ManufacturerName;
            }
        }

        /// <summary>
        /// The chosen goods' Id (a boxed int), null when none is chosen.
        /// </summary>
        public object SelectedId
        {
            get
            {
                GoodsDetails goods = Current;
                return goods == null ? null : (object)goods.Id;
            }
        }

        private GoodsDetails Current
        {
            get { return dgvGoods.CurrentRow == null ? null : dgvGoods.CurrentRow.DataBoundItem as GoodsDetails; }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                dgvGoods.DataSource = GoodsDetails.GetTop200Goods(txbFilter.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txbFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            btnFind_Click(sender, e);
        }

        private void dgvGoods_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            btnOk.PerformClick();
        }
    }
}
