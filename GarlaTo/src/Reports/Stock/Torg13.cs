namespace GarlaTo.Reports.Stock
{
    // This class represents a type-safe wrapper around ReportDocument: the internal transfer note
    // ТОРГ-13, printed from the tables Torg13_Info and Torg13_Data of DataSets.Reports
    // (Stock/ShiftOutRpt).
    public class Torg13 : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public Torg13()
        {
        }

        public override string ResourceName
        {
            get { return "Torg13.rpt"; }
            set
            {
                // Do Nothing as the resource name cannot be changed.
            }
        }
    }
}
