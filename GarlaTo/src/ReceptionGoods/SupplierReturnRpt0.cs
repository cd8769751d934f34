/*
 * Shows a Crystal Reports shortage report for one document in a viewer form, filled from typed
 * table adapters keyed by the document id. Load points the report at its .rpt file under the
 * folder named by the ReportsPath app setting, InitReport binds the report to a local dataset, and
 * RefreshReport clears and refills that same dataset from the adapters and puts the document
 * number and date into the window title. Every handler catches its errors and shows them in a
 * message box, with procedure and line for SQL errors.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Configuration;
using CrystalDecisions.CrystalReports.Engine;
using GarlaTo.DataSets.ReportsTableAdapters;
using GarlaTo.DataSets;
using GarlaTo.Properties;

namespace GarlaTo.ReceptionGoods
{
	public partial class SupplierReturnRpt0 : Form
	{
		/// <summary>
		/// Document id passed to both adapters; the parameterless constructor leaves it at 0.
		/// </summary>
		int docId;
		string textFormat;

		DataSets.Reports reports = new DataSets.Reports();
		ShortageReport_InfoTableAdapter infoTableAdapter = new ShortageReport_InfoTableAdapter();
		ShortageReport_DataTableAdapter dataTableAdapter = new ShortageReport_DataTableAdapter();
		global::Reports.ShortageReport.DataSet shortageDataSet = new global::Reports.ShortageReport.DataSet();

		public SupplierReturnRpt0() : this(0)
		{
		}

		public SupplierReturnRpt0(int docId)
		{
			InitializeComponent();

			this.docId = docId;

			// Keeps the designer title, a format with {0} for the number and {1:d} for the date,
			// before any refresh overwrites Text; each refresh formats from this copy, not from an
			// already filled title.
			textFormat = this.Text;
		}

		private void SupplierReturnRpt0_Load(object sender, EventArgs e)
		{
			try
			{
				// загружаем отчеты
				ShortageReport.FileName = Path.Combine(ConfigurationManager.AppSettings["ReportsPath"], @"ShortageReport/CrystalReport.rpt");
				ShortageReport.Load();
			}
			catch (SqlException exc)
			{
				MessageBox.Show(this, String.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message), Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ShortageReport_InitReport(object sender, EventArgs e)
		{
			try
			{
				// инициализируем источники данных
				ShortageReport.SetDataSource(shortageDataSet);
			}
			catch (SqlException exc)
			{
				MessageBox.Show(this, String.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message), Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ShortageReport_RefreshReport(object sender, EventArgs e)
		{
			try
			{
				// очищаем
				shortageDataSet.Clear();

				// информация
				infoTableAdapter.Fill(reports.ShortageReport_Info, docId);
				// Only the first info row is copied; with none, the Info table stays empty and the
				// title keeps its placeholders.
				if (reports.ShortageReport_Info.Count > 0)
					shortageDataSet.Info.Rows.Add(reports.ShortageReport_Info[0].ItemArray);

				// данные
				dataTableAdapter.Fill(reports.ShortageReport_Data, docId);
				for (int i = 0, cnt = reports.ShortageReport_Data.Count; i < cnt; i++)
					shortageDataSet.Data.Rows.Add(reports.ShortageReport_Data[i].ItemArray);

				if (reports.ShortageReport_Info.Count > 0)
				{
					DataSets.Reports.ShortageReport_InfoRow info = reports.ShortageReport_Info[0];
					Text = String.Format(textFormat, info.Number, info.Date);
				}
			}
			catch (SqlException exc)
			{
				MessageBox.Show(this, String.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message), Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
