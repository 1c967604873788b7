// Stand-in for the host framework's AbsFunction: one function (menu entry) of a module.
using System;
using System.Windows.Forms;
using BaseImplementModule.Commons.Module;
using Communication.Function;
using SupportLibrary.Forms;

namespace BaseImplementModule.Commons.Functions
{
    public abstract class AbsFunction : IFunction
    {
        public abstract string Description { get; }
        public abstract string FunctionID { get; }
        public abstract string FunctionName { get; }
        public abstract void start();

        public AbstractModule Module { get; private set; }
        public object Tag { get; set; }

        /// <summary>True between startEdit and endEdit: the function's screen holds unsaved edits.</summary>
        public bool IsEditing { get; private set; }

        public event EventHandler OnResetData;
        public event EventHandler OnUnActiveFunction;
        public event EventHandler OnUnActiveFunctionFalse;

        internal void Register(AbstractModule module)
        {
            Module = module;
            Init();
        }

        protected virtual void Init()
        {
        }

        public void startEdit()
        {
            IsEditing = true;
        }

        public void endEdit()
        {
            IsEditing = false;
        }

        /// <summary>
        /// Called when the user leaves the function. With unsaved edits it asks; leaving anyway
        /// raises OnUnActiveFunction so the screen drops its edits, staying raises
        /// OnUnActiveFunctionFalse and keeps the function active.
        /// </summary>
        public virtual bool UnActive()
        {
            if (!IsEditing)
                return true;
            DialogResult result = ExMessageBox.Show("Dữ liệu chưa được lưu. Bạn có muốn thoát mà không lưu không?", FunctionName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                if (OnUnActiveFunctionFalse != null)
                    OnUnActiveFunctionFalse(this, EventArgs.Empty);
                return false;
            }
            endEdit();
            if (OnUnActiveFunction != null)
                OnUnActiveFunction(this, EventArgs.Empty);
            return true;
        }
    }
}
