/*
 * Ties the prescription printout to its Crystal Reports layout embedded in the assembly; each
 * overridden property returns a fixed value and ignores any value assigned to it.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace PatientDocumentManager.Functions.Forms.PrescriptionReport
{
    /// <summary>The prescription printout; its data comes from a PrescriptionDataSet.</summary>
    public class PrescriptionCrystalReport : ReportClass
    {
        public PrescriptionCrystalReport()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "PrescriptionCrystalReport.rpt";
            }
            set
            {
                // Do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Must equal the manifest name of the embedded .rpt file; moving the file or
                // changing the namespace without updating this string leaves the report without
                // its layout.
                return "PatientDocumentManager.Functions.Forms.PrescriptionReport.PrescriptionCrystalReport.rpt";
            }
            set
            {
                // Do nothing
            }
        }
    }
}
