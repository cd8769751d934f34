using System.Windows.Forms;

namespace GarlaTo.Sales
{
    /// <summary>
    /// Итог продажи: the receipt's sum, what the customer paid and the change.
    /// </summary>
    public partial class CashPayInfo : Form
    {
        public CashPayInfo()
        {
            InitializeComponent();
        }
    }
}
