/*
 * A dialog for editing one transfer line. The caller sets Party, Qntty and the other properties
 * before showing it, because Load reads the stored batch id and quantity. When the action is not
 * Insert, Load fetches that batch and passes it to UpdateControls. In Insert mode the batch comes
 * from PartyChoice through buttonParty_Click. UpdateControls caps the quantity at the batch rest
 * plus the line's original quantity and enables the Accept button.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.Stock
{
    /// <summary>
    /// One line of an outgoing transfer (ShiftOut): the batch, the quantity moved and a note. A new
    /// line picks its batch through PartyChoice; an existing one keeps its batch.
    /// </summary>
    public partial class ShiftOutLine : Form
    {
        private ActionType actionType;
        /// <summary>
        /// This is set only by Load or by a PartyChoice pick; it stays null until one of them finds
        /// a batch.
        /// </summary>
        private DataSets.Dictionary.PartiesRow partyRow = null;
        /// <summary>
        /// The batch id is written only by the Party setter and read only by Load; the Party getter
        /// reports partyRow instead.
        /// </summary>
        private int? party = null;
        /// <summary>
        /// The quantity the line held when the dialog opened; UpdateControls adds it to the batch
        /// rest.
        /// </summary>
        private int qntty = 0;
        private decimal price = 0;

        public DataSets.Dictionary.PartiesRow PartyRow
        {
            get { return partyRow; }
        }

        public int? Party
        {
            get { return partyRow == null ? null : (int?)partyRow.Id; }
            set { party = value; }
        }

        public string Manufacturer
        {
            get { return textBoxManufacturer.Text; }
            set { textBoxManufacturer.Text = value; }
        }

        public decimal Price
        {
            get { return price; }
            set
            {
                price = value;
                textBoxPrice.Text = price.ToString("N2");
            }
        }

        /// <summary>
        /// The quantity the line held before the dialog counts as available on top of the batch's
        /// rest.
        /// </summary>
        public int Qntty
        {
            get { return (int)numericUpDownQntty.Value; }
            set { numericUpDownQntty.Value = qntty = value; }
        }

        public decimal Sum
        {
            // For example, 3 × 12.50 gives 37.50; the value follows the spin box, not the stored
            // qntty.
            get { return Qntty * price; }
        }

        public string Note
        {
            get { return textBoxNote.Text; }
            set { textBoxNote.Text = value; }
        }

        public ShiftOutLine() :
            this(ActionType.None)
        { }

        public ShiftOutLine(ActionType actionType)
        {
            InitializeComponent();
            // Maximum stays open until a batch is known, so the Qntty setter accepts any value of
            // 1 or more before Load.
            numericUpDownQntty.Minimum = 1;
            numericUpDownQntty.Maximum = int.MaxValue;
            // Accept stays disabled until UpdateControls has a batch row.
            buttonAccept.Enabled = false;
            this.actionType = actionType;
        }

        private void UpdateControls()
        {
            price = partyRow.RetailPrice;
            textBoxName.Text = partyRow.Name;
            textBoxManufacturer.Text = partyRow.ManufacturerName;
            textBoxPrice.Text = price.ToString("N2");
            // Example: the batch rest is 5 and the line held 3, so at most 8 can be moved; a
            // current value of 10 is lowered to 8.
            if (Qntty > partyRow.Qntty + qntty)
                numericUpDownQntty.Value = partyRow.Qntty + qntty;
            numericUpDownQntty.Maximum = partyRow.Qntty + qntty;
            textBoxSum.Text = Sum.ToString("N2");
            buttonAccept.Enabled = true;
        }

        private void ShiftOutLine_Load(object sender, EventArgs e)
        {
            try
            {
                if (actionType != ActionType.Insert)
                {
                    // The line's batch may have nothing left beside what the line took.
                    partiesTableAdapter.Fill(dictionary.Parties, party, false, null, null);
                    // If no row comes back, the fields stay empty and Accept stays disabled.
                    if (dictionary.Parties.Count > 0)
                    {
                        partyRow = dictionary.Parties[0];
                        UpdateControls();
                    }
                    // An existing line keeps its batch, so only the quantity and the note can be
                    // edited.
                    buttonParty.Enabled = false;
                    ActiveControl = numericUpDownQntty;
                    Text = Properties.Resources.strUpdateDocLine;
                }
                else
                    Text = Properties.Resources.strInsertDocLine;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonParty_Click(object sender, EventArgs e)
        {
            PartyChoice partyChoice = new PartyChoice(Party, true, null, null);
            if (partyChoice.ShowDialog(this) == DialogResult.OK && partyChoice.CurrentRow != null)
            {
                partyRow = partyChoice.CurrentRow;
                UpdateControls();
                // A newly picked batch defaults to its whole rest.
                numericUpDownQntty.Value = partyRow.Qntty;
            }
        }

        private void numericUpDownQntty_ValueChanged(object sender, EventArgs e)
        {
            textBoxSum.Text = Sum.ToString("N2");
        }
    }
}
