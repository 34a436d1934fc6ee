using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GalvoNex;
using Localization;
using Xunit;

// Panels share statics (CommandSender.Instance, the order queue): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Support
{
    /// <summary>
    /// The device stand-in (stubs/run-device.sh) on a pty pair of its own; the program opens PcPort.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly Process process;
        public string Dir { get; } = Path.Combine(Path.GetTempPath(), "gx-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public string PcPort => Path.Combine(Dir, "pc");
        public string LogPath => Path.Combine(Dir, "device.log");
        public string FilesDir => Path.Combine(Dir, "files");

        public static string Root
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "Embedded.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public StandIn(string profile, params string[] options)
        {
            Directory.CreateDirectory(FilesDir);
            var info = new ProcessStartInfo("bash", $"\"{Path.Combine(Root, "stubs", "run-device.sh")}\" {profile} {string.Join(" ", options)}") { UseShellExecute = false };
            info.EnvironmentVariables["LD_PRELOAD"] = "";
            info.EnvironmentVariables["DEVICE_PC_TTY"] = PcPort;
            info.EnvironmentVariables["DEVICE_DEV_TTY"] = Path.Combine(Dir, "dev");
            info.EnvironmentVariables["DEVICE_LOG"] = LogPath;
            info.EnvironmentVariables["DEVICE_STATE"] = Path.Combine(Dir, "device.state");
            info.EnvironmentVariables["DEVICE_FILES"] = FilesDir;
            process = Process.Start(info);
            Gui.WaitUntil(() => File.Exists(PcPort), 10000);
            Thread.Sleep(300);
        }

        public string Log() => File.Exists(LogPath) ? File.ReadAllText(LogPath) : "";

        /// <summary>The store as the device holds it now (NAME=value lines).</summary>
        public Dictionary<string, string> State()
        {
            var path = Path.Combine(Dir, "device.state");
            return File.Exists(path) ? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1)) : new Dictionary<string, string>();
        }

        /// <summary>Waits until the device's log holds the text (CR/LF written as \r \n).</summary>
        public bool Received(string text, int timeout = 10000) => Gui.WaitUntil(() => Log().Contains(text), timeout);

        /// <summary>
        /// Waits until the device has received the text and answered it, then lets the program take
        /// the answer, so that a read started next is not answered by it.
        /// </summary>
        public bool Replied(string text, int timeout = 10000)
        {
            bool replied = Gui.WaitUntil(() => { var log = Log(); int at = log.IndexOf(text); return at >= 0 && log.IndexOf(" TX ", at) > 0; }, timeout);
            Thread.Sleep(500);
            return replied;
        }

        public void ClearLog() => File.Delete(LogPath);

        public void Dispose()
        {
            try
            {
                Process.Start("kill", "-TERM " + process.Id).WaitForExit();
                process.WaitForExit(5000);
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// The program as a user starts it (Program.Start), on one UI thread and message loop that all
    /// tests share: Mono marshals every await continuation through a control of the first UI thread.
    /// </summary>
    public sealed class Gui : IDisposable
    {
        private static Control marshal;
        public MainForm Form { get; private set; }

        /// <summary>
        /// Starts the UI thread when the tests load. Mono's WinForms posts every await continuation
        /// through one control, made on the thread that first touches WinForms; a test that shows a
        /// dialog from another thread must not be that one.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void StartUiThread()
        {
            var ready = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                marshal = new Control();
                marshal.CreateControl();
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.Wait();
        }

        public Gui(string product)
        {
            marshal.Invoke(new Action(() =>
            {
                Form = Program.Start();
                Form.Show();
            }));
            Ui(() => { ((ComboBox)Form.Controls.Find("cmbProduct", true).First()).SelectedItem = product; });
        }

        public static bool WaitUntil(Func<bool> condition, int timeout = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeout) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

        public void Ui(Action action) => Form.Invoke(action);

        /// <summary>A control of the main window or of the docked panel, by name.</summary>
        public T Find<T>(string name) where T : Control => Ui(() => (T)Form.Controls.Find(name, true).First());

        public string Text(string name) => Ui(() => Form.Controls.Find(name, true).First().Text);

        /// <summary>Asserts a control's text, giving the UI a moment to show a value it was just sent.</summary>
        public void Expect(string name, string expected)
        {
            WaitUntil(() => Text(name) == expected, 5000);
            Assert.Equal(expected, Text(name));
        }

        public void SetText(string name, string text) => Ui(() => { Form.Controls.Find(name, true).First().Text = text; });

        public void Set(Control owner, string name, string text) => Ui(() => { owner.Controls.Find(name, true).First().Text = text; });

        public string Get(Control owner, string name) => Ui(() => owner.Controls.Find(name, true).First().Text);

        public void Select(Control owner, string combo, int index) => Ui(() => { ((ComboBox)owner.Controls.Find(combo, true).First()).SelectedIndex = index; });

        /// <summary>Clicks a button of any window without waiting, as a modal dialog may open.</summary>
        public static void Press(Control owner, string name) => owner.BeginInvoke(new Action(() => ((Button)owner.Controls.Find(name, true).First()).PerformClick()));

        public static string Loc(string key) => LanguageManager.Instance.getLocaltionStr(key);

        public string Trace() => string.Join("\n", Ui(() => Form.TraceLines.Cast<object>().Select(o => o.ToString()).ToArray()));

        /// <summary>Clicks without waiting, as a modal dialog may open.</summary>
        public void Click(string name) => Form.BeginInvoke(new Action(() => ((Button)Form.Controls.Find(name, true).First()).PerformClick()));

        /// <summary>Waits for an open window of the given name or type name.</summary>
        public Form Dialog(string name, int timeout = 10000)
        {
            Form found = null;
            WaitUntil(() => (found = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && (f.Name == name || f.GetType().Name == name)))) != null, timeout);
            return found;
        }

        /// <summary>Answers the password dialog that a locked device brings up.</summary>
        public void AnswerPassword(string password)
        {
            var dialog = Dialog("PasswordDialog");
            Assert.NotNull(dialog);
            Set(dialog, "txtPassword", password);
            Press(dialog, "btnOk");
        }

        /// <summary>Fills and confirms the change-password dialog that the panel has opened.</summary>
        public void ChangePassword(string oldPassword, string newPassword)
        {
            var dialog = Dialog("ChangePassword");
            Assert.NotNull(dialog);
            Set(dialog, "txtOldPassword", oldPassword);
            Set(dialog, "txtNewPassword", newPassword);
            Press(dialog, "btnOk");
        }

        /// <summary>Types the stand-in's port into the connection bar and clicks Open.</summary>
        public void Open(StandIn device)
        {
            SetText("cmbPort", device.PcPort);
            Click("btnOpen");
            Assert.True(WaitUntil(() => Text("btnOpen") == "Close"), "port did not open");
        }

        public bool TraceHas(string text, int timeout = 10000) => WaitUntil(() => Ui(() => Form.TraceLines.Cast<object>().Any(l => l.ToString().Contains(text))), timeout);

        public void Dispose()
        {
            // Not Invoke: a window that hangs on close must not hang the test run.
            try { Form.BeginInvoke(new Action(() => Form.Close())); } catch (Exception) { }
            WaitUntil(() => Form.IsDisposed, 10000);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's module-initializer marker, which net48 does not define.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
