using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Localization;
using Tests.Support;
using static Tests.Support.Gui;
using Xunit;

/// <summary>
/// The LG210-H device forms (firmware, certificates, log, calculator), opened from the program's
/// job bar with the panel connected over the network to the device stand-in.
/// </summary>
public class LG210HFormsTests
{
    /// <summary>Connects over the network (search, pick the stand-in) and opens a device form.</summary>
    private static void Connect(Gui app)
    {
        // With "Socket" chosen, Open shows the network search form instead of opening a serial
        // port.
        app.Ui(() => app.Find<ComboBox>("cmbComm").SelectedItem = "Socket");
        app.Click("btnOpen");
        var search = app.Dialog("NetConnectForm");
        Assert.NotNull(search);
        Press(search, "btnSearch");
        // The search runs in the background, so the list is polled until it has an entry.
        Assert.True(Gui.WaitUntil(() => app.Ui(() => ((ListView)search.Controls.Find("lvDevices", true)[0]).Items.Count) > 0), "search found no device");
        Press(search, "btnOK");
        Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Close"), "did not connect");
    }

    /// <summary>Opens the job's form (owned by this program's window), runs body, and closes it.</summary>
    private static void WithForm(Gui app, string job, string name, Action<Form> body)
    {
        app.Click(job);
        Form form = null;
        // Matching on Owner keeps a same-named form owned by another window from being taken.
        Assert.True(Gui.WaitUntil(() => (form = app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == name && f.Owner == app.Form))) != null), name + " did not open");
        try
        {
            app.Set(form, "cmbLocalIPAddr", "127.0.0.1");
            body(form);
        }
        finally
        {
            // The form is closed even if body throws, so a later test cannot pick it up.
            app.Ui(() => form.Close());
        }
    }

    private static string TempFile(string name, int size)
    {
        var path = Path.Combine(Path.GetTempPath(), "gx-" + Guid.NewGuid().ToString("N").Substring(0, 8), name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Varying bytes make a shifted or cut copy fail the comparison. For example, i = 37 gives
        // 259, stored as (byte) 3.
        File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * 7 + i / 251)).ToArray());
        return path;
    }

    [Fact]
    public void FirmwareUpgradeSendsTheFileOverTheNetwork()
    {
        using (var device = new StandIn("lg210h"))
        using (var app = new Gui("LG210-H"))
        {
            Connect(app);
            WithForm(app, "btnFirmwareupgrade", "FwUpForm", form =>
            {
                var fw = TempFile("fw.bin", 1300);
                app.Set(form, "txtFw", fw);
                Press(form, "btnFwUp");
                Assert.True(Gui.WaitUntil(() => app.Get(form, "lblFwDescript") == Loc("lang_msg_UpSuccess"), 30000), app.Get(form, "lblFwDescript") + device.Log());
                // the form sends the file after its 5-byte header
                var stored = Path.Combine(device.FilesDir, "fw.bin");
                Assert.True(Gui.WaitUntil(() => File.Exists(stored)), device.Log());
                // The stored file must equal the source without its first 5 bytes.
                Assert.Equal(File.ReadAllBytes(fw).Skip(5).ToArray(), File.ReadAllBytes(stored));
            });
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(3)]
    public void CertificateUploadSendsTheFilesOfTheSslMode(int sslMode)
    {
        using (var device = new StandIn("lg210h"))
        using (var app = new Gui("LG210-H"))
        {
            Connect(app);
            // The static settings are set before the form opens.
            LG210_H.LG210PanelNew.NetMode = 1;
            LG210_H.LG210PanelNew.SSLMQTT = sslMode;
            WithForm(app, "btnCertificateupload", "frmCerUp", form =>
            {
                string[] names = { "ca.crt", "client.crt", "client.key" }, files = names.Select(n => TempFile(n, 700)).ToArray();
                app.Set(form, "txtCert", files[0]);
                app.Set(form, "txtClient", files[1]);
                app.Set(form, "txtKey", files[2]);
                Press(form, "btnCertUp");
                // SSL mode 3 sends all three files; mode 1 sends only the CA certificate.
                int count = sslMode == 3 ? 3 : 1;
                Assert.True(app.TraceHas("证书文件全部下发完成", 60000), device.Log());
                // The wait is for the last expected file before checking that the rest are absent.
                Assert.True(Gui.WaitUntil(() => File.Exists(Path.Combine(device.FilesDir, "cert", names[count - 1]))), device.Log());
                for (int i = 0; i < 3; i++)
                {
                    var stored = Path.Combine(device.FilesDir, "cert", names[i]);
                    Assert.Equal(i < count, File.Exists(stored));
                    if (i < count) Assert.Equal(File.ReadAllBytes(files[i]), File.ReadAllBytes(stored));
                }
            });
        }
    }

    [Fact]
    public void LogDownloadWritesTheDeviceLogToTheChosenFile()
    {
        using (var device = new StandIn("lg210h"))
        using (var app = new Gui("LG210-H"))
        {
            Connect(app);
            WithForm(app, "btnLogdownload", "frmLogDownLoad", form =>
            {
                // A zero-byte temp file is used only to get a fresh directory for the log.
                var target = Path.Combine(Path.GetDirectoryName(TempFile("x", 0)), "log.txt");
                app.Set(form, "txtLog", target);
                Press(form, "btnLogExport");
                Assert.True(Gui.WaitUntil(() => app.Get(form, "lblLogDescript") == Loc("lang_msg_Log_Export_End") + "100%", 30000), app.Get(form, "lblLogDescript") + device.Log());
                Assert.Equal(File.ReadAllBytes(Path.Combine(device.FilesDir, "device.log")), File.ReadAllBytes(target));
            });
        }
    }

    [Fact]
    public void RefusedFileCommandsGiveTheFormsError()
    {
        using (var device = new StandIn("lg210h", "--file-err TFTP --file-err TFTP-LOG"))
        using (var app = new Gui("LG210-H"))
        {
            Connect(app);
            WithForm(app, "btnFirmwareupgrade", "FwUpForm", form =>
            {
                app.Set(form, "txtFw", TempFile("fw.bin", 1300));
                Press(form, "btnFwUp");
                Assert.True(Gui.WaitUntil(() => app.Get(form, "lblFwDescript") == Loc("lang_msg_UpFail")), app.Get(form, "lblFwDescript"));
                // After a refusal the upgrade button is enabled again for another try.
                Assert.True(app.Ui(() => form.Controls.Find("btnFwUp", true)[0].Enabled));
            });
            WithForm(app, "btnLogdownload", "frmLogDownLoad", form =>
            {
                app.Set(form, "txtLog", Path.Combine(Path.GetDirectoryName(TempFile("x", 0)), "log.txt"));
                Press(form, "btnLogExport");
                Assert.True(Gui.WaitUntil(() => app.Get(form, "lblLogDescript") == Loc("lang_msg_Log_Export_Fail")), app.Get(form, "lblLogDescript"));
            });
        }
    }

    [Fact]
    public void CalculatorFillsThePanelsReportAndOfflineFields()
    {
        using (var app = new Gui("LG210-H"))
        {
            app.Click("btnCalculator");
            var form = app.Dialog("frmAuxiliary");
            Assert.NotNull(form);
            app.Ui(() => ((RadioButton)form.Controls.Find("rdBtnZw", true)[0]).Checked = true);
            app.Ui(() => ((RadioButton)form.Controls.Find("rdbtnInitiativeReport", true)[0]).Checked = true);
            app.Set(form, "txtDataLen", "20");
            app.Set(form, "txtNodeNum", "50");
            Press(form, "btnCal");
            // An empty box or "60" does not end the wait, so a value left before the calculation
            // cannot pass as the result.
            Assert.True(Gui.WaitUntil(() => app.Get(form, "txtReport") is var t && t != "" && t != "60"), "no report cycle computed");
            string report = app.Get(form, "txtReport"), offline = app.Get(form, "txtOfflineCheck");
            // The offline check is three report cycles: a report of 40 gives 120.
            Assert.Equal((int.Parse(report) * 3).ToString(), offline);
            Press(form, "btnFill");
            // Fill copies both results into the main panel.
            Assert.True(Gui.WaitUntil(() => app.Text("txtReport") == report), app.Text("txtReport"));
            Assert.Equal(offline, app.Text("txtOfflineCheck"));
        }
    }
}
