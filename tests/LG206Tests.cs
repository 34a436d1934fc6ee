/*
 * Drives the three LG206 panels through the running program against a StandIn device. The tests
 * cover the reads each panel fills in, a set followed by a refused empty set, INI export and
 * import, typed commands, the echo and channel warnings, and the password prompt. Most tests open
 * the port, read with Query (click, wait for the UART query, then Idle), and end by closing the
 * port or disposing the panel. Idle reads the panel's static queryFlag and setFlag and its private
 * tmrSendTimer by reflection, so those fields must keep their names and kinds.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ContentCore.Communication;
using ContentCore.Util;
using Localization;
using Tests.Support;
using static Tests.Support.Gui;
using Xunit;

/// <summary>
/// The LG206 jobs (Placeholder LG206-L-C-H10, LG206V2 LG206-L-P-H10, LG206_L_H20 LG206-L-H20), run from the program's
/// start (MainForm) against the device stand-in.
/// </summary>
public class LG206Tests
{
    /// <summary>
    /// Waits until the panel's run has ended: its static queryFlag/setFlag are down and its last
    /// tick has turned the send timer back on (Placeholder and LG206V2 do that from the reply handler).
    /// </summary>
    private static void Idle(Gui app, StandIn device)
    {
        var panel = app.Form.Panel;
        var type = panel.GetType();
        // The timer is a private instance field, hence NonPublic | Instance. The flags are looked
        // up with the default binding and read with a null target, so they must stay public
        // statics.
        var timer = (Timer)type.GetField("tmrSendTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
        // All three conditions must hold at once within 30 s. Timer.Enabled is read on the UI
        // thread through app.Ui, and the device log becomes the failure message.
        Assert.True(Gui.WaitUntil(() => !(bool)type.GetField("queryFlag").GetValue(null) && !(bool)type.GetField("setFlag").GetValue(null)
            && app.Ui(() => timer.Enabled), 30000), device.Log());
    }

    private static void Query(Gui app, StandIn device)
    {
        // Clearing first means the UART query found below belongs to this click and not to an
        // earlier read.
        device.ClearLog();
        app.Click("btnQuery");
        // The UART query must arrive within 30 s. Fields are compared only after Idle, because the
        // panel fills them as replies come in.
        Assert.True(device.Received("RX AT+UART?", 30000), device.Log());
        Idle(app, device);
    }

    private static bool Checked(Gui app, string name) => app.Ui(() => app.Find<CheckBox>(name).Checked);

    /// <summary>Set, then a required field left empty (warning, nothing sent), then INI export and import.</summary>
    private static void SetEmptyExportImport(StandIn device, Gui app, string field, string value, string key, string iniLine, string end)
    {
        app.SetText(field, value);
        app.Click("btnSet");
        // The set must send the key and value exactly as typed, e.g. AT+GWID=0000FFFF on the
        // collector.
        Assert.True(device.Received("RX AT+" + key + "=" + value), device.Log());
        Assert.True(app.TraceHas(Loc("SetSuc"), 30000), device.Log());
        Idle(app, device);
        // device.State() holds what the device stored, so this checks that the write took effect,
        // not just that it was sent.
        Assert.Equal(value, device.State()[key]);
        // The last command of the set run differs per panel: AT+SAVE? for the collector, AT+Z? for
        // the node and H20 panels.
        Assert.True(device.Received("RX AT+" + end + "?"), device.Log());

        app.SetText(field, "");
        // The log is cleared after the field is emptied, so any AT+ seen below can only come from
        // the refused set.
        device.ClearLog();
        app.Click("btnSet");
        // The empty-field warning is matched through Loc, as is the success text above.
        Assert.True(app.TraceHas(Loc("ControlNull")));
        // Longer than one tick of the panel's send timer (6 s), which would send saves left queued.
        Assert.False(device.Received("AT+", 7000), device.Log());

        var ini = Path.Combine(device.Dir, "lg206.ini");
        // The value is typed back first because the export writes what the controls hold.
        app.SetText(field, value);
        // ExportParams ends in a modal MessageBoxForm, so it is queued with BeginInvoke. A
        // blocking Ui call would not return while the box is open, and the test closes the box
        // from here.
        app.Form.BeginInvoke(new Action(() => app.Form.Panel.ExportParams(ini)));
        var box = app.Dialog("MessageBoxForm");
        Assert.NotNull(box);
        app.Ui(() => box.Close());
        Assert.Contains(iniLine, File.ReadAllText(ini));
        // FFFF is overwritten by the import; reading the value again proves that ImportParams put
        // the file's value back into the control.
        app.SetText(field, "FFFF");
        app.Ui(() => app.Form.Panel.ImportParams(ini));
        Assert.Equal(value, app.Text(field));
    }

    private static void ClosePort(Gui app)
    {
        // btnOpen toggles the port. Once it closes, its caption returns to Open and the shared
        // CommandSender must report the port closed.
        app.Click("btnOpen");
        Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Open"));
        Assert.False(CommandSender.Instance.IsOpen);
    }

    [Fact]
    public void CollectorReadWriteExportImport()
    {
        using (var device = new StandIn("lg206c"))
        using (var app = new Gui("LG206-L-C-H10"))
        {
            app.Open(device);
            Query(app, device);
            Assert.Equal("00A1", app.Text("txtDeviceID"));
            Assert.Equal("V1.0.0", app.Text("txtFwVer"));
            Assert.Equal("12(410M)", app.Text("cmbchannel1"));
            Assert.Equal("9600", app.Text("cmbBaudRate"));
            Assert.True(app.Ui(() => app.Find<RadioButton>("rdBtnZw").Checked));
            // On the collector the set writes GWID and closes with SAVE?.
            SetEmptyExportImport(device, app, "txtLoraGateWayID", "0000FFFF", "GWID", "GWID=0000FFFF", "SAVE");
            // CH1 still holds 12, the channel read earlier as 12(410M).
            Assert.Equal("12", device.State()["CH1"]);
            ClosePort(app);
        }
    }

    [Fact]
    public void NodeReadWriteExportImport()
    {
        using (var device = new StandIn("lg206p"))
        using (var app = new Gui("LG206-L-P-H10"))
        {
            app.Open(device);
            Query(app, device);
            Assert.Equal("00B2", app.Text("txtDeviceID"));
            Assert.Equal("72(470M)", app.Text("cmbchannel1"));
            Assert.Equal("485", app.Text("cmbFlow"));
            Assert.Equal("19200", app.Text("cmbBaudRate"));
            Assert.True(app.Ui(() => app.Find<RadioButton>("rdbMS").Checked && app.Find<RadioButton>("rdbtnMaster").Checked));
            SetEmptyExportImport(device, app, "txtTaAddress", "0009", "ADDR", "ADDR=0009", "Z");
            ClosePort(app);
        }
    }

    [Fact]
    public void H20ProtocolsReadWriteExportImport()
    {
        using (var device = new StandIn("lg206h20"))
        using (var app = new Gui("LG206-L-H20"))
        {
            app.Open(device);
            Query(app, device);
            // The first read shows the LG210 branch with its gateway ID, channel rate and baud
            // rate.
            app.Expect("cmbProtolSelect", "LG210");
            app.Expect("txtLoraGateWayID", "0000BEEF");
            app.Expect("txtChannel1Rate", "20");
            app.Expect("cmbBaudRate", "57600");

            // The protocol switch writes LORAPROT at once; the next read takes that branch.
            app.Ui(() => app.Find<ComboBox>("cmbProtolSelect").SelectedIndex = 1);
            Assert.True(device.Replied("RX AT+LORAPROT=LG220"), device.Log());
            // Each switch is followed by a fresh Query, which fills that branch's own fields, e.g.
            // txtAppId for LG220.
            Query(app, device);
            app.Expect("txtAppId", "0101");
            app.Expect("cmbChannel220", "30(428M)");

            app.Ui(() => app.Find<ComboBox>("cmbProtolSelect").SelectedIndex = 2);
            Assert.True(device.Replied("RX AT+LORAPROT=NODE"), device.Log());
            Query(app, device);
            app.Expect("cmbRcvChannel", "30(428M)");
            app.Expect("cmbPtoPRate", "8");
            app.Expect("txtWakeupInterval", "3000");
            SetEmptyExportImport(device, app, "txtTaAddress", "0009", "ADDR", "ADDR=0009", "Z");
            // After the node branch's set, the device's WMODE must read FP.
            Assert.Equal("FP", device.State()["WMODE"]);
            ClosePort(app);
        }
    }

    [Theory]
    [InlineData("lg206c", "LG206-L-C-H10", "cmbchannel1", "chbdontModify", "LG206")]
    [InlineData("lg206p", "LG206-L-P-H10", "cmbchannel1", "chbdontModify", "LG206")]
    [InlineData("lg206h20", "LG206-L-H20", "cmbRcvChannel", "checkBox1", "LG206LH20")]
    public void TypedCommandEchoChannelWarning(string profile, string product, string channel, string dontModify, string section)
    {
        // dontModify is kept per product in the INI section named by section. It is reset to False
        // before and after the test, so the channel warning shows in this run and the next.
        OperateIniFile.WriteIniPara(section, "dontModify", "False");
        using (var device = new StandIn(profile))
        using (var app = new Gui(product))
        {
            app.Open(device);
            app.SetText("txtSend", "AT+VER?\r\n");
            app.Click("btnSend");
            Assert.True(app.TraceHas("+VER:V"), device.Log());

            // The echo box is flipped from whatever state it is in, so the expected command is the
            // opposite: a checked box sends AT+E=OFF, an unchecked one AT+E=ON.
            bool echo = Checked(app, "chbE");
            app.Ui(() => app.Find<CheckBox>("chbE").Checked = !echo);
            Assert.True(device.Received("RX AT+E=" + (echo ? "OFF" : "ON")), device.Log());

            // A channel change raises a modal MessageBoxEx warning, hence BeginInvoke.
            app.Form.BeginInvoke(new Action(() => app.Find<ComboBox>(channel).SelectedIndex = 5));
            var box = app.Dialog("MessageBoxEx");
            Assert.NotNull(box);
            app.Ui(() => box.Close());

            // Ticking the box writes True to the INI file. With it set, the next channel change
            // must show no box within 1.5 s.
            app.Ui(() => app.Find<CheckBox>(dontModify).Checked = true);
            Assert.Equal("True", OperateIniFile.ReadInIPara(section, "dontModify"));
            app.Form.BeginInvoke(new Action(() => app.Find<ComboBox>(channel).SelectedIndex = 6));
            Assert.Null(app.Dialog("MessageBoxEx", 1500));

            // Disposing the panel lets the device's port go (LG206_L_H20 never made its components).
            app.Ui(() => app.Form.Panel.Dispose());
            Assert.False(CommandSender.Instance.IsOpen);
        }
        OperateIniFile.WriteIniPara(section, "dontModify", "False");
    }

    [Theory]
    [InlineData("lg206c", "LG206-L-C-H10", "00A1")]
    [InlineData("lg206p", "LG206-L-P-H10", "00B2")]
    [InlineData("lg206h20", "LG206-L-H20", "00C3")]
    public void PasswordPromptThenRead(string profile, string product, string id)
    {
        // The StandIn starts locked with password 123456. The query therefore prompts first, sends
        // the answer as AT+PASSLOGIN, and then goes on to AT+UART?.
        using (var device = new StandIn(profile, "--lock", "123456"))
        using (var app = new Gui(product))
        {
            app.Open(device);
            app.Click("btnQuery");
            app.AnswerPassword("123456");
            Assert.True(device.Received("RX AT+PASSLOGIN=123456"), device.Log());
            Assert.True(device.Received("RX AT+UART?", 30000), device.Log());
            Idle(app, device);
            // Each profile reports its own ID: 00A1 for lg206c, 00B2 for lg206p, 00C3 for
            // lg206h20.
            Assert.Equal(id, app.Text("txtDeviceID"));
        }
    }
}
