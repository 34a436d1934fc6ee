/*
 * Drives three L101 product screens through the Gui helper against a StandIn device, each test
 * picking a device profile and a product name. Every product panel class keeps static queryFlag
 * and setFlag fields, so the helpers wait until all six are clear, whatever product is under test,
 * before the next step. Shared helpers cover a query, a set with an empty-field check and INI
 * round trip, typed commands with the echo switch and port close, and the password prompt. Each
 * asserts on both the GUI trace and the StandIn log or state, and tests differ mainly in field
 * names and expected values.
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
/// The L101 jobs (App.Bootstrap L101-L-P-H10, Demo L101-L-C-H10, L101_L_H20 L101-L-H20), run from the program's
/// start (MainForm) against the device stand-in.
/// </summary>
public class L101Tests
{
    /// <summary>
    /// Done when the named control's text equals expected.
    /// </summary>
    private static void Query(Gui app, StandIn device, string name, string expected) => Query(app, device, () => app.Text(name) == expected);

    /// <summary>Query, then wait until done holds and the run has ended.</summary>
    private static void Query(Gui app, StandIn device, Func<bool> done)
    {
        // The wait needs done() and every product's queryFlag clear, up to 40 s, so one helper
        // serves all three panels; a timeout reports both the trace and the device log.
        app.Click("btnQuery");
        Assert.True(Gui.WaitUntil(() => done() && !L101_L_H20.WH_L101_LPanel.queryFlag && !App.Bootstrap.L101_L_P_H10Panel.queryFlag && !Demo.L101_L_C_H10Panel.queryFlag, 40000),
            app.Trace() + "\n" + device.Log());
    }

    /// <summary>The run has ended (the flags are statics the next panel sees too).</summary>
    private static void WaitIdle() => Assert.True(Gui.WaitUntil(() => !L101_L_H20.WH_L101_LPanel.queryFlag && !L101_L_H20.WH_L101_LPanel.setFlag
        && !App.Bootstrap.L101_L_P_H10Panel.queryFlag && !App.Bootstrap.L101_L_P_H10Panel.setFlag && !Demo.L101_L_C_H10Panel.queryFlag && !Demo.L101_L_C_H10Panel.setFlag, 20000));

    /// <summary>
    /// Searches all nested controls on the UI thread and takes the first match; it is read as a
    /// CheckBox if it is one, otherwise cast to RadioButton, so any other control type fails the
    /// cast.
    /// </summary>
    private static bool Checked(Gui app, string name) => app.Ui(() => app.Form.Controls.Find(name, true).First() is CheckBox c ? c.Checked : ((RadioButton)app.Form.Controls.Find(name, true).First()).Checked);

    private static void Check(Gui app, string name, bool value) => app.Ui(() =>
    {
        var control = app.Form.Controls.Find(name, true).First();
        if (control is CheckBox c) c.Checked = value; else ((RadioButton)control).Checked = value;
    });

    /// <summary>Set (success logged), a required field left empty (warning, nothing sent), INI export and import.</summary>
    private static void SetEmptyExportImport(StandIn device, Gui app, string field, string value, string key, string warning, string iniKey = null)
    {
        // The set must reach AT+SAVE? within 40 s, log SetSuc and store the value under key in the
        // device state; WaitIdle then lets the set run end before the empty-field click.
        app.SetText(field, value);
        device.ClearLog();
        app.Click("btnSet");
        Assert.True(device.Received("RX AT+SAVE?", 40000), device.Log());
        Assert.True(app.TraceHas(Loc("SetSuc")), app.Trace());
        Assert.Equal(value, device.State()[key]);
        WaitIdle();

        // The warning is the resource named by warning followed by ControlNull, and no AT+ may
        // follow within 7 s.
        app.SetText(field, "");
        device.ClearLog();
        app.Click("btnSet");
        Assert.True(app.TraceHas(Loc(warning) + Loc("ControlNull")), app.Trace());
        // Longer than one tick of the panel's send timer (6 s), which would send saves left queued.
        Assert.False(device.Received("AT+", 7000), device.Log());

        // The INI goes into the device's directory; iniKey is passed only where the file's key
        // differs from the device's, as with ITM written as ITMNode2.
        var ini = Path.Combine(device.Dir, "l101.ini");
        app.SetText(field, value);
        app.Form.BeginInvoke(new Action(() => app.Form.Panel.ExportParams(ini)));
        var box = app.Dialog("MessageBoxForm");
        Assert.NotNull(box);
        app.Ui(() => box.Close());
        Assert.Contains((iniKey ?? key) + "=" + value, File.ReadAllText(ini));
        // Overwriting the field with FFFF before the import makes the final equality prove the
        // value came from the file.
        app.SetText(field, "FFFF");
        app.Ui(() => app.Form.Panel.ImportParams(ini));
        Assert.Equal(value, app.Text(field));
    }

    /// <summary>Sends a typed command and waits for its reply, so it is not taken for the next query's.</summary>
    private static void Send(Gui app, string command)
    {
        // The trace is cleared and the wait confirms it is empty, so the reply check below sees
        // only this command's lines; it ends when any line without "[TX]" appears.
        app.Click("btnClearTrace");
        Assert.True(Gui.WaitUntil(() => app.Ui(() => app.Form.TraceLines.Count) == 0));
        app.SetText("txtSend", command + "\r\n");
        app.Click("btnSend");
        Assert.True(Gui.WaitUntil(() => app.Ui(() => app.Form.TraceLines.Cast<object>().Any(l => !l.ToString().Contains("[TX]")))), app.Trace());
    }

    /// <summary>A typed command, the echo switch, then closing the port.</summary>
    private static void SendEchoClose(StandIn device, Gui app, string echoBox, string reply)
    {
        // The reply text, such as "+VER:V1.2.0", must appear in the trace; unchecking echoBox
        // sends AT+E=OFF and the wait holds until the device state E is OFF, then the port is
        // closed.
        app.SetText("txtSend", "AT+VER?\r\n");
        app.Click("btnSend");
        Assert.True(app.TraceHas(reply), app.Trace());
        Check(app, echoBox, false);
        Assert.True(device.Received("RX AT+E=OFF\\r\\n"), device.Log());
        Assert.True(Gui.WaitUntil(() => device.State()["E"] == "OFF"));
        app.Click("btnOpen");
        Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Open"));
        Assert.False(CommandSender.Instance.IsOpen);
    }

    /// <summary>A locked device: the query asks for the password, sends it and goes on.</summary>
    private static void Password(string profile, string product, string name, string expected)
    {
        // The device is locked with 654321; the L101 panels send the password as AT+INPUTPSW, and
        // WaitIdle keeps the query from running into the next test.
        using (var device = new StandIn(profile, "--lock", "654321"))
        using (var app = new Gui(product))
        {
            app.Open(device);
            app.Click("btnQuery");
            app.AnswerPassword("654321");
            Assert.True(device.Received("RX AT+INPUTPSW=654321"), device.Log());
            Assert.True(Gui.WaitUntil(() => app.Text(name) == expected, 40000), device.Log());
            WaitIdle();
        }
    }

    [Fact]
    public void NodeP_ReadWriteExportImportSendEcho()
    {
        using (var device = new StandIn("l101p"))
        using (var app = new Gui("L101-L-P-H10"))
        {
            app.Open(device);
            // A baud rate of 57600 marks the query done; the set below also leaves TXCH at 80,
            // matching the send channel read as "80(478M)".
            Query(app, device, "cmbBaudRate", "57600");
            Assert.Equal("00A1", app.Text("txtDeviceID"));
            Assert.Equal("72(470M)", app.Text("cmbRcvChannel"));
            Assert.Equal("80(478M)", app.Text("cmbSendChannel"));
            Assert.True(Checked(app, "rdbtnWu") && Checked(app, "rdbUpDownOpen") && Checked(app, "rdbtnFecOpen"));
            SetEmptyExportImport(device, app, "txtTaAddress", "0006", "ADDR", "TaAddress");
            Assert.Equal("80", device.State()["TXCH"]);
            SendEchoClose(device, app, "chbE", "+VER:V1.2.0");
        }
    }

    [Fact]
    public void NodeP_Password() => Password("l101p", "L101-L-P-H10", "txtDeviceID", "00A1");

    [Fact]
    public void CollectorC_BothProtocolsWriteExportImportSendEcho()
    {
        using (var device = new StandIn("l101c"))
        using (var app = new Gui("L101-L-C-H10"))
        {
            app.Open(device);
            Query(app, device, "cmbBaudRate", "38400");
            Assert.True(Checked(app, "rdbtnProLg210") && Checked(app, "rdBtnZw") && Checked(app, "rdbtn210WakeupDataOpen"));
            Assert.Equal("0000CAFE", app.Text("txtLoraGateWayID"));
            Assert.Equal("12", app.Text("cmbchannel1"));
            Assert.Equal("A1B2", app.Text("txt210WakeUpData"));
            SetEmptyExportImport(device, app, "txtLoraGateWayID", "0000BEEF", "GWID", "GateWayID");

            // LG220: the same read fills the LG220 group, its FEC/CAD included, and a write sends its wake time.
            Send(app, "AT+LORAGW=LG220");
            // The typed LORAGW command switches the device to LG220, and the next query is done
            // once rdbtnProLg220 is checked; the set then sends the wake time 1500 and AID 0202
            // read back here.
            Query(app, device, () => Checked(app, "rdbtnProLg220"));
            Assert.True(Checked(app, "rdbtn220FecOpen"), "FEC");
            Assert.True(Checked(app, "rdbtn220CADOpen"), "CAD");
            Assert.Equal("40(438M)", app.Text("cmbChannel220"));
            Assert.Equal("1500", app.Text("cmb220WakeUp"));
            device.ClearLog();
            app.Click("btnSet");
            Assert.True(device.Received("RX AT+SAVE?", 40000), device.Log());
            Assert.True(device.Received("RX AT+WTM=1500"), device.Log());
            Assert.True(device.Received("RX AT+AID=0202"), device.Log());
            WaitIdle();
            SendEchoClose(device, app, "chbE", "+VER:V1.3.0");
        }
    }

    [Fact]
    public void CollectorC_Password() => Password("l101c", "L101-L-C-H10", "txtDeviceID", "00B2");

    [Fact]
    public void H20_NodeV2WriteExportImportSendEcho()
    {
        using (var device = new StandIn("l101h20"))
        using (var app = new Gui("L101-L-H20"))
        {
            app.Open(device);
            Query(app, device, "cmbPPBaudRate", "19200");
            Assert.True(Checked(app, "rdbtnVer2") && Checked(app, "rdbtnPPMaster") && Checked(app, "rdbtnPPLR") && Checked(app, "rdbtnSendOkOpen"));
            Assert.Equal("NODE", app.Text("cmbProtolSelect"));
            Assert.Equal("2", app.Text("cmbPPForCoError"));
            Assert.Equal("128", app.Text("cmbLoRaPack"));
            Assert.Equal("2", app.Text("cmbResendNum"));
            Assert.Equal("ABCDEF", app.Text("txtLowData"));
            Assert.Equal("25", app.Text("txtPPSpInterval"));
            // FreeTime is stored by the device as ITM but exported as ITMNode2, so the INI key is
            // passed separately.
            SetEmptyExportImport(device, app, "txtPPFreeTime", "80", "ITM", "FreeTime", "ITMNode2");
            Assert.Equal("LR", device.State()["PMODE"]);
            Assert.Equal("1", device.State()["TMODE"]);
            SendEchoClose(device, app, "chbPPEcho", "+VER:V2.1.0");
        }
    }

    [Fact]
    public void H20_LG210LG220NodeV1Read()
    {
        using (var device = new StandIn("l101h20"))
        using (var app = new Gui("L101-L-H20"))
        {
            app.Open(device);
            // Each protocol switch is a typed command awaited until its reply, then a query done
            // on a field only that protocol fills: txtChannel2Rate for LG210, txt220SpWaitTime for
            // LG220.
            Send(app, "AT+LORAPROT=LG210");
            Query(app, device, "txtChannel2Rate", "45");
            Assert.Equal("LG210", app.Text("cmbProtolSelect"));
            Assert.Equal("0000D00D", app.Text("txtLoraGateWayID"));
            Assert.Equal("6", app.Text("cmbChannl1Rate"));
            Assert.True(Checked(app, "rdBtnTc") && Checked(app, "rdbtnCADClose") && Checked(app, "rdbtn210WakeupDataOpen"));
            Assert.Equal("19200", app.Text("cmbBaudRate"));

            Send(app, "AT+LORAPROT=LG220");
            Query(app, device, "txt220SpWaitTime", "40");
            Assert.Equal("0303", app.Text("txtAppId"));
            Assert.Equal("30(428M)", app.Text("cmbChannel220"));
            Assert.Equal("2500", app.Text("cmb220WakeUp"));

            // NODE with PROTSEL=0 selects version 1; after its query no RESEND? may arrive within
            // 500 ms.
            Send(app, "AT+LORAPROT=NODE");
            Send(app, "AT+PROTSEL=0");
            Query(app, device, "txtLRIdleTime", "35");
            Assert.True(Checked(app, "rdbtnVer1") && Checked(app, "rdbtnLR") && Checked(app, "rdbLBTOpen"));
            Assert.Equal("30(428M)", app.Text("cmbRcvChannel"));
            Assert.Equal("0009", app.Text("txtTaAddress"));
            Assert.False(device.Received("RX AT+RESEND?", 500), device.Log()); // version 1 drops the version 2 queries
        }
    }

    [Fact]
    public void H20_Password() => Password("l101h20", "L101-L-H20", "txtDeviceID", "00D4");

    [Fact]
    public void H20_SignalTestShowsRssiSnrAndLevel()
    {
        using (var device = new StandIn("l101h20"))
        using (var app = new Gui("L101-L-H20"))
        {
            app.Open(device);
            Query(app, device, "cmbPPBaudRate", "19200");
            // Checking chbEnvTest and rdbtnRssi before Set turns the set into a signal test that
            // sends AT+LORACSQ=1.
            Check(app, "chbEnvTest", true);
            Check(app, "rdbtnRssi", true);
            device.ClearLog();
            app.Click("btnSet");
            Assert.True(device.Received("RX AT+LORACSQ=1"), device.Log());
            // The device then reports the link; the rate read back is 5 (excellent from -119 dBm).
            Assert.True(Gui.WaitUntil(() => app.Text("txtRssi") != "" && app.Text("txtSNR") != "", 20000), device.Log());
            Assert.Equal("-80", app.Text("txtRssi"));
            Assert.Equal("12", app.Text("txtSNR"));
            // The level label shows the localized INFO_SignalExcellen string, and WaitIdle lets
            // the run end before the app is disposed.
            Assert.Equal(Loc("INFO_SignalExcellen"), app.Text("lblRSSIInten"));
            WaitIdle();
        }
    }
}
