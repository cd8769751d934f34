/*
 * Dialog that collects a requisition number and a department chosen from the Departments table,
 * which it fills into its typed data set when it opens. After the dialog closes with OK, the
 * caller reads DocNumber and DepartmentId.
 */
using System;
using System.Windows.Forms;

namespace GarlaTo.Util.Orders
{
    /// <summary>
    /// Asks which order to unload to the suppliers: the requisition's number and the department
    /// whose orders go out.
    /// </summary>
    public partial class UnloadOrder : Form
    {
        public UnloadOrder()
        {
            InitializeComponent();
        }

        public string DocNumber
        {
            get { return textBoxDocNumber.Text.Trim(); }
            set { textBoxDocNumber.Text = value; }
        }

        public int DepartmentId
        {
            // SelectedValue holds the Id column because of ValueMember. With an empty list it is
            // null and the unboxing cast throws.
            get { return (int)comboBoxDepartment.SelectedValue; }
            set { comboBoxDepartment.SelectedValue = value; }
        }

        private void UnloadOrder_Load(object sender, EventArgs e)
        {
            try
            {
                departmentsTableAdapter.Fill(waybillsData.Departments);
                // The first department is preselected so DepartmentId has a value without a user
                // choice.
                if (comboBoxDepartment.Items.Count > 0)
                    comboBoxDepartment.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                // A load error is only shown, and the dialog stays open with an empty department
                // list.
                MessageBox.Show(this, exception.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
