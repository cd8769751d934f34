// STAND-IN for Crystal Reports (CrystalDecisions.*), the report engine and its Windows Forms
// viewer, a renderer that these machines lack. It is NOT the engine: it reads no .rpt file and
// lays out no page.
//
// It has only the members that GarlaTo and Reports.dll use, with the engine's type names:
//   ReportDocument / ReportClass  FileName, Load(), SetDataSource(), ReportDefinition.Sections,
//                                 ResourceName, the events InitReport and RefreshReport;
//   CrystalReportViewer           ReportSource and the layout properties set in the designers
//                                 (ViewerControl.cs);
//   ICachedReport, CachedReportConstants, RequestContext, ExportOptions  for the generated
//                                 CachedCrystalReport classes (Cached.cs).
// Load() notes whether the report file exists (a missing one does not stop the report), raises
// InitReport (where the program hands its data source over), then refreshes: RefreshReport (where
// the program fills the data source), after which every viewer showing the report shows the
// tables of its data source, one tab a table. Sections stay empty, as they would come from the
// .rpt file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly ReportDefinition reportDefinition = new ReportDefinition();

        /// <summary>The report file (.rpt); Load() reads only whether it exists.</summary>
        public string FileName { get; set; }

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        /// <summary>Raised by Load(): the report is opened and wants its data source.</summary>
        public event EventHandler InitReport;

        /// <summary>Raised on each refresh, before the viewers show the data anew.</summary>
        public event EventHandler RefreshReport;

        /// <summary>Raised after a refresh, for the viewers.</summary>
        internal event EventHandler Refreshed;

        internal object DataSource { get; private set; }

        internal bool IsLoaded { get; private set; }

        /// <summary>Whether the report file named by FileName was found at the last Load().</summary>
        internal bool FileFound { get; private set; }

        public void Load()
        {
            FileFound = !string.IsNullOrEmpty(FileName) && File.Exists(FileName);
            IsLoaded = true;
            if (InitReport != null)
                InitReport(this, EventArgs.Empty);
            Refresh();
        }

        /// <summary>The data the report prints: a DataSet or a DataTable.</summary>
        public void SetDataSource(object dataSource)
        {
            DataSource = dataSource;
        }

        internal void Refresh()
        {
            if (RefreshReport != null)
                RefreshReport(this, EventArgs.Empty);
            if (Refreshed != null)
                Refreshed(this, EventArgs.Empty);
        }
    }

    /// <summary>The base of the generated, strongly typed report classes.</summary>
    public class ReportClass : ReportDocument
    {
        /// <summary>The report's embedded resource name; generated classes override it.</summary>
        public virtual string ResourceName { get; set; }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    public class Sections
    {
        private readonly List<Section> items = new List<Section>();

        public Section this[int index]
        {
            get { return items[index]; }
        }
    }

    public class Section
    {
    }
}
