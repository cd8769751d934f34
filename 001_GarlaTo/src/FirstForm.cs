using System.Windows.Forms;

namespace GarlaTo
{
    /// <summary>
    /// The main MDI window: the menu of every job and the status line.
    /// </summary>
    public partial class FirstForm : Form
    {
        /// <summary>
        /// The login the user entered at start; documents record it as their author (MW).
        /// </summary>
        public static string Login;

        public FirstForm()
        {
            InitializeComponent();
            Text = "GarlaTo — " + Login;
        }
    }
}
