using System;
using System.Windows.Forms;
using GarlaTo.DataSets.DictionaryTableAdapters;

namespace GarlaTo.Dictionary
{
    /// <summary>
    /// The goods of the catalogue with their names (dbo.vwGoodsDetailed).
    /// </summary>
    public partial class GoodsList : Form
    {
        public GoodsList()
        {
            InitializeComponent();
        }

        private void GoodsList_Load(object sender, EventArgs e)
        {
            dgvGoods.DataSource = new vwGoodsDetailedTableAdapter().GetData();
        }
    }
}
