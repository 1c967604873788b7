// Stand-in for the host framework's BaseImplementModule form bases: BaseForm (a screen hosted
// in the module's form holder), BaseDialog (a modal window) and BaseFormSpaceHolder.
using System;
using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons.Module;
using Monitors;

namespace BaseImplementModule.Commons.Forms
{
    /// <summary>What the module object sets and calls on every form it shows.</summary>
    public interface IModuleForm
    {
        AbstractModule Module { get; set; }
        DataMonitor Monitor { get; set; }
        AbsFunction Function { get; set; }
        bool CreatedWithoutArgs { get; set; }
        void RefreshWithParams(object[] args);
        void connectHandler();
        void LoadData();
    }

    public class BaseForm : UserControl, IModuleForm
    {
        public string FunctionID { get; set; }
        public bool IsReadOnly { get; set; }
        public AbstractModule Module { get; set; }
        public DataMonitor Monitor { get; set; }
        public AbsFunction Function { get; set; }
        public bool CreatedWithoutArgs { get; set; }

        public event EventHandler OnReShowEvent;

        public virtual void RefreshWithParams(object[] args)
        {
        }

        public virtual void connectHandler()
        {
        }

        public virtual void LoadData()
        {
        }

        internal void RaiseReShow()
        {
            if (OnReShowEvent != null)
                OnReShowEvent(this, EventArgs.Empty);
        }
    }

    public class BaseDialog : Form, IModuleForm
    {
        public string FunctionID { get; set; }
        public bool IsReadOnly { get; set; }
        public AbstractModule Module { get; set; }
        public DataMonitor Monitor { get; set; }
        public AbsFunction Function { get; set; }
        public bool CreatedWithoutArgs { get; set; }

        public virtual void RefreshWithParams(object[] args)
        {
        }

        public virtual void connectHandler()
        {
        }

        public virtual void LoadData()
        {
        }
    }

    public abstract class BaseFormSpaceHolder : UserControl
    {
        protected Panel headerPanel_FunctionButton;

        protected BaseFormSpaceHolder()
        {
            headerPanel_FunctionButton = new Panel();
            headerPanel_FunctionButton.Dock = DockStyle.Top;
            headerPanel_FunctionButton.Height = 40;
            Controls.Add(headerPanel_FunctionButton);
        }

        public AbstractModule Module { get; set; }

        /// <summary>The holder's design size, which its designer code leaves as the default.</summary>
        protected override System.Drawing.Size DefaultSize
        {
            get { return new System.Drawing.Size(858, 492); }
        }

        public abstract Control.ControlCollection FormContainer { get; }

        public abstract void Init();
    }
}

namespace BaseImplementModule.Events
{
    public class ModuleEventArgs : EventArgs
    {
    }
}

namespace BaseImplementModule.Commons.Entities
{
    public class ModuleEntity
    {
    }
}
