using System;
using System.Windows.Forms;

namespace GarlaTo.Sync
{
    /// <summary>
    /// The period of an upload: the rows changed from the first day through the last one.
    /// </summary>
    public partial class SyncPeriod : Form
    {
        public SyncPeriod()
        {
            InitializeComponent();
            dateTimePickerBegin.Value = DateTime.Today;
            dateTimePickerEnd.Value = DateTime.Today;
        }

        public DateTime BeginDate
        {
            get { return dateTimePickerBegin.Value.Date; }
        }

        /// <summary>
        /// The start of the day after the last one, since Upload reads MD &lt; its second date.
        /// </summary>
        public DateTime EndDate
        {
            get { return dateTimePickerEnd.Value.Date.AddDays(1); }
        }
    }
}
