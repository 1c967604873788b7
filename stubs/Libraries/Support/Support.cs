// Stand-in for the host framework's support libraries: SupportLibrary (message box), Translator
// (messages for exceptions), AppcationExceptions (the framework's exception types) and Worker
// (runs a call, then its callback).
using System;
using System.Reflection;
using System.Windows.Forms;
using AppcationExceptions;
using Worker.Delegates;
using Worker.Events;
using Worker.States;

namespace SupportLibrary.Forms
{
    public static class ExMessageBox
    {
        /// <summary>When set, answers in place of the user (text, buttons) instead of showing a box.</summary>
        public static Func<string, MessageBoxButtons, DialogResult> Answer;

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Answer != null)
                return Answer(text, buttons);
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace SupportLibrary.Services
{
    public static class LibraryGlobals
    {
        public static string AIClinicApplicationName = "Đa Khoa Số";
    }
}

namespace AppcationExceptions
{
    public class CommonException : Exception
    {
        public CommonException(string message) : base(message)
        {
        }
    }

    public class ExameException : CommonException
    {
        public ExameException(string message) : base(message)
        {
        }
    }
}

namespace Translator
{
    public static class ExceptionTranslator
    {
        public static string Translate(CommonException ex)
        {
            return ex.Message;
        }

        public static string UnknowException(Exception ex)
        {
            return "Có lỗi xảy ra" + (ex == null ? "." : ": " + ex.Message);
        }
    }
}

namespace Worker.States
{
    public enum ExecuteStates
    {
        Executed,
        Failed,
    }
}

namespace Worker.Events
{
    public class CallbackEvent
    {
        public CallbackEvent(ExecuteStates state, Exception exception)
        {
            State = state;
            Exception = exception;
        }

        public ExecuteStates State { get; private set; }

        /// <summary>What the call threw, wrapped as it came out of the invocation.</summary>
        public Exception Exception { get; private set; }
    }
}

namespace Worker.Delegates
{
    public delegate void CallbackDelagate(CallbackEvent e);
}

namespace Worker
{
    public static class CommandExecute
    {
        /// <summary>Runs the call on the caller's (UI) thread, then its callback with the outcome.</summary>
        public static void Execute(Delegate work, CallbackDelagate callback, object[] args)
        {
            CallbackEvent outcome;
            try
            {
                work.DynamicInvoke(args);
                outcome = new CallbackEvent(ExecuteStates.Executed, null);
            }
            catch (TargetInvocationException ex)
            {
                outcome = new CallbackEvent(ExecuteStates.Failed, ex);
            }
            if (callback != null)
                callback(outcome);
        }
    }
}
