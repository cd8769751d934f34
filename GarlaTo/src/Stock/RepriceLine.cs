/*
 * Edits one line of a markdown document: a stock batch, its quantity, old and new price, a reason
 * from a list, and notes. The caller sets properties before showing the form and reads them after
 * OK. In Insert mode the setters are ignored and the user picks the batch with the "…" button.
 * Otherwise Load looks the batch up by the stored id. Both paths then call UpdateControls, which
 * fills the controls from the batch, caps the quantity and enables Accept only while a batch row
 * is present.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.Stock
{
    public partial class RepriceLine : Form
    {
        /// <summary>
        /// Insert turns off the setters and the batch lookup in Load; any other value, including
        /// None from the parameterless constructor, edits an existing line.
        /// </summary>
        private ActionType actionType;

        public DataSets.Dictionary.PartiesRow PartyRow
        {
            get { return partyRow; }
        }

        /// <summary>
        /// Reads the id of the batch row actually loaded or picked, not the value given to the
        /// setter, so it is null until Load finds the batch or the user picks one.
        /// </summary>
        public int? Party
        {
            get
            {
                if (partyRow == null)
                    return null;
                return partyRow.Id;
            }
            set
            {
                if (actionType != ActionType.Insert)
                    party = value;
            }
        }

        public string Manufacturer
        {
            get { return textBoxManufacturer.Text; }
            set
            {
                if (actionType != ActionType.Insert)
                    textBoxManufacturer.Text = value;
            }
        }

        /// <summary>
        /// The setter also keeps the line's original quantity in qntty, which UpdateControls adds
        /// to the batch's rest: a rest of 5 and a line of 3 allow up to 8.
        /// </summary>
        public int Qntty
        {
            get { return (int)numericUpDownQntty.Value; }
            set
            {
                if (actionType != ActionType.Insert)
                    numericUpDownQntty.Value = qntty = value;
            }
        }

        public decimal OldPrice
        {
            get { return oldPrice; }
            set
            {
                if (actionType != ActionType.Insert)
                {
                    oldPrice = value;
                    textBoxPrice.Text = oldPrice.ToString("N2");
                }
            }
        }

        public decimal NewPrice
        {
            get { return numericUpDownPrice.Value; }
            set
            {
                if (actionType != ActionType.Insert)
                    numericUpDownPrice.Value = value;
            }
        }

        /// <summary>
        /// The setter only stores the id; Load selects it in the combo box after the reason table
        /// has been filled.
        /// </summary>
        public int ReasonId
        {
            get { return (int)comboBoxReasonName.SelectedValue; }
            set
            {
                if (actionType != ActionType.Insert)
                    reasonId = value;
            }
        }

        public string ReasonName
        {
            get { return comboBoxReasonName.Text; }
        }

        public string ReasonText
        {
            get { return textBoxReasonText.Text; }
            set { textBoxReasonText.Text = value; }
        }

        public string QualityLossMark
        {
            get { return textBoxQualityLossMark.Text; }
            set { textBoxQualityLossMark.Text = value; }
        }

        public string Note
        {
            get { return textBoxNote.Text; }
            set { textBoxNote.Text = value; }
        }

        private void UpdateControls()
        {
            if (partyRow != null)
            {
                // The batch's current retail price replaces any OldPrice given by the caller.
                oldPrice = partyRow.RetailPrice;
                textBoxName.Text = partyRow.Name;
                textBoxManufacturer.Text = partyRow.ManufacturerName;
                textBoxPrice.Text = oldPrice.ToString("N2");
                if (actionType == ActionType.Insert)
                    numericUpDownPrice.Value = oldPrice;
                // Caps the quantity at the batch's rest plus this line's original quantity.
                if (Qntty > partyRow.Qntty + qntty)
                    numericUpDownQntty.Value = partyRow.Qntty + qntty;
                numericUpDownQntty.Maximum = partyRow.Qntty + qntty;
                buttonAccept.Enabled = true;
            }
            else
            {
                // Without a batch the cap is lifted and Accept stays off.
                numericUpDownQntty.Maximum = int.MaxValue;
                buttonAccept.Enabled = false;
            }
        }

        public RepriceLine() :
            this(ActionType.None)
        { }

        private DataSets.Dictionary.PartiesRow partyRow = null;
        private int? party = null;
        /// <summary>
        /// Zero for a new line, so only the batch's rest counts as available.
        /// </summary>
        private int qntty = 0;
        private decimal oldPrice = 0;
        private int reasonId = 0;

        public RepriceLine(ActionType actionType)
        {
            InitializeComponent();
            // Quantity must be at least 1 and the new price non-negative.
            numericUpDownQntty.Minimum = 1;
            numericUpDownQntty.Maximum = int.MaxValue;
            numericUpDownPrice.Minimum = 0;
            numericUpDownPrice.Maximum = decimal.MaxValue;
            buttonAccept.Enabled = false;
            this.actionType = actionType;
        }

        private void RepriceLine_Load(object sender, EventArgs e)
        {
            try
            {
                if (actionType != ActionType.Insert)
                {
                    // The line's batch is looked up whatever its rest, as the line may have
                    // taken all of it; if it is not found, partyRow stays null and Accept stays disabled.
                    partiesTableAdapter.Fill(dictionary.Parties, party, false, null, null);
                    if (dictionary.Parties.Count > 0)
                    {
                        partyRow = dictionary.Parties[0];
                        UpdateControls();
                    }
                    // An existing line keeps its batch, so the picker is disabled and focus goes
                    // to the new price.
                    buttonParty.Enabled = false;
                    ActiveControl = numericUpDownPrice;
                    Text = Properties.Resources.strUpdateDocLine;
                }
                else
                    Text = Properties.Resources.strInsertDocLine;
                repriceWriteoffReasonTableAdapter.Fill(dictionary.RepriceWriteoffReason);
                if (actionType != ActionType.Insert)
                    comboBoxReasonName.SelectedValue = reasonId;
            }
            catch (SqlException ex)
            {
                // Database errors show the stored procedure and its line number before the
                // message.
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
            if (partyChoice.ShowDialog(this) == DialogResult.OK)
            {
                partyRow = partyChoice.CurrentRow;
                UpdateControls();
                // A newly picked batch starts with its whole rest as the quantity; for a new line
                // qntty is 0, so this equals the cap just set.
                numericUpDownQntty.Value = partyRow.Qntty;
            }
        }
    }
}
