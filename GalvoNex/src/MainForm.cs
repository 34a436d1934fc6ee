/*
 * Builds the main window and ties the chosen product's panel to the connection bar, the job
 * buttons, the send box and the trace list. Picking a product disposes the old panel and creates a
 * new one from Products.All. It also fills the communication list from devices.json and rebuilds
 * the job buttons. The Open/Close button goes through Connect and Disconnect, which fill the
 * shared ConnectConfig.Instance and, for serial, replace CommandSender.Instance. The opened flag
 * records which state the bar is in. SimpleLogger's trace events are passed to the UI thread and
 * added to the list with a time stamp.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Log;
using ContentCore.Models;
using ContentCore.Util;
using GalvoNex.Models;

namespace GalvoNex
{
    /// <summary>
    /// The main window: product choice, connection bar, the panel's jobs, a send box and the trace view.
    /// </summary>
    public class MainForm : Form
    {
        private readonly DeviceJsonObject devices;
        private readonly ISimpleLogger logger = new SimpleLogger();
        private readonly ComboBox cmbProduct = new ComboBox { Name = "cmbProduct", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly ComboBox cmbComm = new ComboBox { Name = "cmbComm", DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
        private readonly ComboBox cmbPort = new ComboBox { Name = "cmbPort", Width = 120 };
        private readonly ComboBox cmbBaud = new ComboBox { Name = "cmbBaud", Width = 80 };
        private readonly ComboBox cmbParity = new ComboBox { Name = "cmbParity", DropDownStyle = ComboBoxStyle.DropDownList, Width = 70 };
        private readonly ComboBox cmbDataBits = new ComboBox { Name = "cmbDataBits", DropDownStyle = ComboBoxStyle.DropDownList, Width = 45 };
        private readonly ComboBox cmbStopBits = new ComboBox { Name = "cmbStopBits", DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
        private readonly Button btnOpen = new Button { Name = "btnOpen", Text = "Open", AutoSize = true };
        private readonly FlowLayoutPanel jobBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly TextBox txtSend = new TextBox { Name = "txtSend", Width = 400 };
        private readonly CheckBox chkHex = new CheckBox { Name = "chkHex", Text = "Hex", AutoSize = true };
        private readonly ListBox lstTrace = new ListBox { Name = "lstTrace", Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };
        private readonly Panel panelHost = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        /// <summary>
        /// True between a successful Connect and the next Disconnect; it decides what the
        /// Open/Close button does and whether switching product or closing the window must
        /// disconnect first.
        /// </summary>
        private bool opened;

        /// <summary>
        /// Replaced on every product change; job buttons read it when clicked, so they always act
        /// on the current panel.
        /// </summary>
        public BaseContent Panel { get; private set; }
        public Product Product { get; private set; }
        public ListBox.ObjectCollection TraceLines => lstTrace.Items;

        public MainForm(DeviceJsonObject devices)
        {
            this.devices = devices;
            Text = "GalvoNex";
            Width = 1280;
            Height = 900;

            // Only names present both in devices.json and in Products.All are offered, so a
            // product listed in the JSON without a Products entry never appears.
            cmbProduct.Items.AddRange(devices.ProductsTypes.Where(p => Products.All.ContainsKey(p.Name)).Select(p => (object)p.Name).ToArray());
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            cmbBaud.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800" });
            // The baud box is editable, so any typed text reaches int.Parse in Connect and must be
            // a whole number there.
            cmbBaud.Text = "115200";
            cmbParity.Items.AddRange(Enum.GetNames(typeof(Parity)));
            cmbParity.SelectedItem = nameof(Parity.None);
            cmbDataBits.Items.AddRange(new object[] { "5", "6", "7", "8" });
            cmbDataBits.SelectedItem = "8";
            // StopBits.None is left out; only these three names are parsed back in Connect.
            cmbStopBits.Items.AddRange(new object[] { nameof(StopBits.One), nameof(StopBits.OnePointFive), nameof(StopBits.Two) });
            cmbStopBits.SelectedItem = nameof(StopBits.One);

            var connectBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            connectBar.Controls.AddRange(new Control[] { Caption("Product"), cmbProduct, Caption("Via"), cmbComm, Caption("Port"), cmbPort, Caption("Baud"), cmbBaud,
                Caption("Parity"), cmbParity, Caption("Data bits"), cmbDataBits, Caption("Stop bits"), cmbStopBits, btnOpen });

            var sendBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            sendBar.Controls.AddRange(new Control[] { Caption("Send"), txtSend, chkHex, JobButton("btnSend", "Send", () => Panel.SendFromUI(txtSend.Text, chkHex.Checked)) });

            var traceBox = new GroupBox { Text = "Trace", Dock = DockStyle.Bottom, Height = 200 };
            var btnClear = new Button { Name = "btnClearTrace", Text = "Clear", Dock = DockStyle.Right, Width = 80 };
            btnClear.Click += (s, e) => SimpleLogger.ClearTraceEvent.Publish();
            traceBox.Controls.Add(lstTrace);
            traceBox.Controls.Add(btnClear);

            // WinForms docks the last added control first, so the connection bar ends up on top,
            // then the job bar and the send bar, with the trace box at the bottom; panelHost is
            // added first so it fills what remains.
            Controls.Add(panelHost);
            Controls.Add(traceBox);
            Controls.Add(sendBar);
            Controls.Add(jobBar);
            Controls.Add(connectBar);

            // Trace events can arrive from other threads, so both handlers go through OnUi before
            // touching the list.
            SimpleLogger.TraceEvent.Subscribe(args => OnUi(() => lstTrace.Items.Add($"{DateTime.Now:HH:mm:ss.fff} [{args.Type}] {args.Message}")));
            SimpleLogger.ClearTraceEvent.Subscribe(() => OnUi(() => lstTrace.Items.Clear()));
            cmbProduct.SelectedIndexChanged += (s, e) => SelectProduct((string)cmbProduct.SelectedItem);
            btnOpen.Click += (s, e) => { if (opened) Disconnect(); else Connect(); };
            // Runs after the handlers are attached, so selecting index 0 fires
            // SelectedIndexChanged and builds the first product's panel; with no products, no
            // panel exists and every job button does nothing.
            if (cmbProduct.Items.Count > 0) cmbProduct.SelectedIndex = 0;
        }

        private static Label Caption(string text) => new Label { Text = text, AutoSize = true, Padding = new Padding(0, 6, 0, 0) };

        private Button JobButton(string name, string text, Action job)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            // The null check covers clicks made while no product has been chosen.
            button.Click += (s, e) => { if (Panel != null) job(); };
            return button;
        }

        private void OnUi(Action action)
        {
            // Before the window handle exists, InvokeRequired is false and BeginInvoke cannot be
            // used, so the action runs on the calling thread.
            if (IsHandleCreated && InvokeRequired) BeginInvoke(action); else action();
        }

        /// <summary>
        /// Creates the product's panel with the real logger, docks it, and lays out its jobs.
        /// </summary>
        private void SelectProduct(string name)
        {
            // Connection calls go through the current Panel, so the link must be closed before
            // that panel is disposed.
            if (opened) Disconnect();
            Product = Products.All[name];
            panelHost.Controls.Clear();
            Panel?.Dispose();
            Panel = Product.CreatePanel(logger);
            panelHost.Controls.Add(Panel);

            var product = devices.ProductsTypes.First(p => p.Name == name);
            cmbComm.Items.Clear();
            // Each id is turned into its name by looking it up in devices.json. Every id must
            // exist there, and the product needs at least one type, or SelectedIndex = 0 on the
            // next line throws.
            cmbComm.Items.AddRange(product.CommunicationTypes.Select(id => (object)devices.CommunicationTypes.First(c => c.Id == id).Name).ToArray());
            cmbComm.SelectedIndex = 0;

            jobBar.Controls.Clear();
            jobBar.Controls.AddRange(new Control[]
            {
                JobButton("btnQuery", "Query", () => Panel.QueryParam()),
                JobButton("btnSet", "Set", () => Panel.SetParam()),
                JobButton("btnImport", "Import", () => { using (var dialog = new OpenFileDialog { Filter = "INI|*.ini" }) if (dialog.ShowDialog(this) == DialogResult.OK) Panel.ImportParams(dialog.FileName); }),
                JobButton("btnExport", "Export", () => { using (var dialog = new SaveFileDialog { Filter = "INI|*.ini" }) if (dialog.ShowDialog(this) == DialogResult.OK) Panel.ExportParams(dialog.FileName); }),
                JobButton("btnRemoteSet", "Remote set", () => Panel.RemoteSet()),
                JobButton("btnEnterConfig", "Enter config", () => Sender()?.EnterConfig()),
                JobButton("btnExitConfig", "Exit config", () => { if (!Panel.OnWriteCommand(Cmd.ENTM)) Sender()?.ExitConfig(); }),
                JobButton("btnRestart", "Restart", () => { if (!Panel.OnWriteCommand(Cmd.Z)) Sender()?.ReStart(); }),
                JobButton("btnRestore", "Restore factory", () => { if (!Panel.OnWriteCommand(Cmd.RELD)) Sender()?.ReFactory(); }),
            });
            // A button is removed when the panel does not override the matching BaseContent
            // method. For example, a panel that overrides only ImportParams keeps Import and loses
            // Export and Remote set.
            foreach (var job in new[] { ("btnImport", "ImportParams"), ("btnExport", "ExportParams"), ("btnRemoteSet", "RemoteSet") })
                if (Panel.GetType().GetMethod(job.Item2).DeclaringType == typeof(BaseContent)) jobBar.Controls.RemoveByKey(job.Item1);
            // Device forms follow the fixed jobs in their registration order; the button name
            // drops spaces, so "Firmware upgrade" becomes btnFirmwareupgrade.
            foreach (var form in Product.Forms)
                jobBar.Controls.Add(JobButton("btn" + form.Key.Replace(" ", ""), form.Key, () => ShowDeviceForm(form.Value)));
        }

        /// <summary>
        /// The serial sender; before any port was opened there is none, and the not-open line is
        /// traced as CommandSender traces it for a closed port.
        /// </summary>
        private CommandSender Sender()
        {
            // Traced with an empty message; the null return makes the callers' ?. skip the
            // command.
            if (CommandSender.Instance == null) logger.Trace("", TraceType.SPNotOpen);
            return CommandSender.Instance;
        }

        private void ShowDeviceForm(Func<BaseContent, ISimpleLogger, Form> create)
        {
            // Taken before the dialog runs, because afterwards Instance may point to a different
            // sender.
            var sender = CommandSender.Instance;
            using (var form = create(Panel, logger)) form.ShowDialog(this);
            // A device form may leave CommandSender.Instance replaced by an unopened sender: the
            // one it replaced, still open on the port, is closed and the bar offers Open again.
            if (opened && ConnectConfig.Instance.Type == ConnectType.UART && CommandSender.Instance?.IsOpen != true)
            {
                sender.Close();
                opened = false;
                btnOpen.Text = "Open";
            }
        }

        /// <summary>
        /// Fills ConnectConfig from the bar, then opens the serial port through CommandSender, or for
        /// a network product searches the device and connects to it.
        /// </summary>
        public void Connect()
        {
            var config = ConnectConfig.Instance;
            // The choice is made by the shown name matching the ConnectType member name; any other
            // name takes the serial branch.
            if ((string)cmbComm.SelectedItem == nameof(ConnectType.Socket))
            {
                using (var search = new NetConnectForm(new BroadcastManager(), OperateIniFile.ReadInIPara("BasicSet", "SearchPro")))
                    if (search.ShowDialog(this) != DialogResult.OK || NetConnectForm.currentDev == null) return;
                config.Type = ConnectType.Socket;
                Panel.ConnectNet();
            }
            else
            {
                // Type is set before the port opens, because Disconnect later picks ClosePort or
                // CloseNet from it.
                config.Type = ConnectType.UART;
                config.SerialPort = cmbPort.Text;
                config.BaduRate = int.Parse(cmbBaud.Text);
                config.Parity = (Parity)Enum.Parse(typeof(Parity), (string)cmbParity.SelectedItem);
                config.BbyteBits = int.Parse((string)cmbDataBits.SelectedItem);
                config.StopBits = (StopBits)Enum.Parse(typeof(StopBits), (string)cmbStopBits.SelectedItem);
                // Every Connect builds a fresh sender from the bar's values and makes it the
                // shared instance that the Enter/Exit config, Restart and Restore buttons use.
                CommandSender.Instance = new CommandSender(config.SerialPort, config.BaduRate, config.Parity, config.BbyteBits, config.StopBits, logger);
                Panel.OpenPort();
                // If the port did not open, the bar stays on Open so the user can change settings
                // and try again.
                if (!CommandSender.Instance.IsOpen) return;
            }
            opened = true;
            btnOpen.Text = "Close";
        }

        public void Disconnect()
        {
            // Uses the type set by the last Connect, so it closes whichever link was opened.
            if (ConnectConfig.Instance.Type == ConnectType.Socket) Panel.CloseNet(); else Panel.ClosePort();
            opened = false;
            btnOpen.Text = "Open";
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Disconnecting before the base call closes the port or socket while the panel still
            // exists.
            if (opened) Disconnect();
            base.OnFormClosing(e);
        }
    }
}
