/*
 * Lets the user pick a supplier. On load, the table adapter fills the Contragents table that the
 * grid shows through its binding source. Double-clicking a data row copies that row's Id and Name
 * into the IdNamePair given to the constructor, then closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarlaTo.DataSets;
using GarlaTo.DataSets.SettingsTableAdapters;
using GarlaTo.Util;

namespace GarlaTo.Setting
{
    public partial class SellerList : Form
    {
        private IdNamePair _args;

        public SellerList(ref IdNamePair arg)
        {
            _args = arg;
            InitializeComponent();
        }

        private SellerList()
        {
            InitializeComponent();
        }
        private void SellerList_Load(object sender, EventArgs e)
        {
            this.contragentsTableAdapter.Fill(this.settings.Contragents);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a header cell gives RowIndex -1, which has no data row, so it is
            // ignored.
            if (e.RowIndex < 0) return;
            // With MultiSelect off, selecting the clicked row makes it the only row in
            // SelectedRows, so index 0 is that row.
            dgv.Rows[e.RowIndex].Selected = true;
            DataRowView drv = dgv.SelectedRows[0].DataBoundItem as DataRowView;
            if (null != drv)
            {
                Settings.ContragentsRow ctgr = drv.Row as Settings.ContragentsRow;
                if (null != ctgr)
                {
                    _args.ID = ctgr.Id;
                    _args.Name = ctgr.Name;
                }
            }
            // The form closes even when the row cannot be read, and _args then keeps its earlier
            // values.
            Close();
        }
    }
}
