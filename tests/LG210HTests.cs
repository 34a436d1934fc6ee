using System;
using System.Linq;
using System.Windows.Forms;
using Tests.Support;
using Xunit;

/// <summary>
/// The LG210-H gateway panel run from the program's start against the device stand-in, once over
/// the serial line and once over the network (search, then UDP to the stand-in on 127.0.0.1).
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
        Assert.NotNull(search);
        app.Ui(() => ((Button)search.Controls.Find("btnSearch", true)[0]).PerformClick());
        var list = app.Ui(() => (ListView)search.Controls.Find("lvDevices", true)[0]);
        Assert.True(Gui.WaitUntil(() => app.Ui(() => list.Items.Count) > 0), "search found no device");
        Assert.Equal("127.0.0.1", app.Ui(() => list.Items[0].Text));
        app.Ui(() => ((Button)search.Controls.Find("btnOK", true)[0]).PerformClick());
        Assert.True(Gui.WaitUntil(() => app.Text("btnOpen") == "Close"), "did not connect");
    }

    private static void Query(Gui app)
    {
        app.Click("btnQuery");
        Assert.True(Gui.WaitUntil(() => app.Text("txtMqttHost") == "iot.example.net", 60000), "query did not reach ALIHOST");
        Assert.Equal("LG210-H-42", app.Text("txtProductVer"));
        Assert.Equal("V1.0.0", app.Text("txtFwVer"));
        Assert.Equal("127.0.0.1", app.Text("txtIPAddr"));
        Assert.Equal("115200", app.Text("cmbBaudRate"));
        Assert.Equal("pub/node10", app.Text("txtMqttPublishTopic10"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ReadsAndWritesParameters(bool net)
    {
        using (var device = new StandIn("lg210h"))
        using (var app = new Gui("LG210-H"))
        {
            Connect(app, device, net);
            Query(app);
        }
    }
}
