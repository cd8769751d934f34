using System;
using System.Windows.Forms;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// The parameter of an automatic ordering pass: the least share, in percent, of the need that
    /// an offer must hold to be ordered from.
    /// </summary>
    public partial class OrderParams : Form
    {
        public OrderParams()
        {
            InitializeComponent();
        }

        public int MinPercent
        {
            get { return Convert.ToInt32(numericUpDownMinPercent.Value); }
            set { numericUpDownMinPercent.Value = value; }
        }
    }
}
