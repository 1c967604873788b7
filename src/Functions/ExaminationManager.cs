/*
 * Registers a function whose start asks the owning Module to show ExaminationManagerForm by its
 * type, and supplies the fixed description, identifier and display name that the AbsFunction base
 * exposes.
 */
using BaseImplementModule.Commons.Functions;
using PatientDocumentManager.Functions.Forms;
using BaseImplementModule.Commons;

namespace PatientDocumentManager.Functions
{
    public class ExaminationManager : AbsFunction
    {
        public override void start()
        {
            this.Module.Show(typeof(ExaminationManagerForm));
        }

        public override string Description
        {
            get { return "Quản lý đợt khám bệnh của bệnh nhân"; }
        }

        public override string FunctionID
        {
            get { return "MD_02_04"; }
        }

        public override string FunctionName
        {
            get { return "Sổ khám bệnh"; }
        }
    }
}
