namespace Reports.GoodsReport
{
    // This class represents a type-safe wrapper around ReportDocument: the goods report, printed
    // from the tables Info, DataInput and DataOutput of GoodsReport.DataSet (PrintForm).
    public class CrystalReport : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public CrystalReport()
        {
        }

        /// <summary>
        /// The report is always loaded from this fixed embedded resource name.
        /// </summary>
        public override string ResourceName
        {
            get { return "CrystalReport.rpt"; }
            set
            {
                // Do Nothing as the resource name cannot be changed.
            }
        }
    }
}
