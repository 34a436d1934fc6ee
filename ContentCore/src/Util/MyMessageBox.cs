/*
 * Shows message boxes and a password prompt, moving each call that has a Control owner onto that
 * control's UI thread through OnUiThread and handing the result back to the caller. The password
 * prompt is a small modal form built in code, whose OK and Cancel buttons set its dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ContentCore.Util
{
    /// <summary>
    /// Message boxes and the password dialog. Panels call them from receive threads too, so each
    /// is shown on the owner's UI thread.
    /// </summary>
    public static class MyMessageBox
    {
        public static DialogResult Show(string text)
        {
            // No owner is given, so the box is shown on whatever thread calls it.
            return MessageBox.Show(text);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return OnUiThread(owner, () => MessageBox.Show(owner, text));
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return OnUiThread(owner, () => MessageBox.Show(owner, text, caption));
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return OnUiThread(owner, () => MessageBox.Show(owner, text, caption, buttons));
        }

        /// <summary>
        /// Asks for the device password. True and the text typed when OK is pressed; false when
        /// the dialog is cancelled or closed.
        /// </summary>
        public static bool ShowPasswordDialog(IWin32Window owner, out string password)
        {
            string typed = null;
            // A lambda may not capture an out parameter, so the typed text goes through this local
            // and is copied to password afterwards; it stays null when the dialog is not
            // confirmed.
            bool ok = OnUiThread(owner, () =>
            {
                using (var dlg = new PasswordDialog())
                {
                    if (dlg.ShowDialog(owner) != DialogResult.OK)
                        return false;
                    // Read before the using block disposes the dialog.
                    typed = dlg.Password;
                    return true;
                }
            });
            password = typed;
            return ok;
        }

        private static T OnUiThread<T>(IWin32Window owner, Func<T> show)
        {
            // Invoke blocks until show has run on the control's thread and returns its result as
            // object, hence the cast; an owner that is null or not a Control runs show on the
            // calling thread.
            if (owner is Control c && c.InvokeRequired)
                return (T)c.Invoke(show);
            return show();
        }
    }

    /// <summary>
    /// Modal dialog with one password box, OK and Cancel.
    /// </summary>
    public class PasswordDialog : Form
    {
        private readonly TextBox txtPassword;

        public PasswordDialog()
        {
            Name = "PasswordDialog";
            Text = "Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(280, 100);

            var lblPassword = new Label { Name = "lblPassword", Text = "Password:", Location = new Point(12, 18), Size = new Size(70, 20) };
            txtPassword = new TextBox { Name = "txtPassword", Location = new Point(88, 15), Size = new Size(180, 20), UseSystemPasswordChar = true };
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(112, 60), Size = new Size(75, 25) };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(193, 60), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { lblPassword, txtPassword, btnOk, btnCancel });
            // Enter presses OK and Escape presses Cancel; each button's DialogResult closes the
            // modal dialog with that result.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string Password => txtPassword.Text;
    }
}
