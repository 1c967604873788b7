/*
 * Registers a function that, when started, asks the owning Module to show ExamineManagerForm by
 * its type. The other overrides return fixed text for its description, identifier and name, and
 * deactivation defers to the base class.
 */
using System;
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons;
using PatientDocumentManager.Functions.Forms;
using Worker;
using BaseImplementModule.Commons.Entities;

namespace PatientDocumentManager.Functions
{
    public class ExamineManager : AbsFunction
    {
        public override void start()
        {
            this.Module.Show(typeof(ExamineManagerForm));
        }

        public override string Description
        {
            get
            {
                return "Thực hiện khám bệnh";
            }
        }

        public override string FunctionID
        {
            get
            {
                return "MD_02_02";
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Khám bệnh";
            }
        }

        protected override void Init()
        {
        }

        public event EventHandler OnUnActiveFunction;

        public bool Edit = false;

        /// <summary>
        /// Adds no behaviour of its own, so the result is whatever the base deactivation returns.
        /// </summary>
        public override bool UnActive()
        {
            return base.UnActive();
        }
    }
}
