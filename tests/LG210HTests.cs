/*
 * Drives the LG210-H gateway panel through the Gui helper against a StandIn device, over the
 * serial port or over the network through the search dialog. Connect picks the link; most tests
 * then click buttons with the queued Press, because many of them open modal windows, and poll the
 * device's log and state or the panel's trace. Fixed one-second pauses separate back-to-back
 * commands. Reflection reaches a file dialog's private fields and a control's protected
 * OnValidating, so the tests can act as a user would. Why builds the failure text shared by most
 * assertions.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Tests.Support;
using Xunit;

/// <summary>
/// The LG210-H gateway panel run from the program's start against the device stand-in, over the
/// serial line and over the network (search, then UDP to the stand-in on 127.0.0.1).
/// </summary>
public class LG210HTests
{
    private static void Connect(Gui app, StandIn device, bool net)
    {
        if (!net)
        {
            app.Open(device);
            return;
        }
        app.Ui(() => app.Find<ComboBox>("cmbComm").SelectedItem = "Socket");
        app.Click("btnOpen");
        var search = app.Dialog("NetConnectForm");
        Press(search, "btnSearch");
        var list = app.Ui(() => (ListView)search.Controls.Find("lvDevices", true)[0]);
        Assert.True(Gui.WaitUntil(() => app.Ui(() => list.Items.Count) > 0), "search found no device");
        Assert.Equal("127.0.0.1", app.Ui(() => list.Items[0].Text));
        Press(search, "btnOK");
        Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Close"), "did not connect");
    }

    /// <summary>
    /// Failure text made of the device log, the panel's trace lines and the name and title of every
    /// open window, so a dialog left in the way shows up.
    /// </summary>
    private static string Why(Gui app, StandIn device) => device.Log() + string.Join("\n", app.Ui(() => app.Form.TraceLines.Cast<object>().Select(o => o.ToString()).Concat(Application.OpenForms.Cast<Form>().Select(f => f.Name + " " + f.Text)).ToArray()));

    /// <summary>Waits until the device has heard nothing for a second and a half.</summary>
    private static void Quiet(StandIn device)
    {
        string seen = null;
        // A WaitUntil whose condition is always false is a plain 1.5 s wait. When the log changed
        // since the last look, it sleeps that long and returns false, so the result is true only
        // when two reads about 1.6 s apart match. It gives up after 30 s, and its result is
        // ignored.
        Gui.WaitUntil(() => { var now = device.Log(); var same = now == seen; seen = now; if (!same) Gui.WaitUntil(() => false, 1500); return same; }, 30000);
    }

    /// <summary>
    /// Clicks a button of any window through that window's message queue, without waiting.
    /// </summary>
    private static void Press(Form form, string name) => form.BeginInvoke(new Action(() => ((Button)form.Controls.Find(name, true)[0]).PerformClick()));

    /// <summary>Brings the control's tab pages to the front.</summary>
    private static Control Show(Gui app, string name)
    {
        var control = app.Form.Controls.Find(name, true)[0];
        // Walks up from the control and selects every TabPage on the way in its TabControl, so
        // nested tabs all bring the control into view.
        for (Control c = control; c.Parent != null; c = c.Parent)
            if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
        return control;
    }

    /// <summary>Clicks a button of the panel as a user would, its page brought up first (without waiting).</summary>
    private static void Press(Gui app, string name) => app.Form.BeginInvoke(new Action(() => ((Button)Show(app, name)).PerformClick()));

    /// <summary>Types the path into Mono's open/save dialog and presses its Open/Save button.</summary>
    private static void ChooseFile(Gui app, string path)
    {
        var form = app.Dialog("DialogForm");
        Assert.NotNull(form);
        app.Ui(() =>
        {
            // The dialog form's private "owner" field holds the FileDialog, whose private
            // fileNameComboBox and openSaveButton are then read by name.
            var owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            FieldInfo field(string name) => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            ((ComboBox)field("fileNameComboBox").GetValue(owner)).Text = path;
            // Queued on the dialog, so this Invoke returns before the Open or Save click runs.
            form.BeginInvoke(new Action(() => ((Button)field("openSaveButton").GetValue(owner)).PerformClick()));
        });
    }

    /// <summary>
    /// Counts the grid's rows, leaving out the empty new-row line.
    /// </summary>
    private static int Rows(Gui app, string grid) => app.Ui(() => app.Find<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

    /// <summary>Leaves the field as a user would: its Validating handler runs.</summary>
    private static void Leave(Gui app, string name) => app.Ui(() => typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(app.Find<Control>(name), new object[] { new CancelEventArgs() }));

    /// <summary>
    /// Runs once over the serial port (false) and once over the network (true).
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ReadsWritesAndSends(bool net)
    {
        using (var device = new StandIn("lg210h"))
        using (var app = new Gui("LG210-H"))
        {
            Connect(app, device, net);
            app.Click("btnQuery");
            // The 60 s wait ends when txtMqttHost is filled, by which time the query has filled
            // the other fields too.
            Assert.True(Gui.WaitUntil(() => app.Text("txtMqttHost") == "iot.example.net", 60000), Why(app, device));
            Assert.Equal("LG210-H-42", app.Text("txtProductVer"));
            Assert.Equal("127.0.0.1", app.Text("txtIPAddr"));
            Assert.Equal("115200", app.Text("cmbBaudRate"));
            Assert.Equal("pub/node10", app.Text("txtMqttPublishTopic10"));

            // Waits for the query's traffic to stop before clearing the log; otherwise late lines
            // would spoil the single-command count below.
            Quiet(device);
            device.ClearLog();
            app.SetText("txtChannel1Rate", "12");
            // 0 lies outside the 1~86400 range: leaving the field warns and puts 60 back.
            app.SetText("txtReport", "0");
            Leave(app, "txtReport");
            Assert.True(app.TraceHas("1~86400"), "no range warning");
            Assert.Equal("60", app.Text("txtReport"));
            app.Click("btnSet");
            Assert.True(Gui.WaitUntil(() => device.State()["CH1"] == "12"), device.Log());
            // A further 1.5 s pass. The log must then show no report-cycle write and exactly one
            // AT+ command, the one for CH1.
            Gui.WaitUntil(() => false, 1500);
            Assert.DoesNotContain("AT+RPTCYCLE=", device.Log());
            Assert.Single(device.Log().Split('\n').Where(l => l.Contains("RX") && l.Contains("AT+")));

            app.SetText("txtSend", "AT+GWID?\r\n");
            app.Click("btnSend");
            Assert.True(device.Received("AT+GWID?"), device.Log());
            // The reply to the typed command must appear in the panel's trace.
            Assert.True(app.TraceHas("+GWID:00000001"), "reply not shown");
            app.Click("btnOpen");
            Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Open"), "did not disconnect");
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void NodeListPingClockAndPassword(bool net)
    {
        using (var device = new StandIn("lg210h"))
        using (var app = new Gui("LG210-H"))
        {
            Connect(app, device, net);
            // The list is filled from the device's two stored nodes.
            Press(app, "btn_RefreshList");
            Assert.True(Gui.WaitUntil(() => Rows(app, "dgvNodeList") == 2), Why(app, device));
            Press(app, "btnClearList");
            // Clearing empties the device's NINFO entry.
            Assert.True(Gui.WaitUntil(() => device.State()["NINFO"] == ""), Why(app, device));
            // One-second pauses keep each command apart from the next one.
            Gui.WaitUntil(() => false, 1000);
            Press(app, "btn_RefreshList");
            // With the store empty the device answers NINFO:NULL, and after 1.5 s the grid must
            // hold no rows.
            Assert.True(device.Received("NINFO:NULL"), Why(app, device));
            Gui.WaitUntil(() => false, 1500);
            Assert.Equal(0, Rows(app, "dgvNodeList"));
            app.SetText("txtNetD", "127.0.0.1");
            Press(app, "btnDiagnostic");
            Assert.True(device.Received("+PING:127.0.0.1"), Why(app, device));
            Assert.True(app.TraceHas("127.0.0.1,time=1ms"), Why(app, device));
            Gui.WaitUntil(() => false, 1000);
            Press(app, "btnCalDevTime");
            // Setting the clock writes the PC's time; LTIME must start with today's date as
            // yyyy,MM,dd.
            Assert.True(Gui.WaitUntil(() => device.State()["LTIME"].StartsWith(DateTime.Now.ToString("yyyy,MM,dd"))), Why(app, device));

            // Index 29 is written as PASSTIME=30.
            app.Ui(() => app.Find<ComboBox>("combLockTime").SelectedIndex = 29);
            Press(app, "btnChangeLockTime");
            Assert.True(Gui.WaitUntil(() => device.State()["PASSTIME"] == "30"), Why(app, device));
            Gui.WaitUntil(() => false, 1000);
            Press(app, "btnChangePassword");
            // Only over the network is a wrong old password tried first: the login is sent, and
            // within 1.5 s no PASSWRITE may follow.
            if (net)
            {
                app.ChangePassword("000000", "111111"); // refused: nothing is written
                Assert.True(device.Received("PASSLOGIN=000000"), Why(app, device));
                Gui.WaitUntil(() => false, 1500);
                Assert.DoesNotContain("PASSWRITE", device.Log());
            }
            app.ChangePassword("123456", "654321");
            Assert.True(Gui.WaitUntil(() => device.State()["@password"] == "654321"), Why(app, device));
        }
    }

    /// <summary>A device that refuses the new password over the network: the dialog stays for another try.</summary>
    [Fact]
    public void RefusedPasswordWriteKeepsTheDialog()
    {
        var profile = Path.Combine(Path.GetTempPath(), "lg210h-" + Guid.NewGuid().ToString("N") + ".txt");
        // A copy of the lg210h profile that adds PASSWRITE to @password_cmds next to PASSLOGIN, so
        // this device refuses the write.
        File.WriteAllText(profile, File.ReadAllText(Path.Combine(StandIn.Root, "stubs", "DeviceStandIn", "profiles", "lg210h.txt")).Replace("@password_cmds=PASSLOGIN", "@password_cmds=PASSLOGIN,PASSWRITE"));
        using (var device = new StandIn(profile))
        using (var app = new Gui("LG210-H"))
        {
            Connect(app, device, true);
            Press(app, "btnChangePassword");
            app.ChangePassword("123456", "654321");
            Assert.True(device.Received("PASSWRITE=654321"), Why(app, device));
            Gui.WaitUntil(() => false, 1500);
            // With a timeout of 0, WaitUntil checks once, so this asserts that the dialog is still
            // open now.
            var dialog = app.Dialog("ChangePassword", 0);
            Assert.NotNull(dialog);
            // The refused write leaves the stored password at 123456.
            Assert.Equal("123456", device.State()["@password"]);
            app.Ui(() => dialog.Close());
        }
        File.Delete(profile);
    }

    /// <summary>
    /// The edge point table (network only in the panel): import a CSV, write it to the device,
    /// read it back from the device into the grids, export it as the same CSV.
    /// </summary>
    [Fact]
    public void EdgePointTable()
    {
        using (var device = new StandIn("lg210h"))
        using (var app = new Gui("LG210-H"))
        {
            // Two points of node A with node B's point between them, so the export order shows
            // whether a node's points are kept together.
            var rows = new[] { "0000000A,meter,1,volt,03,100,0,%s*1,0,,", "0000000B,pump,2,speed,03,200,0,%s*1,0,,", "0000000A,meter,1,amp,03,102,1,%s/10,1,2," };
            string input = Path.Combine(device.Dir, "in.csv"), output = Path.Combine(device.Dir, "out.csv");
            // A header line followed by the three rows, written as UTF-8.
            File.WriteAllLines(input, new[] { "NodeId,SlaveName,SlaveAddr,VarName,FunctionCode,RegisterAddr,RegisterType,Formula,ReportType,ChangeRange,CycleTime" }.Concat(rows), Encoding.UTF8);
            Connect(app, device, true);
            // The local edge page shows with the user cloud off; its table tools with local edge on.
            app.Ui(() => app.Find<CheckBox>("chbFenrinixCloudEnable").Checked = false);
            app.Ui(() => app.Find<CheckBox>("chbLOCALEDGE").Checked = true);
            app.Ui(() => Show(app, "EdgeDataGridView2"));
            Press(app, "btnModbusImport");
            ChooseFile(app, input);
            // The first grid lists nodes, so three rows over two node IDs give two rows.
            Assert.True(Gui.WaitUntil(() => Rows(app, "EdgeDataGridView1") == 2), Why(app, device));
            // A node keeps its points where another node's line comes between them.
            app.Ui(() => Show(app, "EdgeDataGridView2"));
            Press(app, "btnModbusExport");
            ChooseFile(app, output);
            Assert.True(Gui.WaitUntil(() => File.Exists(output) && File.ReadAllLines(output).Length == 4), Why(app, device));
            // Header plus three lines. A's second point moves up beside its first, ahead of B.
            Assert.Equal(new[] { rows[0], rows[2], rows[1] }, File.ReadAllLines(output).Skip(1));
            File.Delete(output);

            app.Ui(() => Show(app, "EdgeDataGridView2"));
            // button1 sends the table to the device, which leaves two files under files/edge.
            Press(app, "button1");
            Assert.True(Gui.WaitUntil(() => Directory.Exists(Path.Combine(device.FilesDir, "edge")) && Directory.GetFiles(Path.Combine(device.FilesDir, "edge")).Length == 2, 20000), Why(app, device));

            // The panel's message that every point-table file has been sent.
            Assert.True(app.TraceHas("点表文件全部下发完成"), Why(app, device));
            Gui.WaitUntil(() => false, 1000);
            Press(app, "btnModbusQuery");

            // The panel's message that reading back the edge node list has finished; the grid must
            // again show two nodes.
            Assert.True(app.TraceHas("边缘节点列表读取完成", 20000), Why(app, device));
            Assert.Equal(2, Rows(app, "EdgeDataGridView1"));

            app.Ui(() => Show(app, "EdgeDataGridView2"));
            Press(app, "btnModbusExport");
            ChooseFile(app, output);
            Assert.True(Gui.WaitUntil(() => File.Exists(output) && File.ReadAllLines(output).Length == 4), Why(app, device));
            // The table read back from the device may come in another order, so both sides are
            // sorted before comparing.
            Assert.Equal(rows.OrderBy(r => r), File.ReadAllLines(output).Skip(1).OrderBy(r => r));
        }
    }
}
