using System;
using System.Windows.Forms;

namespace GarlaTo.Sync
{
    /// <summary>
    /// The progress window of an exchange job: Upload and Download set its step count, step and
    /// text, and stop at their next step once the user presses Cancel.
    /// </summary>
    public partial class State : Form
    {
        private int maximum;
        private int value;
        private bool cancelled;

        public State()
        {
            InitializeComponent();
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                progressBar.Maximum = Math.Max(value, 1);
                Value = this.value;
            }
        }

        /// <summary>
        /// The step; a job may count past its Maximum, the bar then stays full.
        /// </summary>
        public int Value
        {
            get { return value; }
            set
            {
                this.value = value;
                progressBar.Value = Math.Max(0, Math.Min(value, progressBar.Maximum));
            }
        }

        public string StateText
        {
            get { return labelState.Text; }
            set { labelState.Text = value; }
        }

        public bool Cancelled
        {
            get { return cancelled; }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            cancelled = true;
        }
    }
}
