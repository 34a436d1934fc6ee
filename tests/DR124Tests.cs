/*
 * Drives the DR124 jobs through the program's GUI. Each test starts the program through Gui with a
 * product name, opens the port to a StandIn device, clicks and fills controls by name, then checks
 * the device's log, where "RX" lines are what it got and "TX" what it sent, along with its saved
 * State and the panel's fields and trace. Both objects sit in using blocks so each test ends with
 * them disposed. Password, boot-menu and multi-node behaviour are chosen by the arguments passed
 * to StandIn.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ContentCore.Communication;
using Localization;
using Tests.Support;
using static Tests.Support.Gui;
using Xunit;

/// <summary>
/// The DR124 jobs, run from the program's start (MainForm) against the device stand-in.
/// </summary>
public class DR124Tests
{
    /// <summary>Closes the message box the code shows at the end of a job.</summary>
    private static void CloseMessageBox(Gui app)
    {
        // The box must already be open or appear; the close runs on the UI thread.
        var box = app.Dialog("MessageBoxForm");
        Assert.NotNull(box);
        app.Ui(() => box.Close());
    }

    private static void Query(Gui app)
    {
        app.Click("btnQuery");
        // The scan word being filled and queryFlag cleared together mean the whole query finished;
        // this allows up to 30 s.
        Assert.True(Gui.WaitUntil(() => app.Text("txtSCANWORD") == "DR124SCAN" && !DR124.DR124Panel.queryFlag, 30000), "query did not fill the panel");
    }

    [Fact]
    public void JobBarOffersOnlyThePanelsJobs()
    {
        using (var app = new Gui("L101-L-P-H10"))
        {
            // Searches the whole control tree and expects exactly one match.
            bool Has(string name) => app.Ui(() => app.Form.Controls.Find(name, true).Length == 1);
            Assert.False(Has("btnRemoteSet"));
            Assert.True(Has("btnImport"));
            // Choosing the product replaces the job bar, which now offers remote setting as well.
            app.Ui(() => app.Find<ComboBox>("cmbProduct").SelectedItem = "DR124");
            Assert.True(Has("btnRemoteSet") && Has("btnImport") && Has("btnExport"));
        }
    }

    [Fact]
    public void PortConfigModeRestartRestore()
    {
        using (var device = new StandIn("dr124"))
        using (var app = new Gui("DR124"))
        {
            app.Open(device);
            app.Click("btnEnterConfig");
            Assert.True(device.Received("RX +++"), device.Log());
            Assert.True(device.Received("TX +ok"), device.Log()); // the panel echoed the device's "a"
            app.Click("btnExitConfig");
            // Control characters show in the device log as escaped text, hence the doubled
            // backslashes.
            Assert.True(device.Received("RX AT+ENTM\\r\\n"), device.Log());
            app.Click("btnRestart");
            Assert.True(device.Received("RX AT+Z\\r\\n"), device.Log());
            app.Click("btnRestore");
            Assert.True(device.Received("RX AT+RELD\\r\\n"), device.Log());
            app.Click("btnOpen");
            // The open button toggles; its text returning to "Open" means the port was closed.
            Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Open"));
            Assert.False(CommandSender.Instance.IsOpen);
        }
    }

    [Fact]
    public void ReadWriteExportImport()
    {
        using (var device = new StandIn("dr124"))
        using (var app = new Gui("DR124"))
        {
            app.Open(device);
            Query(app);
            Assert.DoesNotContain("RX AT+E=", device.Log()); // the echo reply only shows the device's value
            Assert.Equal("0001", app.Text("txtDeviceID"));
            Assert.Equal("V1.0.0", app.Text("txtFwVer"));
            Assert.Equal("115200", app.Text("cmbPPBaudRate"));
            Assert.Equal("20", app.Text("cmbPPPower"));
            Assert.Equal("7", app.Text("cmbPPRate"));
            Assert.Equal("1,2", app.Text("txtRelayRule1") + "," + app.Text("txtRelayRule2"));

            app.SetText("txtPPDesAddr", "0009");
            app.Click("btnSet");
            Assert.True(device.Received("RX AT+SAVE?"), device.Log());
            // State holds what the device stored: the new address, and the RF settings as they
            // were.
            Assert.Equal("0009", device.State()["ADDR"]);
            Assert.Equal("LORA,5,7,1", device.State()["RF"]);
            Assert.True(app.TraceHas(Loc("SetSuc")));

            // An empty field: the code's warning, and nothing goes out.
            app.SetText("txtPPDesAddr", "");
            device.ClearLog();
            app.Click("btnSet");
            // The warning is two localized strings joined.
            Assert.True(app.TraceHas(Loc("TaAddress") + Loc("ControlNull")));
            // Waits 1500 ms for any AT command and expects none.
            Assert.False(device.Received("AT+", 1500), device.Log());

            var ini = Path.Combine(device.Dir, "dr124.ini");
            app.SetText("txtPPDesAddr", "0005");
            // BeginInvoke rather than Ui, because ExportParams shows a modal message box that
            // would block a synchronous UI call until CloseMessageBox shuts it.
            app.Form.BeginInvoke(new Action(() => app.Form.Panel.ExportParams(ini)));
            CloseMessageBox(app);
            Assert.Contains("ADDR=0005", File.ReadAllText(ini));
            app.SetText("txtPPDesAddr", "7777");
            // Importing must restore the exported address over the value typed after the export.
            app.Ui(() => app.Form.Panel.ImportParams(ini));
            Assert.Equal("0005", app.Text("txtPPDesAddr"));
            Assert.Equal("115200", app.Text("cmbPPBaudRate"));
        }
    }

    [Fact]
    public void SendTextAndHexTraceAndClear()
    {
        using (var device = new StandIn("dr124"))
        using (var app = new Gui("DR124"))
        {
            app.Open(device);
            app.SetText("txtSend", "AT+VER?\r\n");
            app.Click("btnSend");
            Assert.True(app.TraceHas("AT+VER?"));
            Assert.True(app.TraceHas("+VER:V1.0.0"));
            app.Ui(() => app.Find<CheckBox>("chkHex").Checked = true);
            // In hex mode the text is sent as the bytes it encodes; the device log line below
            // shows what arrived.
            app.SetText("txtSend", "41542B444556434F44453F0D0A");
            app.Click("btnSend");
            Assert.True(device.Received("RX AT+DEVCODE?\\r\\n"), device.Log());
            Assert.True(app.TraceHas("+DEVCODE:0001"));
            app.Click("btnClearTrace");
            Assert.True(Gui.WaitUntil(() => app.Ui(() => app.Form.TraceLines.Count) == 0));

            app.Ui(() => app.Find<CheckBox>("chkHex").Checked = false);
            app.Click("btnQuery");
            Assert.True(device.Received("RX AT+POW?"), device.Log());
            app.SetText("txtSend", "AT+VER?\r\n");
            app.Click("btnSend"); // drops the query under way; a new one runs
            Query(app);
        }
    }

    [Fact]
    public void PasswordFromDialog()
    {
        using (var device = new StandIn("dr124", "--lock", "123456"))
        using (var app = new Gui("DR124"))
        {
            app.Open(device);
            app.Click("btnQuery");
            // The device was started locked with this password, so the query brings up the
            // password dialog.
            app.AnswerPassword("123456");
            Assert.True(device.Received("RX AT+PWD=123456"), device.Log());
            Assert.True(Gui.WaitUntil(() => app.Text("txtSCANWORD") == "DR124SCAN", 30000), device.Log());
        }
    }

    [Fact]
    public void RemoteReadScanWrite()
    {
        using (var device = new StandIn("dr124"))
        using (var app = new Gui("DR124"))
        {
            app.Open(device);
            app.Click("btnRemoteSet");
            var form = app.Dialog("frmRemoteSet");
            Assert.NotNull(form);

            app.Set(form, "txtTimeOutTime", "1");
            Press(form, "btnSearch");
            var grid = (DataGridView)app.Ui(() => form.Controls.Find("dgvSCANList", true).First());
            // Counts rows except the grid's new-row placeholder; two rows means two nodes answered
            // the search.
            Assert.True(Gui.WaitUntil(() => app.Ui(() => grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)) == 2), device.Log());

            app.Ui(() => ((ComboBox)form.Controls.Find("cmbSetType", true).First()).SelectedIndex = 0);
            app.Set(form, "txtDevID", "0003");
            Press(form, "btnRead");
            Assert.True(Gui.WaitUntil(() => app.Get(form, "txtFwVer") == "V1.0.1"), device.Log());
            Assert.Equal("9600", app.Get(form, "cmbPPBaudRate"));

            app.Set(form, "txtPPDesAddr", "0009");
            Press(form, "btnSave");
            CloseMessageBox(app);
            // Each node's stored state is kept under "@node." plus its ID; the restart count shows
            // saving restarted the node once.
            var node = device.State()["@node.0003"];
            Assert.Contains("ADDR:0009", node);
            Assert.Contains("@restarts:1", node);
            app.Ui(() => form.Close());
        }
    }

    [Fact]
    public void FirmwareUpgradeThroughBootMenu()
    {
        using (var device = new StandIn("dr124", "--boot"))
        using (var app = new Gui("DR124"))
        {
            var bin = Path.Combine(device.Dir, "fw.bin");
            var bytes = new byte[2500];
            // A fixed seed gives the same firmware bytes on every run.
            new Random(7).NextBytes(bytes);
            File.WriteAllBytes(bin, bytes);

            app.Click("btnFirmwareupgrade");
            var form = app.Dialog("frmFwUp");
            Assert.NotNull(form);
            app.Ui(() =>
            {
                var port = (ComboBox)form.Controls.Find("cmb_Port", true).First();
                // The device's port is added to the list by hand, then selected.
                port.SelectedIndex = port.Items.Add(device.PcPort);
            });
            app.Set(form, "txtBinPath", bin);
            Press(form, "btnStartFwUp");
            var status = app.Ui(() => ((StatusStrip)form.Controls.Find("statusStrip1", true).First()).Items[0]);
            Assert.True(Gui.WaitUntil(() => app.Ui(() => status.Text) == Loc("STATUS_Success"), 30000), app.Ui(() => status.Text) + device.Log());
            var received = File.ReadAllBytes(Path.Combine(device.FilesDir, "xmodem.bin"));
            // XMODEM sends fixed-size blocks, so 2500 bytes are followed by padding with 0x1A up
            // to the block boundary, which the next line checks.
            Assert.Equal(bytes, received.Take(bytes.Length));
            Assert.All(received.Skip(bytes.Length), b => Assert.Equal(0x1A, b));
            app.Ui(() => form.Close());
        }
    }
}
