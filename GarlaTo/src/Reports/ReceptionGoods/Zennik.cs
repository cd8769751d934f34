using CrystalDecisions.CrystalReports.Engine;

namespace GarlaTo.Reports.ReceptionGoods
{
    /// <summary>
    /// The price-tag report (Zennik.rpt in the reports folder), printed from the data set's Zennik
    /// table.
    /// </summary>
    public class Zennik : ReportClass
    {
        public override string ResourceName
        {
            get { return "Zennik.rpt"; }
            set { }
        }
    }
}
