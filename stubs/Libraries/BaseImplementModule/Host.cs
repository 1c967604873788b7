// Stand-in for the host program that loads this module: it is not rebuilt, only what the module
// needs of it. ModuleHost loads the module's assembly and joins its parts; MainFrame is the main
// window with the module's menu, and the mainframe object the forms reach as Module.Mainframe.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons.Module;
using CommonVariables;
using Entities;
using ISevicesLib;
using Monitors;
using SupportLibrary.Forms;

namespace BaseImplementModule.Host
{
    public static class ModuleHost
    {
        /// <summary>Raised when a module dialog has been shown modally (tests drive dialogs through it).</summary>
        public static event Action<Form> DialogShown;

        internal static void RaiseDialogShown(Form dialog)
        {
            if (DialogShown != null)
                DialogShown(dialog);
        }

        /// <summary>
        /// Loads the module assembly, finds its AbstractModule subclass and joins it to a new main
        /// window. The data and the change bus start fresh, in the clinic's culture. The window
        /// activates the module's start function when it is first shown.
        /// </summary>
        public static MainFrame Start(string moduleAssemblyPath)
        {
            Thread.CurrentThread.CurrentCulture = EnvironmentVars.getCultureInfo();
            Thread.CurrentThread.CurrentUICulture = EnvironmentVars.getCultureInfo();
            ClinicDatabase.Reset();
            DataMonitor.Reset();
            Assembly assembly = Assembly.LoadFrom(moduleAssemblyPath);
            Type moduleType = assembly.GetTypes().First(t => typeof(AbstractModule).IsAssignableFrom(t) && !t.IsAbstract);
            AbstractModule module = (AbstractModule)Activator.CreateInstance(moduleType);
            MainFrame frame = new MainFrame(module);
            module.Mainframe = frame;
            module.Load();
            frame.AddHolder();
            return frame;
        }
    }

    public class MainFrame : Form
    {
        private readonly MenuStrip menu = new MenuStrip();

        public MainFrame(AbstractModule module)
        {
            Module = module;
            Text = "Phòng khám";
            Width = 1100;
            Height = 720;
            StartPosition = FormStartPosition.CenterScreen;
            MainMenuStrip = menu;
        }

        public AbstractModule Module { get; private set; }

        /// <summary>The patient handed over by setPatient, for the function that is asked for next.</summary>
        public PatientEntity Patient { get; private set; }

        internal void AddHolder()
        {
            ToolStripMenuItem moduleItem = new ToolStripMenuItem(Module.ModuleName, Module.getModuleIcon());
            moduleItem.ShortcutKeys = (Keys)Module.ShortCutKey;
            foreach (AbsFunction function in Module.Functions)
            {
                string id = function.FunctionID;
                moduleItem.DropDownItems.Add(function.FunctionName, null, (s, e) => Module.activeWithFunction(id));
            }
            menu.Items.Add(moduleItem);
            Module.FormSpaceHolder.Dock = DockStyle.Fill;
            Controls.Add(Module.FormSpaceHolder);
            Controls.Add(menu);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Module.RaiseActiveModule();
            Module.activeWithFunction(Module.StartFunctionID);
        }

        /// <summary>Sign-in is not rebuilt: the signed-in user comes from the stand-in's data.</summary>
        public UserEntity getUser()
        {
            return ClinicDatabase.Current.SignedInUser;
        }

        public void setPatient(PatientEntity patient)
        {
            Patient = patient;
        }

        public void setLoadingState(bool loading)
        {
            Cursor = loading ? Cursors.WaitCursor : Cursors.Default;
        }

        public void activeWithFunctionID(string functionId)
        {
            if (Module.getFunctionWithId(functionId) != null)
                Module.activeWithFunction(functionId);
            else
                ExMessageBox.Show("Chức năng " + functionId + " thuộc một module khác, module này không được nạp ở đây.", Text);
        }
    }
}
