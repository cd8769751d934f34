namespace GarlaTo.Reports.Stock
{
    // This class represents a type-safe wrapper around ReportDocument: the repricing act МХ-15,
    // printed from the tables Mx15_Info and Mx15_Data of DataSets.Reports (Stock/RepriceRpt).
    public class Mx15 : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public Mx15()
        {
        }

        /// <summary>
        /// The report is always loaded from this fixed embedded resource name.
        /// </summary>
        public override string ResourceName
        {
            get { return "Mx15.rpt"; }
            set
            {
                // Do Nothing as the resource name cannot be changed.
            }
        }
    }
}
