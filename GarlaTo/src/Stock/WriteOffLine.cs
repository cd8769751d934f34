/*
 * Edits one write-off line in a dialog whose result the caller reads back through the properties.
 * In edit mode the caller sets Party, Qntty, ReasonId and the texts before the form loads; Load
 * then finds that batch, shows it and selects the reason. In New mode the batch comes from the
 * choice opened by buttonParty. UpdateControls is the shared step that shows a batch, caps the
 * quantity and enables Accept, so Accept stays off until a batch is known.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.Stock
{
    /// <summary>
    /// Dialog for one write-off line: batch, quantity, reason, reason text, quality-loss marks,
    /// note. It does not write to the database; WriteOff takes the values.
    /// </summary>
    public partial class WriteOffLine : Form
    {
        /// <summary>
        /// Setters below ignore values in New mode, because a new line takes its batch, price and
        /// quantity from the batch picked in the dialog.
        /// </summary>
        private ActionType actionType;

        private DataSets.Dictionary.PartiesRow partyRow = null;
        /// <summary>
        /// Batch id given by the caller in edit mode. Load looks it up, while the Party getter
        /// reads partyRow instead.
        /// </summary>
        private int? party = null;
        /// <summary>
        /// The line's quantity before editing, zero for a new line. UpdateControls adds it to the
        /// batch rest, because that amount is already counted off the batch.
        /// </summary>
        private int qntty = 0;
        /// <summary>
        /// Kept until Load has filled the reasons, since the combo cannot select it before it has
        /// rows.
        /// </summary>
        private int reasonId = 0;

        public DataSets.Dictionary.PartiesRow PartyRow
        {
            get { return partyRow; }
        }

        /// <summary>
        /// The setter only stores the id that Load looks up.
        /// </summary>
        public int? Party
        {
            get { return partyRow == null ? null : (int?)partyRow.Id; }
            set
            {
                if (actionType != ActionType.New)
                    party = value;
            }
        }

        public string Manufacturer
        {
            get { return textBoxManufacturer.Text; }
            set
            {
                if (actionType != ActionType.New)
                    textBoxManufacturer.Text = value;
            }
        }

        public decimal Price
        {
            set
            {
                if (actionType != ActionType.New)
                    textBoxPrice.Text = value.ToString("N2");
            }
        }

        public int Qntty
        {
            // Reads the control, so it gives the edited quantity, while the qntty field keeps the
            // earlier one.
            get { return (int)numericUpDownQntty.Value; }
            set
            {
                if (actionType != ActionType.New)
                    numericUpDownQntty.Value = qntty = value;
            }
        }

        public int ReasonId
        {
            // Unboxes SelectedValue, so a reason must be selected before this is read.
            get { return (int)comboBoxReasonName.SelectedValue; }
            set
            {
                if (actionType != ActionType.New)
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

        public WriteOffLine() :
            this(ActionType.None)
        { }

        public WriteOffLine(ActionType actionType)
        {
            InitializeComponent();
            // Quantity starts at 1 with no real upper cap. UpdateControls sets the cap once a
            // batch is known.
            numericUpDownQntty.Minimum = 1;
            numericUpDownQntty.Maximum = int.MaxValue;
            buttonAccept.Enabled = false;
            this.actionType = actionType;
        }

        /// <summary>
        /// Shows the batch and allows Accept; the quantity may reach the batch's rest plus the
        /// line's own earlier quantity.
        /// </summary>
        private void UpdateControls()
        {
            textBoxName.Text = partyRow.Name;
            textBoxManufacturer.Text = partyRow.ManufacturerName;
            textBoxPrice.Text = partyRow.RetailPrice.ToString("N2");
            // Example: a rest of 5 and an earlier quantity of 3 give a cap of 8, and a box showing
            // 10 is lowered to 8 before the Maximum is set.
            if (Qntty > partyRow.Qntty + qntty)
                numericUpDownQntty.Value = partyRow.Qntty + qntty;
            numericUpDownQntty.Maximum = partyRow.Qntty + qntty;
            buttonAccept.Enabled = true;
        }

        private void WriteOffLine_Load(object sender, EventArgs e)
        {
            try
            {
                if (actionType != ActionType.New)
                {
                    // The line's batch is looked up whatever its rest, as the line may have
                    // taken all of it.
                    partiesTableAdapter.Fill(dictionary.Parties, party, false, null, null);
                    // When the batch is not found, nothing is shown and Accept stays disabled.
                    if (dictionary.Parties.Count > 0)
                    {
                        partyRow = dictionary.Parties[0];
                        UpdateControls();
                    }
                    // An existing line keeps its batch, so the batch choice is locked.
                    buttonParty.Enabled = false;
                    ActiveControl = numericUpDownQntty;
                    Text = Properties.Resources.strUpdateDocLine;
                }
                else
                    Text = Properties.Resources.strInsertDocLine;
                repriceWriteoffReasonTableAdapter.Fill(dictionary.RepriceWriteoffReason);
                // This runs only after the fill above, so the combo has the reason rows to select
                // from.
                if (actionType != ActionType.New)
                    comboBoxReasonName.SelectedValue = reasonId;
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
                // A newly picked batch starts with its whole rest as the quantity. This runs after
                // UpdateControls has raised the Maximum to that rest plus qntty, so the value
                // fits.
                numericUpDownQntty.Value = partyRow.Qntty;
            }
        }
    }
}
