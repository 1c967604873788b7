/*
 * Registers the patient records entry with the module framework, giving it a fixed ID, name and
 * description strings.
 */
using BaseImplementModule.Commons.Functions;
using PatientDocumentManager.Functions.Forms;

namespace PatientDocumentManager.Functions
{
    public class PatientManager : AbsFunction
    {
        public override string Description
        {
            get { return "Quản lý hồ sơ bệnh nhân"; }
        }

        public override string FunctionID
        {
            get { return "MD_02_01"; }
        }
        public override string FunctionName
        {
            get { return "Hồ sơ bệnh nhân"; }
        }

        /// <summary>
        /// Starting the function asks Module to show PatientManagerForm.
        /// </summary>
        public override void start()
        {
            Module.Show(typeof(PatientManagerForm));
        }
    }
}
