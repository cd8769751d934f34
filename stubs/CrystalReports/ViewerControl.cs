// Part of the Crystal Reports stand-in (see ReportDocument.cs): the Windows Forms viewer. It shows
// the tables of its report's data source, one tab a table with a read-only grid, under a line
// that names the report file (and says when it was not found). Of a DataSet it shows the tables
// that hold rows (all of them when none does), as the .rpt that would name the printed tables is
// not read. It shows them anew whenever the report is loaded or refreshed.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly Label fileLabel = new Label();
        private readonly TabControl tables = new TabControl();
        private object reportSource;

        public CrystalReportViewer()
        {
            fileLabel.Dock = DockStyle.Top;
            fileLabel.Height = 20;
            fileLabel.TextAlign = ContentAlignment.MiddleLeft;
            tables.Dock = DockStyle.Fill;
            Controls.Add(tables);
            Controls.Add(fileLabel);
        }

        public int ActiveViewIndex { get; set; }

        public bool DisplayGroupTree { get; set; }

        /// <summary>The report shown: a ReportDocument.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                ReportDocument old = reportSource as ReportDocument;
                if (old != null)
                    old.Refreshed -= Report_Refreshed;
                reportSource = value;
                ReportDocument report = value as ReportDocument;
                if (report != null)
                {
                    report.Refreshed += Report_Refreshed;
                    if (report.IsLoaded)
                        ShowReport(report);
                }
            }
        }

        private void Report_Refreshed(object sender, EventArgs e)
        {
            ShowReport((ReportDocument)sender);
        }

        private void ShowReport(ReportDocument report)
        {
            fileLabel.Text = report.FileFound
                ? "Отчёт: " + report.FileName
                : "Файл отчёта не найден: " + report.FileName + "; показаны данные отчёта";
            tables.TabPages.Clear();
            DataSet dataSet = report.DataSource as DataSet;
            DataTable table = report.DataSource as DataTable;
            if (dataSet != null)
            {
                bool anyRows = false;
                foreach (DataTable t in dataSet.Tables)
                    anyRows |= t.Rows.Count > 0;
                foreach (DataTable t in dataSet.Tables)
                    if (!anyRows || t.Rows.Count > 0)
                        AddTable(t);
            }
            else if (table != null)
                AddTable(table);
        }

        private void AddTable(DataTable table)
        {
            TabPage page = new TabPage(table.TableName);
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.DataSource = table;
            page.Controls.Add(grid);
            tables.TabPages.Add(page);
        }
    }
}
