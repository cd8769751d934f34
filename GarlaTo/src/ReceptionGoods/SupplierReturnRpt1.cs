/*
 * Shows the Torg12 Crystal report for one supplier return document in a viewer form. Load sets the
 * .rpt path from the ReportsPath app setting and loads it, InitReport binds torg12DataSet as the
 * data source, and RefreshReport clears and refills that dataset from the Torg12 adapters for
 * docId and sets the window title from the first info row.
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
	public partial class SupplierReturnRpt1 : Form
	{
		int docId;
		string textFormat;

		DataSets.Reports reports = new DataSets.Reports();
		Torg12_InfoTableAdapter infoTableAdapter = new Torg12_InfoTableAdapter();
		Torg12_SupplierReturnTableAdapter dataTableAdapter = new Torg12_SupplierReturnTableAdapter();
		Reports.Torg12.DataSet torg12DataSet = new Reports.Torg12.DataSet();

		public SupplierReturnRpt1() : this(0)
		{
		}

		public SupplierReturnRpt1(int docId)
		{
			InitializeComponent();

			this.docId = docId;

			textFormat = this.Text;
		}

		private void SupplierReturnRpt1_Load(object sender, EventArgs e)
		{
			// If the ReportsPath setting is missing, Path.Combine gets null and throws; the
			// general catch reports it and Load is not called.
			try
			{
				// загружаем отчеты
				Torg12.FileName = Path.Combine(ConfigurationManager.AppSettings["ReportsPath"], @"Torg12/CrystalReport.rpt");
				Torg12.Load();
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

		private void Torg12_InitReport(object sender, EventArgs e)
		{
			try
			{
				// инициализируем источники данных
				Torg12.SetDataSource(torg12DataSet);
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

		private void Torg12_RefreshReport(object sender, EventArgs e)
		{
			// Clearing first keeps rows from an earlier refresh from piling up in the bound
			// dataset.
			try
			{
				// очищаем
				torg12DataSet.Clear();

				// информация
				infoTableAdapter.Fill(reports.Torg12_Info, docId);
				// Every info row is copied; Rows.Add maps ItemArray values by position, so the
				// adapter table and the report's Info table need matching column order and a
				// compatible count, or Add throws.
				for (int i = 0, cnt = reports.Torg12_Info.Count; i < cnt; i++)
					torg12DataSet.Info.Rows.Add(reports.Torg12_Info[i].ItemArray);

				// данные
				dataTableAdapter.Fill(reports.Torg12_SupplierReturn, docId);
				for (int i = 0, cnt = reports.Torg12_SupplierReturn.Count; i < cnt; i++)
					torg12DataSet.Data.Rows.Add(reports.Torg12_SupplierReturn[i].ItemArray);

				// The title uses only the first info row; with no rows it keeps the raw format
				// string.
				if (reports.Torg12_Info.Count > 0)
				{
					var info = reports.Torg12_Info[0];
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
