using System;
using System.Windows.Forms;
using GarlaTo.Util;
using SupplierReturnPartiesRow = GarlaTo.DataSets.waybillsData.SupplierReturnPartiesRow;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// A line of a return to a supplier: a new line picks the party among those received from
    /// the supplier (SupplierReturnParties); the quantity and the note are entered.
    /// </summary>
    public partial class SupplierReturnLine : Form
    {
        private readonly ActionType actionType;
        private readonly int supplierId;
        private readonly int? supplierDocId;
        private SupplierReturnPartiesRow partyRow;
        private int party;

        public SupplierReturnLine(ActionType actionType, int supplierId, int? supplierDocId)
        {
            InitializeComponent();
            this.actionType = actionType;
            this.supplierId = supplierId;
            this.supplierDocId = supplierDocId;
            // Only a new line chooses its party; it can be accepted once one is chosen.
            buttonParty.Enabled = actionType == ActionType.Insert;
            buttonOk.Enabled = actionType != ActionType.Insert;
        }

        /// <summary>
        /// The party chosen for a new line.
        /// </summary>
        public SupplierReturnPartiesRow PartyRow
        {
            get { return partyRow; }
        }

        public int Party
        {
            set
            {
                party = value;
                textBoxParty.Text = "Партия № " + value;
            }
        }

        public string Manufacturer
        {
            set { textBoxManufacturer.Text = value; }
        }

        public decimal Price
        {
            set { textBoxPrice.Text = value.ToString("N2"); }
        }

        public int Qntty
        {
            get { return (int)numericUpDownQntty.Value; }
            set { numericUpDownQntty.Value = value; }
        }

        public string Note
        {
            get { return textBoxNote.Text; }
            set { textBoxNote.Text = value; }
        }

        private void buttonParty_Click(object sender, EventArgs e)
        {
            using (SupplierReturnParties parties = new SupplierReturnParties(partyRow != null ? partyRow.Id : (int?)null, true, supplierId))
            {
                if (parties.ShowDialog(this) != DialogResult.OK || parties.CurrentRow == null)
                    return;
                partyRow = parties.CurrentRow;
            }
            textBoxParty.Text = partyRow.Name;
            Manufacturer = partyRow.ManufacturerName;
            Price = partyRow.RetailPrice;
            buttonOk.Enabled = true;
        }
    }
}
