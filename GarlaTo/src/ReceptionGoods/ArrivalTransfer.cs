using System;
using System.Configuration;
using System.Windows.Forms;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// Передача накладной в другое отделение: код отделения и адрес его сервиса синхронизации
    /// (по умолчанию SyncServiceUrl из файла настроек).
    /// </summary>
    public partial class ArrivalTransfer : Form
    {
        public ArrivalTransfer()
        {
            InitializeComponent();
            txbServiceUrl.Text = ConfigurationManager.AppSettings["SyncServiceUrl"];
        }

        public int DepartmentId
        {
            get { return (int)nudDepartment.Value; }
        }

        public string ServiceUrl
        {
            get { return txbServiceUrl.Text; }
        }
    }
}
