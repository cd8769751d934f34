/*
 * Shows one party's detail row and the documents that moved it in two read-only grids. Both tables
 * are filled on Load from the party id given to the constructor, then bound, and the window title
 * takes the first detail row's FullName.
 */
using System;
using System.Windows.Forms;
using GarlaTo.DataSets.UtilTableAdapters;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// One party (batch) of the stock list: its goods, supplier invoice, prices and rest, and
    /// every document that moved it.
    /// </summary>
    public partial class PartyesDetail : Form
    {
        private readonly int partyId;
        private readonly DataSets.Util.PartyDetailDataTable party = new DataSets.Util.PartyDetailDataTable();
        private readonly DataSets.Util.PartyMovesDataTable moves = new DataSets.Util.PartyMovesDataTable();

        public PartyesDetail(int partyId)
        {
            InitializeComponent();
            this.partyId = partyId;
        }

        private void PartyesDetail_Load(object sender, EventArgs e)
        {
            try
            {
                new PartyDetailTableAdapter().Fill(party, partyId);
                new PartyMovesTableAdapter().Fill(moves, partyId);
                dgvParty.DataSource = party;
                dgvMoves.DataSource = moves;
                // With no detail row the designer title stays.
                if (party.Count > 0)
                    Text = "Партия: " + party[0]["FullName"];
            }
            catch (Exception ex)
            {
                // Any failure in either fill is shown here, before binding, so both grids stay
                // empty.
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
