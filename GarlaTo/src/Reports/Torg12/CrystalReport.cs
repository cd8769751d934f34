namespace GarlaTo.Reports.Torg12
{
    // This class represents a type-safe wrapper around ReportDocument: the unified form TORG-12,
    // printed for a return to a supplier from the tables Torg12_Info and Torg12_SupplierReturn of
    // DataSets.Reports (ReceptionGoods/SupplierReturnRpt1).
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
