/*
 * Drives the DR206-H panel of the main window through the Gui helper against a StandIn device, and
 * checks both what the panel shows and what the device logged or stored. Each test opens its own
 * StandIn process and its own main window in nested using blocks, so both are torn down even when
 * an assertion fails. Clicks that may open a modal window are queued rather than awaited, and the
 * test then finds that window by name. Device log checks spell CR and LF as the literal characters
 * \r and \n, because the log records them that way.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ContentCore.Communication;
using Localization;
using Tests.Support;
using static Tests.Support.Gui;
using Xunit;

/// <summary>
/// The DR206-H jobs, run from the program's start (MainForm) against the device stand-in.
/// </summary>
public class DR206HTests
{
    /// <summary>
    /// Clicks Query, then polls for up to 30 s until the given box reads "10" and the panel's
    /// static queryFlag is false. The box differs by branch: txtPPSpInterval for NODE and
    /// txtSPTimeout for LG210. The failure message carries the panel's trace.
    /// </summary>
    private static void Query(Gui app, string lastBox)
    {
        app.Click("btnQuery");
        // Both conditions must hold, so a box that already reads "10" does not end the wait while
        // queryFlag is still set.
        Assert.True(Gui.WaitUntil(() => app.Text(lastBox) == "10" && !DR206_H.DR206Panel.queryFlag, 30000), "query did not fill the panel" + app.Trace());
    }

    /// <summary>
    /// Reads in NODE mode, switches the protocol to LG210 and reads again, writes a gateway ID,
    /// checks that an empty ID is refused locally, then closes the port.
    /// </summary>
    [Fact]
    public void ReadBothBranchesWriteAndSwitches()
    {
        using (var device = new StandIn("dr206h"))
        using (var app = new Gui("DR206-H"))
        {
            app.Open(device);
            Query(app, "txtPPSpInterval"); // NODE branch, version 2
            Assert.Equal("0001", app.Text("txtDeviceID"));
            Assert.Equal("V1.0.0", app.Text("txtFwVer"));
            Assert.Equal("8680", app.Text("cmbPPRcbCH"));
            Assert.Equal("10", app.Text("cmbPPRate"));
            Assert.Equal("5", app.Text("combLockTime"));

            // Selecting index 0 makes the panel send AT+LORAPROT=LG210 at once, with no Set click.
            app.Select(app.Form, "cmbProtolSelect", 0);
            Assert.True(device.Received("RX AT+LORAPROT=LG210\\r\\n"), device.Log());
            // Replied, not Received: it also waits for the device's answer and then pauses 500 ms,
            // so the query that follows is not answered by this reply.
            app.Ui(() => app.Find<CheckBox>("chbE").Checked = false);
            Assert.True(device.Replied("RX AT+E=OFF\\r\\n"), device.Log());

            Query(app, "txtSPTimeout"); // LG210 branch
            Assert.Equal("00000001", app.Text("txtLoraGateWayID"));
            Assert.Equal("2", app.Text("cmbFec210"));
            Assert.Equal("8690", app.Text("txtChannel2Rate"));

            // A write ends with AT+SAVE?, after which the device's state file holds GWID=0000ABCD.
            app.SetText("txtLoraGateWayID", "0000ABCD");
            app.Click("btnSet");
            Assert.True(device.Received("RX AT+SAVE?"), device.Log() + app.Trace());
            Assert.Equal("0000ABCD", device.State()["GWID"]);
            Assert.True(app.TraceHas(Loc("SetSuc")));

            // The log is cleared so that the 1.5 s check below sees only traffic sent after the
            // empty-ID click.
            device.ClearLog();
            app.SetText("txtLoraGateWayID", "");
            app.Click("btnSet");
            Assert.True(app.TraceHas(Loc("GateWayID") + Loc("ControlNull")));
            // The empty ID is rejected before any command goes out, so nothing starting with "RX
            // AT+" may reach the device.
            Assert.False(device.Received("RX AT+", 1500), device.Log());

            // btnOpen toggles; while the port is open it closes it, the text returns to "Open" and
            // the shared CommandSender closes too.
            app.Click("btnOpen");
            Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Open"));
            Assert.False(CommandSender.Instance.IsOpen);
        }
    }

    /// <summary>
    /// Export and import need no device: they work on the panel's controls and the ini file only.
    /// </summary>
    [Fact]
    public void ExportImportKeepsFec()
    {
        // A GUID in the name means the file read back is the one this test wrote.
        var path = Path.Combine(Path.GetTempPath(), "dr206h-" + Guid.NewGuid().ToString("N") + ".ini");
        using (var app = new Gui("DR206-H"))
        {
            app.Select(app.Form, "cmbProtolSelect", 0);
            // Index 2 of cmbFec210 is what the export writes as FEC=3, and the import shows it as
            // "3".
            app.Select(app.Form, "cmbFec210", 2);
            // The two CAD groups set apart: the 220 group's choice is its own.
            app.Ui(() => { app.Find<RadioButton>("rdbtnCADClose").Checked = true; app.Find<RadioButton>("rdbtn220CADOpen").Checked = true; });
            // ExportParams ends in a MessageBoxForm that the test must close, so the call is
            // queued with BeginInvoke instead of the blocking Ui call.
            app.Form.BeginInvoke(new Action(() => app.Form.Panel.ExportParams(path)));
            var box = app.Dialog("MessageBoxForm");
            app.Ui(() => box.Close());
            Assert.Contains("FEC=3", File.ReadAllText(path));
            Assert.Contains("CAD220=ON", File.ReadAllText(path));
            // No [LG207_H] section may appear in the file.
            Assert.DoesNotContain("[LG207_H]", File.ReadAllText(path));

            // The combo is reset first, so the "3" checked after the import can only have come
            // from the file.
            app.Select(app.Form, "cmbFec210", 0);
            app.Ui(() => app.Form.Panel.ImportParams(path));
            Assert.Equal("3", app.Text("cmbFec210"));
        }
        File.Delete(path);
    }

    [Fact]
    public void SendCommandLockTimeAndPassword()
    {
        using (var device = new StandIn("dr206h"))
        using (var app = new Gui("DR206-H"))
        {
            app.Open(device);
            // The C# string holds real CR and LF characters, while the log check only looks for
            // the command's start.
            app.SetText("txtSend", "AT+VER?\r\n");
            app.Click("btnSend");
            Assert.True(device.Received("RX AT+VER?"), device.Log());

            app.Ui(() => app.Find<TabControl>("tabConn").SelectedIndex = 1); // buttons on a hidden tab do not click
            // Index 29 goes out as AT+PASSTIME=30, one more than the index.
            app.Select(app.Form, "combLockTime", 29);
            app.Click("btnChangeLockTime");
            Assert.True(device.Received("RX AT+PASSTIME=30\\r\\n"), device.Log());

            app.Click("btnChangePassword");
            app.ChangePassword("000000", "654321"); // refused: the dialog stays for another try
            // The refusal must be answered and taken before the second attempt, otherwise that
            // attempt could read this reply.
            Assert.True(device.Replied("RX AT+PASSLOGIN=000000\\r\\n"), device.Log());
            app.ChangePassword("123456", "654321");
            Assert.True(device.Received("RX AT+PASSWRITE=654321\\r\\n"), device.Log());
            // The device's @password entry shows that the write went through.
            Assert.Equal("654321", device.State()["@password"]);
        }
    }

    [Fact]
    public void RemoteSetReadScanWriteReboot()
    {
        using (var device = new StandIn("dr206h"))
        using (var app = new Gui("DR206-H"))
        {
            app.Open(device);
            // Opening frmRemoteSet switches the device to the NODE protocol.
            app.Click("btnRemoteSet");
            var form = app.Dialog("frmRemoteSet");
            Assert.True(device.Received("RX AT+LORAPROT=NODE\\r\\n"), device.Log());
            System.Threading.Thread.Sleep(1000); // the switch's own wait ends before the next command
            // With type 0 and node 0002, Read fills the form from that node. The 20 s wait ends
            // only when the address and scan word have both arrived.
            app.Select(form, "cmbSetType", 0);
            app.Set(form, "txtDevID", "0002");
            Press(form, "btnRead");
            Assert.True(Gui.WaitUntil(() => app.Get(form, "txtPPDesAddr") == "0001" && app.Get(form, "txtSCANWORD") == "DR206SCAN", 20000), device.Log());
            Assert.Equal("10", app.Get(form, "txtUARTFT"));

            // Type 1 with a 1 s timeout runs a scan. The grid must list two nodes, leaving out the
            // empty new-row line.
            app.Select(form, "cmbSetType", 1);
            app.Set(form, "txtTimeOutTime", "1");
            Press(form, "btnSearch");
            Assert.True(Gui.WaitUntil(() => app.Ui(() => ((DataGridView)form.Controls.Find("dgvSCANList", true)[0]).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)) == 2), device.Log());

            app.Select(form, "cmbSetType", 0);
            app.Set(form, "txtUARTFT", "25");
            Press(form, "btnSave");
            // Saving can take up to 20 s before its message box shows.
            var box = app.Dialog("MessageBoxForm", 20000);
            Assert.NotNull(box);
            app.Ui(() => box.Close());
            // The node's entry records both the new UARTFT value and exactly one restart.
            Assert.Contains("UARTFT:25", device.State()["@node.0002"]);
            Assert.Contains("@restarts:1", device.State()["@node.0002"]);

            // A mode switch while a scan runs is refused, and the form keeps the device's mode.
            app.Select(form, "cmbSetType", 1);
            Press(form, "btnSearch");
            // Checking rbLG210 is queued, because the refusal opens a modal box that would block a
            // synchronous call.
            form.BeginInvoke(new Action(() => ((RadioButton)form.Controls.Find("rbLG210", true)[0]).Checked = true));
            box = app.Dialog("MessageBoxForm");
            Assert.NotNull(box);
            app.Ui(() => box.Close());
            // After the box closes, the radio buttons must still show the device's P2P mode.
            Assert.True(app.Ui(() => ((RadioButton)form.Controls.Find("rbP2P", true)[0]).Checked && !((RadioButton)form.Controls.Find("rbLG210", true)[0]).Checked));
            app.Ui(() => form.Close());
        }
    }

    [Fact]
    public void LockedDevicePromptsAndContinues()
    {
        // The StandIn starts locked with password 123456, so the first query brings up the
        // password dialog before any reply arrives.
        using (var device = new StandIn("dr206h", "--lock", "123456"))
        using (var app = new Gui("DR206-H"))
        {
            app.Open(device);
            app.Click("btnQuery");
            app.AnswerPassword("123456");
            Assert.True(device.Received("RX AT+PASSLOGIN=123456\\r\\n"), device.Log());
            // Same wait as Query: after the login, the query runs to its end.
            Assert.True(Gui.WaitUntil(() => app.Text("txtPPSpInterval") == "10" && !DR206_H.DR206Panel.queryFlag, 30000), device.Log());
            Assert.True(app.Text("txtFwVer") == "V1.0.0", device.Log());
        }
    }

    [Fact]
    public void FirmwareUpgradeThroughFlasher()
    {
        // What the program's run script provides: the flasher stand-in where the form runs it
        // (the test host's base directory has no trailing slash) and the runtime file the form
        // checks for in the working directory.
        var dir = Path.Combine(Path.GetTempPath(), "dr206h-fw");
        // Runs the flasher's install script with the temp directory and the current working
        // directory as arguments, and waits for it to finish.
        Process.Start("sh", $"\"{Path.Combine(StandIn.Root, "stubs", "STMFlashLoader", "install.sh")}\" \"{dir}\" \"{Environment.CurrentDirectory}\"").WaitForExit();
        // Because the base directory has no trailing slash, the concatenation joins "LoraFwUp"
        // onto its last name: for a base of ".../bin" the file lands at
        // ".../binLoraFwUp/STMFlashLoader.exe". That directory is made here.
        var flasher = (AppDomain.CurrentDomain.BaseDirectory + "LoraFwUp\\STMFlashLoader.exe").Replace('\\', '/');
        Directory.CreateDirectory(Path.GetDirectoryName(flasher));
        File.Copy(Path.Combine(dir, "LoraFwUp", "STMFlashLoader.exe"), flasher, true);
        var bin = Path.GetTempFileName();
        // The image is 2048 zero bytes.
        File.WriteAllBytes(bin, new byte[2048]);
        using (var device = new StandIn("dr206h"))
        using (var app = new Gui("DR206-H"))
        {
            app.Open(device);
            app.Click("btnFirmwareupgrade");
            var form = app.Dialog("frmFwUp");
            try
            {
                app.Ui(() =>
                {
                    var port = (ComboBox)form.Controls.Find("cmb_Port", true)[0];
                    // The StandIn's port path is not in the form's list, so it is added; Items.Add
                    // returns its index, which is then selected.
                    port.SelectedIndex = port.Items.Add(device.PcPort);
                });
                app.Set(form, "txtBinPath", bin);
                Press(form, "btnStartFwUp");
                Assert.True(Gui.WaitUntil(() => app.Get(form, "richTxtLog").Contains("Your code is running...")), app.Get(form, "richTxtLog"));

                // A path that does not exist must be reported in the log rather than passed to the
                // flasher.
                app.Set(form, "txtBinPath", bin + ".missing");
                Press(form, "btnStartFwUp");
                Assert.True(Gui.WaitUntil(() => app.Get(form, "richTxtLog").Contains("file does not exist")), app.Get(form, "richTxtLog"));
            }
            finally
            {
                // Closing the form in finally lets the using blocks dispose even when an assertion
                // above fails.
                app.Ui(() => form.Close());
            }
            // Closing the upgrade form leaves the main port closed; reopening it and querying
            // shows the device still answers.
            Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Open"), "the bar does not show the closed port");
            app.Open(device);
            Query(app, "txtPPSpInterval");
        }
        File.Delete(bin);
    }
}
