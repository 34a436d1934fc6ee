using System;
using System.Windows.Forms;

namespace ContentCore.Views
{
    /// <summary>
    /// Runs a piece of code on the control's UI thread, directly when already there. A control
    /// already closed is left alone (the work of a background task may end after its form).
    /// </summary>
    public static class InvokeExtensions
    {
        public static void InvokeNoNot(this Control control, Action action)
        {
            if (control.IsDisposed || control.Disposing)
                return;
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        public static T InvokeNoNot<T>(this Control control, Func<T> func)
        {
            if (control.IsDisposed || control.Disposing)
                return default(T);
            if (control.InvokeRequired)
                return (T)control.Invoke(func);
            return func();
        }
    }
}
