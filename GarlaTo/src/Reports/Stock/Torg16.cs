namespace GarlaTo.Reports.Stock
{
    // This class represents a type-safe wrapper around ReportDocument: the write-off act ТОРГ-16,
    // printed from the tables Torg16_Info and Torg16_Data of DataSets.Reports (Stock/WriteOffRpt).
    public class Torg16 : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public Torg16()
        {
        }

        /// <summary>
        /// The report is always loaded from this fixed embedded resource name.
        /// </summary>
        public override string ResourceName
        {
            get { return "Torg16.rpt"; }
            set
            {
                // Do Nothing as the resource name cannot be changed.
            }
        }
    }
}
