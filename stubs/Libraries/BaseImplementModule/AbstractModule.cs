// Stand-in for the host framework's BaseImplementModule library: the module base class the host
// loads, with the module object that functions and forms reach through their Module property.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Host;
using Communication.Module;
using Monitors;

namespace BaseImplementModule.Commons.Module
{
    public abstract class AbstractModule : IModule
    {
        private readonly List<AbsFunction> functions = new List<AbsFunction>();
        private readonly Dictionary<Type, AbsFunction> formOwners = new Dictionary<Type, AbsFunction>();
        private readonly Dictionary<Type, BaseForm> openForms = new Dictionary<Type, BaseForm>();
        private bool learningOwners;
        private AbsFunction starting;

        public abstract string StartFunctionID { get; }
        public abstract string ModuleID { get; }
        public abstract string ModuleName { get; }
        public abstract string Description { get; }
        public abstract string FileHelp { get; }
        public abstract Shortcut ShortCutKey { get; }
        public abstract Image getModuleIcon();

        public BaseFormSpaceHolder FormSpaceHolder { get; protected set; }
        public MainFrame Mainframe { get; internal set; }
        public IList<AbsFunction> Functions { get { return functions; } }
        public AbsFunction ActiveFunction { get; private set; }

        public event EventHandler OnActiveModule;
        public event EventHandler OnActiveFunction;
        public event EventHandler OnUnActiveFunction;

        protected virtual void InitModule()
        {
        }

        /// <summary>
        /// What the host does when it loads the module: InitModule, then every AbsFunction of the
        /// module's assembly is registered, then the form holder is joined and initialised.
        /// </summary>
        internal void Load()
        {
            InitModule();
            foreach (Type type in GetType().Assembly.GetTypes().Where(t => typeof(AbsFunction).IsAssignableFrom(t) && !t.IsAbstract))
            {
                AbsFunction function = (AbsFunction)Activator.CreateInstance(type);
                function.Register(this);
                functions.Add(function);
            }
            functions.Sort((a, b) => string.CompareOrdinal(a.FunctionID, b.FunctionID));
            // Each function's start names the form it opens; a dry run learns which function
            // owns which form, so a form opened from another screen switches to its function.
            learningOwners = true;
            foreach (AbsFunction function in functions)
            {
                starting = function;
                function.start();
            }
            learningOwners = false;
            starting = null;
            FormSpaceHolder.Module = this;
            FormSpaceHolder.Init();
        }

        internal void RaiseActiveModule()
        {
            if (OnActiveModule != null)
                OnActiveModule(this, EventArgs.Empty);
        }

        public AbsFunction getFunctionWithId(string functionId)
        {
            return functions.FirstOrDefault(f => f.FunctionID == functionId);
        }

        public bool activeWithFunction(string functionId)
        {
            AbsFunction function = getFunctionWithId(functionId);
            if (function == null || !SwitchTo(function))
                return false;
            starting = function;
            try
            {
                function.start();
            }
            finally
            {
                starting = null;
            }
            return true;
        }

        /// <summary>Leaves the active function (it may refuse) and makes the given one active.</summary>
        private bool SwitchTo(AbsFunction function)
        {
            if (ActiveFunction == function)
                return true;
            if (ActiveFunction != null)
            {
                if (!ActiveFunction.UnActive())
                    return false;
                if (OnUnActiveFunction != null)
                    OnUnActiveFunction(ActiveFunction, EventArgs.Empty);
            }
            ActiveFunction = function;
            if (OnActiveFunction != null)
                OnActiveFunction(function, EventArgs.Empty);
            return true;
        }

        public void Show(Type formType, params object[] args)
        {
            if (learningOwners)
            {
                formOwners[formType] = starting;
                return;
            }
            if (args == null)
                args = new object[0];
            AbsFunction owner;
            if (typeof(BaseForm).IsAssignableFrom(formType) && formOwners.TryGetValue(formType, out owner) && starting == null && !SwitchTo(owner))
                return;

            BaseForm openForm;
            if (openForms.TryGetValue(formType, out openForm))
            {
                if (args.Length > 0)
                    openForm.RefreshWithParams(args);
                openForm.RaiseReShow();
                Display(openForm);
                return;
            }

            object form = Create(formType, args);
            IModuleForm moduleForm = (IModuleForm)form;
            moduleForm.Module = this;
            moduleForm.Monitor = DataMonitor.Current;
            moduleForm.Function = ActiveFunction;
            if (moduleForm.CreatedWithoutArgs && args.Length > 0)
                moduleForm.RefreshWithParams(args);
            moduleForm.connectHandler();
            moduleForm.LoadData();

            BaseForm baseForm = form as BaseForm;
            if (baseForm != null)
            {
                openForms[formType] = baseForm;
                baseForm.Dock = DockStyle.Fill;
                FormSpaceHolder.FormContainer.Add(baseForm);
                Display(baseForm);
            }
            else
            {
                Form dialog = (Form)form;
                dialog.Shown += (s, e) => ModuleHost.RaiseDialogShown(dialog);
                dialog.ShowDialog(Mainframe);
                dialog.Dispose();
            }
        }

        /// <summary>Builds the form through the constructor that fits args, else the parameterless one.</summary>
        private static object Create(Type formType, object[] args)
        {
            foreach (var ctor in formType.GetConstructors())
            {
                var parameters = ctor.GetParameters();
                if (args.Length == 0 || parameters.Length != args.Length)
                    continue;
                bool fits = true;
                for (int i = 0; i < args.Length && fits; i++)
                    fits = args[i] == null ? !parameters[i].ParameterType.IsValueType : parameters[i].ParameterType.IsInstanceOfType(args[i]);
                if (fits)
                    return ctor.Invoke(args);
            }
            object form = Activator.CreateInstance(formType);
            ((IModuleForm)form).CreatedWithoutArgs = true;
            return form;
        }

        private void Display(BaseForm form)
        {
            foreach (Control control in FormSpaceHolder.FormContainer)
                control.Visible = control == form;
            form.BringToFront();
        }
    }
}
