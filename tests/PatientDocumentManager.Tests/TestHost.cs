using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseImplementModule.Host;
using PatientDocumentManager;
using SupportLibrary.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PatientDocumentManager.Tests
{
    /// <summary>Starts the module through the host stand-in, as the program does, and answers its message boxes.</summary>
    public sealed class TestHost : IDisposable
    {
        public const string Share = "/tmp/Document_nks";

        public readonly List<string> Messages = new List<string>();
        public DialogResult Reply = DialogResult.Yes;
        private Action<Form> dialogHandler;

        public TestHost()
        {
            Directory.CreateDirectory(Share + "/Images");
            Directory.CreateDirectory(Share + "/Docs");
            ExMessageBox.Answer = (text, buttons) =>
            {
                Messages.Add(text);
                return buttons == MessageBoxButtons.OK ? DialogResult.OK : Reply;
            };
            ModuleHost.DialogShown += OnDialogShown;
            Frame = ModuleHost.Start(typeof(PatientManagerModule).Assembly.Location);
            Frame.Show();
            Application.DoEvents();
        }

        public MainFrame Frame { get; private set; }

        /// <summary>The screen now shown in the module's form holder.</summary>
        public Control Screen
        {
            get { return Frame.Module.FormSpaceHolder.FormContainer.Cast<Control>().Single(c => c.Visible); }
        }

        /// <summary>Runs the handler on the next module dialog while it is shown modally; it must close it.</summary>
        public void OnNextDialog(Action<Form> handler)
        {
            dialogHandler = handler;
        }

        private void OnDialogShown(Form dialog)
        {
            Action<Form> handler = dialogHandler;
            dialogHandler = null;
            if (handler == null)
            {
                dialog.Close();
                return;
            }
            try
            {
                handler(dialog);
            }
            finally
            {
                if (dialog.Visible)
                    dialog.Close();
            }
        }

        public void Dispose()
        {
            ModuleHost.DialogShown -= OnDialogShown;
            ExMessageBox.Answer = null;
            Frame.Close();
            Frame.Dispose();
        }

        /// <summary>
        /// Answers the next window of the given kind (Mono's file dialog or message box) from the
        /// idle loop of its modal run.
        /// </summary>
        public static void AnswerNextWindow(string typeName, Action<Form> answer)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == typeName && f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                answer(form);
            };
            Application.Idle += idle;
        }

        /// <summary>Runs the action and returns the text of the plain MessageBox it shows, closing it.</summary>
        public static string PlainMessage(Action action)
        {
            string text = null;
            AnswerNextWindow("System.Windows.Forms.MessageBox+MessageBoxForm", box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
                box.Close();
            });
            action();
            return text;
        }

        /// <summary>A private field of a form or control, by name.</summary>
        public static T Field<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return (T)field.GetValue(owner);
        }

        /// <summary>Calls a private handler or method of a form by name.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            var method = owner.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return method.Invoke(owner, args);
        }
    }
}
