// Stand-in for the host program's start: loads the module beside it and runs its main window.
using System;
using System.IO;
using System.Windows.Forms;
using BaseImplementModule.Host;

namespace ClinicHost
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            string module = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PatientDocumentManager.dll");
            Application.Run(ModuleHost.Start(module));
        }
    }
}
