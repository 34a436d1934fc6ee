/*
 * Runs the LG207 and LG207-H panels against a StandIn device, each theory once per product via
 * Panels. The tests cover reads of the gateway and node protocol branches, a set and a refused
 * empty set, FEC export and import, typed commands, the remote set form, signal rating, and
 * password and lock-time commands on LG207-H. A protocol switch is made by selecting another index
 * and then the wanted one, so the wanted selection is a real change that sends LORAPROT. Each read
 * goes through Query, which blanks the branch's last box and waits for it to refill with the
 * panel's static flags down.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ContentCore.Communication;
using ContentCore.Util;
using Localization;
using Tests.Support;
using static Tests.Support.Gui;
using Xunit;

/// <summary>
/// The LG207 (LG207) and LG207-H (LG207_H) jobs, run from the program's start (MainForm) against the
/// device stand-in. Both panels share their controls, so each job runs for both products.
/// </summary>
public class LG207Tests
{
    /// <summary>
    /// Each pair is a product name and a StandIn profile; MemberData passes them to the theories in
    /// that order.
    /// </summary>
    public static readonly TheoryData<string, string> Panels = new TheoryData<string, string> { { "LG207", "lg207" }, { "LG207-H", "lg207h" } };

    private static void Check(Gui app, string name) => app.Ui(() =>
    {
        var control = app.Form.Controls.Find(name, true).First();
        // Only CheckBox and RadioButton are handled; any other control fails the cast. Find
        // searches nested containers, and First throws if the name is missing.
        if (control is CheckBox box) box.Checked = true; else ((RadioButton)control).Checked = true;
    });

    /// <summary>The panel's own query/set flags (each panel declares its pair).</summary>
    private static bool Busy(Gui app) => app.Ui(() => new[] { "queryFlag", "setFlag" }.Any(f => (bool)app.Form.Panel.GetType().GetField(f).GetValue(null)));

    private static void Query(Gui app, string lastBox)
    {
        System.Threading.Thread.Sleep(500); // the reply to a switch sent just before is in
        // Blanking the box lets the wait see a fresh fill. The box must come back as 10, the value
        // both branches' last boxes are checked against.
        app.SetText(lastBox, "");
        app.Click("btnQuery");
        Assert.True(Gui.WaitUntil(() => app.Text(lastBox) == "10" && !Busy(app), 30000), "query did not fill the panel");
    }

    [Theory, MemberData(nameof(Panels))]
    public void ReadBothBranchesWriteAndSwitches(string product, string profile)
    {
        publicFun.lisqueryParams.Clear(); // nothing read yet, as at the program's start
        using (var device = new StandIn(profile))
        using (var app = new Gui(product))
        {
            app.Open(device);
            // With nothing read yet, Set is refused with a MessageBoxForm, and nothing reaches the
            // device within a second.
            app.Click("btnSet");
            var box = app.Dialog("MessageBoxForm");
            Assert.NotNull(box); // ParamsNoRead
            app.Ui(() => box.Close());
            Assert.False(device.Received("RX AT+", 1000), device.Log());

            // Selecting 1 then 0 makes 0 a real change, so LORAPROT=LG210 is sent. The doubled
            // backslashes match the escaped line ends as the log writes them.
            app.Select(app.Form, "cmbProtolSelect", 1);
            app.Select(app.Form, "cmbProtolSelect", 0);
            Assert.True(device.Replied("RX AT+LORAPROT=LG210\\r\\n"), device.Log());
            Query(app, "txtSPTimeout"); // gateway branch
            Assert.Equal("0001", app.Text("txtDeviceID"));
            Assert.Equal("V1.0.0", app.Text("txtFwVer"));
            Assert.Equal("00000001", app.Text("txtLoraGateWayID"));
            Assert.Equal("2", app.Text("cmbFec210"));
            Assert.Equal("73", app.Text("txtChannel2Rate"));

            app.SetText("txtLoraGateWayID", "0000ABCD");
            app.Click("btnSet");
            // The set run ends with AT+SAVE?, and the stored GWID confirms the new gateway ID.
            Assert.True(device.Received("RX AT+SAVE?"), device.Log());
            Assert.Equal("0000ABCD", device.State()["GWID"]);
            Assert.True(app.TraceHas(Loc("SetSuc")));

            device.ClearLog();
            app.SetText("txtLoraGateWayID", "");
            app.Click("btnSet");
            // The warning names the field: the GateWayID text followed by ControlNull.
            Assert.True(app.TraceHas(Loc("GateWayID") + Loc("ControlNull")));
            Assert.False(device.Received("RX AT+", 1500), device.Log());

            // Unticking echo sends AT+E=OFF at once.
            app.Ui(() => app.Find<CheckBox>("chbE").Checked = false);
            Assert.True(device.Received("RX AT+E=OFF\\r\\n"), device.Log());
            app.Select(app.Form, "cmbProtolSelect", 1);
            Assert.True(device.Replied("RX AT+LORAPROT=NODE\\r\\n"), device.Log());
            Query(app, "txtPPSpInterval"); // node branch, version 2
            Assert.Equal("72", app.Text("cmbPPRcbCH"));
            Assert.Equal("10", app.Text("cmbPPRate"));
            Assert.Equal("0", app.Text("txtFDIOSLAVEALL8"));

            app.Click("btnOpen");
            Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Open"));
            Assert.False(CommandSender.Instance.IsOpen);
        }
    }

    [Theory, MemberData(nameof(Panels))]
    public void ExportImportKeepsFec(string product, string profile)
    {
        // A unique temp name keeps repeated runs from sharing a file. No device is opened, because
        // export and import only touch controls and the file.
        var path = Path.Combine(Path.GetTempPath(), profile + "-" + Guid.NewGuid().ToString("N") + ".ini");
        using (var app = new Gui(product))
        {
            // Index 2 of cmbFec210 shows 3, and that value is written as FEC=3 under the panel's
            // own section, [LG207] or [LG207_H].
            app.Select(app.Form, "cmbFec210", 2);
            app.Form.BeginInvoke(new Action(() => app.Form.Panel.ExportParams(path)));
            var box = app.Dialog("MessageBoxForm");
            app.Ui(() => box.Close());
            Assert.Contains(product == "LG207" ? "[LG207]" : "[LG207_H]", File.ReadAllText(path));
            Assert.Contains("FEC=3", File.ReadAllText(path));

            // Setting index 0 first proves that the import is what restores 3.
            app.Select(app.Form, "cmbFec210", 0);
            app.Ui(() => app.Form.Panel.ImportParams(path));
            Assert.Equal("3", app.Text("cmbFec210"));
        }
        File.Delete(path);
    }

    [Theory, MemberData(nameof(Panels))]
    public void SendCommandRemoteSetAndSignalLevel(string product, string profile)
    {
        using (var device = new StandIn(profile))
        using (var app = new Gui(product))
        {
            app.Open(device);
            app.SetText("txtSend", "AT+VER?\r\n");
            app.Click("btnSend");
            Assert.True(device.Received("RX AT+VER?"), device.Log());

            // Selecting 0 then 1 makes the NODE switch a real change.
            app.Select(app.Form, "cmbProtolSelect", 0);
            app.Select(app.Form, "cmbProtolSelect", 1);
            Assert.True(device.Replied("RX AT+LORAPROT=NODE\\r\\n"), device.Log());
            Query(app, "txtPPSpInterval"); // the form opens on the panel's channel and rate
            // The remote set form sends a LORAPROT=NODE switch of its own when it opens.
            app.Click("btnRemoteSet");
            var form = app.Dialog("frmRemoteSet");
            Assert.True(device.Received("RX AT+LORAPROT=NODE\\r\\n"), device.Log());
            System.Threading.Thread.Sleep(2500); // the form's protocol switch waits out its reply
            app.Select(form, "cmbSetType", 0);
            app.Set(form, "txtDevID", "0002");
            Press(form, "btnRead");
            // The read for node 0002 counts as done once the destination address and scan word are
            // filled. It goes out as AT+READCMD with the node, the panel's channel 72 and rate 10.
            Assert.True(Gui.WaitUntil(() => app.Get(form, "txtPPDesAddr") == "0001" && app.Get(form, "txtSCANWORD") != "", 20000), device.Log());
            Assert.Equal("10", app.Get(form, "txtUARTFT"));
            app.Set(form, "txtUARTFT", "25");
            Press(form, "btnSave");
            var box = app.Dialog("MessageBoxForm", 20000);
            Assert.NotNull(box);
            app.Ui(() => box.Close());
            // The StandIn keeps per-node state under @node.0002: the written UARTFT and one
            // restart after the save.
            Assert.Contains("UARTFT:25", device.State()["@node.0002"]);
            Assert.Contains("@restarts:1", device.State()["@node.0002"]);
            Assert.Contains("RX AT+READCMD=0002,72,10,", device.Log());
            Assert.Contains("RX AT+WRITECMD=0002,72,10,", device.Log());
            app.Ui(() => form.Close());

            // environment test on: the device reports its link, the panel rates it (-80 dBm at rate 10)
            Query(app, "txtPPSpInterval");
            // The environment test with RSSI chosen makes Set send AT+LORACSQ=1.
            Check(app, "chbEnvTest");
            Check(app, "rdbtnRssi");
            app.Click("btnSet");
            Assert.True(device.Received("RX AT+LORACSQ=1\\r\\n"), device.Log());
            // The reported -80 dBm at rate 10 must be rated excellent, and RSSI and SNR are shown
            // as reported.
            Assert.True(Gui.WaitUntil(() => app.Text("lblRSSIInten") == Loc("INFO_SignalExcellen"), 20000), device.Log());
            Assert.Equal("-80", app.Text("txtRssi"));
            Assert.Equal("12", app.Text("txtSNR"));
            Assert.True(Gui.WaitUntil(() => !Busy(app), 30000), "the set did not end"); // the panel flags are static
        }
    }

    [Fact]
    public void H_PasswordLockTimeAndWriteCommand()
    {
        using (var device = new StandIn("lg207h"))
        using (var app = new Gui("LG207-H"))
        {
            app.Open(device);
            // Index 29 of combLockTime is sent as PASSTIME=30.
            app.Select(app.Form, "combLockTime", 29);
            app.Ui(() => app.Find<TabControl>("tabConn").SelectedIndex = 1); // System Set
            app.Click("btnChangeLockTime");
            Assert.True(device.Received("RX AT+PASSTIME=30\\r\\n"), device.Log());

            app.Click("btnChangePassword");
            app.ChangePassword("000000", "654321"); // refused: the dialog stays for another try
            Assert.True(device.Replied("RX AT+PASSLOGIN=000000\\r\\n"), device.Log());
            app.ChangePassword("123456", "654321");
            Assert.True(device.Received("RX AT+PASSWRITE=654321\\r\\n"), device.Log());
            // The new password is what the StandIn stores under @password.
            Assert.Equal("654321", device.State()["@password"]);

            app.Click("btnRestart"); // the panel's OnWriteCommand queues the command
            Assert.True(device.Received("RX AT+Z\\r\\n"), device.Log());
        }
    }
}
