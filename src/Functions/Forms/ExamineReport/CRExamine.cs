using CrystalDecisions.CrystalReports.Engine;

namespace PatientDocumentManager.Functions.Forms.ExamineReport
{
    /// <summary>The examination sheet; its data comes from a DSExamine.</summary>
    public class CRExamine : ReportClass
    {
        public CRExamine()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CRExamine.rpt";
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
                return "PatientDocumentManager.Functions.Forms.ExamineReport.CRExamine.rpt";
            }
            set
            {
                // Do nothing
            }
        }
    }
}
