/*
 * Exercises the serial and network communication layers against devices the tests play themselves.
 * PtyDevice links a pseudo-terminal pair with socat, answers each burst of bytes from the PC side
 * through a replaceable Answer function and records everything sent, which Seen returns and
 * clears. One PtyDevice is shared by all serial tests through the class fixture, so each test's
 * constructor resets Answer and drains leftover input. The network tests bind loopback UDP sockets
 * as the device: they answer a discovery search, drop every other command copy to force retries,
 * and play both ends of TFTP-style read and write transfers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ContentCore.Communication;
using ContentCore.Log;
using ContentCore.Network;
using ContentCore.Util;
using Newtonsoft.Json.Linq;
using Xunit;

// A pty pair made by socat; the test plays the device on one end, CommandSender opens the other.
// Mono opens a pty as a serial port only with stubs/pty/libptyshim.so preloaded (LD_PRELOAD).
public sealed class PtyDevice : IDisposable
{
    readonly Process socat;
    readonly SerialPort dev;
    /// <summary>
    /// Everything the device end has read since the last Seen call; locked because DeviceLoop
    /// appends on its own thread while tests read and clear it.
    /// </summary>
    readonly StringBuilder seen = new StringBuilder();
    public readonly CommandSender Sender;
    /// <summary>
    /// Called on the device thread with each burst read; a null result means the device stays
    /// silent. The default never answers.
    /// </summary>
    public Func<string, string> Answer = s => null;

    public PtyDevice()
    {
        // A fresh directory per fixture keeps the two link names from colliding with another run.
        string dir = Path.Combine(Path.GetTempPath(), "coreb-pty-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string pc = Path.Combine(dir, "ttyPC"), device = Path.Combine(dir, "ttyDev");
        socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={pc} pty,raw,echo=0,link={device}") { UseShellExecute = false });
        // socat creates the links after it starts, so this polls up to 50 × 100 ms = 5 s for both;
        // if they never appear, the opens below fail.
        for (int i = 0; i < 50 && !(File.Exists(pc) && File.Exists(device)); i++) Thread.Sleep(100);

        dev = new SerialPort(device, 115200);
        dev.Open();
        new Thread(DeviceLoop) { IsBackground = true }.Start();

        Sender = new CommandSender(pc, 115200, Parity.None, 8, StopBits.One, new SimpleLogger());
        // Code that reaches the sender through the static CommandSender.Instance then uses this
        // pty too.
        CommandSender.Instance = Sender;
        Sender.Open();
        Assert.True(Sender.IsOpen, "open failed: is LD_PRELOAD=stubs/pty/libptyshim.so set?");
    }

    void DeviceLoop()
    {
        try
        {
            while (dev.IsOpen)
            {
                // Polls every 10 ms while nothing has arrived.
                if (dev.BytesToRead == 0) { Thread.Sleep(10); continue; }
                // Waits 30 ms after the first byte so the rest of a command usually lands in the
                // same read; Answer compares whole strings such as "AT+VER?\r\n", so a command
                // split over two reads would go unanswered.
                Thread.Sleep(30);
                var buf = new byte[dev.BytesToRead];
                dev.Read(buf, 0, buf.Length);
                string text = Encoding.UTF8.GetString(buf);
                lock (seen) seen.Append(text);
                string reply = Answer(text);
                if (reply != null) dev.Write(reply);
            }
        }
        catch (Exception) { }
    }

    public string Seen(string expected)
    {
        // Waits up to 50 × 50 ms = 2.5 s until at least as many characters as expected have
        // arrived. Only the length is compared, so the caller's assertion checks the text; with ""
        // it returns at once and simply drains.
        for (int i = 0; i < 50; i++)
        {
            lock (seen) if (seen.ToString().Length >= expected.Length) break;
            Thread.Sleep(50);
        }
        // Clearing means the next call sees only bytes sent after this one.
        lock (seen) { string s = seen.ToString(); seen.Clear(); return s; }
    }

    public void Dispose()
    {
        // Closing the device port ends DeviceLoop: its while test fails, or a read throws and the
        // catch swallows it.
        Sender.Close();
        dev.Close();
        socat.Kill();
    }
}

public class SerialCommunicationTests : IClassFixture<PtyDevice>
{
    const string VerReply = "+VER:V1.0\r\nOK\r\n";
    readonly PtyDevice pty;

    public SerialCommunicationTests(PtyDevice pty)
    {
        this.pty = pty;
        // The fixture is shared and some tests replace Answer, so each test starts from the plain
        // version reply; Seen("") discards bytes left by an earlier test.
        pty.Answer = s => s == "AT+VER?\r\n" ? VerReply : null;
        pty.Seen("");
    }

    [Fact]
    public void WrittenCommandIsAnsweredThroughReceiveHandel()
    {
        var got = new StringBuilder();
        var done = new ManualResetEventSlim();
        // The handler gets the reply as hex and converts it back; the reply can come in several
        // events, so done is set only once the collected text ends with "OK\r\n".
        Action<string> handler = hex => { lock (got) { got.Append(publicFun.ConvertHexToString(hex, null)); if (got.ToString().EndsWith("OK\r\n")) done.Set(); } };
        pty.Sender.ReceiveHandel += handler;
        try
        {
            pty.Sender.Write("AT+VER?\r\n");
            Assert.True(done.Wait(3000));
            Assert.Equal(VerReply, got.ToString());
            // Proves the command reached the device exactly once.
            Assert.Equal("AT+VER?\r\n", pty.Seen("AT+VER?\r\n"));
        }
        finally { pty.Sender.ReceiveHandel -= handler; }
    }

    [Fact]
    public void WriteWaitReturnsTheReply()
    {
        Assert.Equal(VerReply, pty.Sender.WriteWait(null, "AT+VER?\r\n"));
    }

    [Fact]
    public void PasswordReplyLogsInThroughTheDialogAndResends()
    {
        bool locked = true;
        // While locked the device answers every command with "ERR:0"; the login command unlocks
        // it. The sender is expected to show PasswordDialog, send the typed password as
        // AT+PASSLOGIN, then resend the original command.
        pty.Answer = s =>
        {
            if (s == "AT+PASSLOGIN=1234\r\n") { locked = false; return "OK\r\n"; }
            return locked ? "ERR:0\r\n" : (s == "AT+VER?\r\n" ? VerReply : null);
        };
        var wait = Task.Run(() => pty.Sender.WriteWait(null, "AT+VER?\r\n"));

        Form dlg = null;
        // Polls up to 100 × 50 ms = 5 s for the dialog by its form name.
        for (int i = 0; i < 100 && dlg == null; i++) { Thread.Sleep(50); dlg = Application.OpenForms["PasswordDialog"]; }
        Assert.NotNull(dlg);
        // The dialog belongs to the UI thread, so its controls are set and clicked through Invoke.
        dlg.Invoke((Action)(() => { dlg.Controls["txtPassword"].Text = "1234"; ((Button)dlg.Controls["btnOk"]).PerformClick(); }));

        Assert.Equal(VerReply, wait.Result);
        // The order shows the original command, the login, then the resend.
        Assert.Equal("AT+VER?\r\nAT+PASSLOGIN=1234\r\nAT+VER?\r\n", pty.Seen("AT+VER?\r\nAT+PASSLOGIN=1234\r\nAT+VER?\r\n"));
    }

    [Fact]
    public void WriteWaitThatGaveUpWaitingLeavesTheGateToTheRunningOne()
    {
        // Every AT+VER? is refused, so the first call keeps waiting behind the password dialog.
        pty.Answer = s => s == "AT+VER?\r\n" ? "ERR:0\r\n" : null;
        var first = Task.Run(() => pty.Sender.WriteWait(null, "AT+VER?\r\n")); // holds the gate behind the password dialog
        Form dlg = null;
        for (int i = 0; i < 100 && dlg == null; i++) { Thread.Sleep(50); dlg = Application.OpenForms["PasswordDialog"]; }
        Assert.NotNull(dlg);

        Assert.Null(pty.Sender.WriteWait(null, "AT+ADDR?\r\n")); // gives up after 3 s
        // Started after the second call gave up; if giving up had released the gate, AT+LBT? would
        // reach the device within the next second, which the check below rules out.
        var third = Task.Run(() => pty.Sender.WriteWait(null, "AT+LBT?\r\n"));
        Thread.Sleep(1000);
        Assert.DoesNotContain("AT+LBT?", pty.Seen(""));

        // Cancelling ends the first call with null; only then does the third get the gate and send
        // AT+LBT?, which the device leaves unanswered, so it also returns null.
        dlg.Invoke((Action)(() => ((Button)dlg.Controls["btnCancel"]).PerformClick()));
        Assert.Null(first.Result);
        Assert.Null(third.Result);
        Assert.Equal("AT+LBT?\r\n", pty.Seen("AT+LBT?\r\n"));
    }

    [Fact]
    public void ConfigCommandsSendTheirText()
    {
        pty.Sender.EnterConfig();
        pty.Sender.ExitConfig();
        pty.Sender.ReFactory();
        pty.Sender.ReStart();
        // EnterConfig sends "+++" with no line end, followed by the three AT commands in call
        // order.
        string expected = "+++AT+ENTM\r\nAT+RELD\r\nAT+Z\r\n";
        Assert.Equal(expected, pty.Seen(expected));
    }
}

// Every network job uses the one static Connector and device port 13633, so they run in one class.
public class NetworkCommunicationTests
{
    static readonly IPAddress Lo = IPAddress.Loopback;
    const string Mac = "020000000001";
    readonly SimpleLogger logger = new SimpleLogger();

    [Fact]
    public async Task SearchFindsADeviceOnLoopback()
    {
        using (var device = new UdpClient(new IPEndPoint(Lo, 0)))
        {
            int port = ((IPEndPoint)device.Client.LocalEndPoint).Port;
            var answering = Task.Run(() =>
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                // The device reads the search keyword and answers only the expected one with
                // "IP,MAC,model".
                string keyword = Encoding.ASCII.GetString(device.Receive(ref from));
                byte[] reply = Encoding.ASCII.GetBytes("127.0.0.1," + Mac + ",LG210-L");
                if (keyword == "www.device-vendor.example") device.Send(reply, reply.Length, from);
            });
            DiscoveredDevice found = null;
            var cts = new CancellationTokenSource(5000);
            // The target is "keyword:port", so the search reaches the test's socket; the callback
            // cancels the token to end the search at the first device found.
            await new BroadcastManager().StartSearch(cts.Token, d => { found = d; cts.Cancel(); return Task.CompletedTask; },
                "www.device-vendor.example:" + port, 0);

            Assert.NotNull(found);
            // IP and MAC come from the reply text; DevPort is the port the device socket bound.
            Assert.Equal(("127.0.0.1", Mac, "127.0.0.1", port), (found.IP, found.MAC, found.LocalIP, found.DevPort));
        }
    }

    [Fact]
    public async Task SendWaitRecvRetriesThenGetsTheReplyAndTimesOutWithNull()
    {
        using (var device = new UdpClient(new IPEndPoint(Lo, 0)))
        {
            int received = 0;
            bool silent = false;
            var answering = Task.Run(() =>
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    while (true)
                    {
                        device.Receive(ref from);
                        // The first copy of a command is lost; the second is answered.
                        if (++received % 2 == 0 && !silent) device.Send(new byte[] { 0x4F, 0x4B }, 2, from);
                    }
                }
                catch (Exception) { }
            });
            // The connector sends to the device socket's port on loopback and binds any free local
            // port.
            var mgr = new UdpSocketDeviceManager();
            mgr.InitConnector(Lo, 0, Lo, ((IPEndPoint)device.Client.LocalEndPoint).Port);
            try
            {
                // The first copy of command 1 is dropped and the retry after 500 ms is answered,
                // so the device has seen exactly 2 datagrams.
                Assert.Equal(new byte[] { 0x4F, 0x4B }, await mgr.SendWaitRecv(new byte[] { 1 }, TimeSpan.FromMilliseconds(500), 3));
                Assert.Equal(2, received);
                silent = true;
                // With the device silent both tries go unanswered and the call returns null;
                // received grows by 2 to 4, matching the tries argument.
                Assert.Null(await mgr.SendWaitRecv(new byte[] { 2 }, TimeSpan.FromMilliseconds(200), 2));
                Assert.Equal(4, received);
            }
            finally { mgr.CloseConnector(); }
        }
    }

    // The device's side of a transfer: the command socket answers the JSON command, the TFTP
    // socket on 13633 sends the request to the PC's request socket and then moves the blocks.
    sealed class TftpDevice : IDisposable
    {
        /// <summary>
        /// Cmd takes the JSON commands; Tftp sits on the fixed device port 13633 the transfer code
        /// talks to; PcRequests and PcData are the PC's sockets handed to the transfer objects.
        /// </summary>
        public readonly UdpClient Cmd = new UdpClient(new IPEndPoint(Lo, 0));
        public readonly UdpClient Tftp = new UdpClient(new IPEndPoint(Lo, 13633));
        public readonly UdpClient PcRequests = new UdpClient(new IPEndPoint(Lo, 0));
        public readonly UdpClient PcData = new UdpClient(new IPEndPoint(Lo, 0));
        public readonly UdpSocketDeviceManager Mgr = new UdpSocketDeviceManager();

        public TftpDevice()
        {
            // An 8 s receive timeout makes the device task throw rather than hang when the PC
            // never sends.
            Cmd.Client.ReceiveTimeout = Tftp.Client.ReceiveTimeout = 8000;
            Mgr.InitConnector(Lo, 0, Lo, ((IPEndPoint)Cmd.Client.LocalEndPoint).Port);
        }

        // Takes the JSON command, acknowledges it and sends the request for its FILENAME.
        public JObject AcceptCommand(byte op, string name = null)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            // The JSON arrives wrapped in a marker string on both sides, which is removed before
            // parsing.
            var json = JObject.Parse(Encoding.UTF8.GetString(Cmd.Receive(ref from)).Replace("FENRINIX1566", ""));
            byte[] ack = Encoding.UTF8.GetBytes("FENRINIX1566{\"VER\":\"1.0\",\"MSG\":\"OK\",\"ERR\":0,\"LEN\":0}FENRINIX1566");
            Cmd.Send(ack, ack.Length, from);
            var req = new List<byte> { 0, op };
            // Builds a TFTP request: opcode 0,op (1 read, 2 write), then the file name and the
            // mode "octet", each ending in a zero byte.
            req.AddRange(Encoding.ASCII.GetBytes((name ?? (string)json["CMD"]["FILENAME"]) + "\0octet\0"));
            Tftp.Send(req.ToArray(), req.Count, (IPEndPoint)PcRequests.Client.LocalEndPoint);
            return json;
        }

        public void Dispose()
        {
            Mgr.CloseConnector();
            foreach (var c in new[] { Cmd, Tftp, PcRequests, PcData }) c.Close();
        }
    }

    [Fact]
    public async Task RRQTransferSendsAFileToTheDevice()
    {
        string path = Path.Combine(Path.GetTempPath(), "coreb_edge_7.json");
        // Long enough to take more than ten seconds: the sender pauses 50 ms before each block.
        byte[] content = Enumerable.Range(0, 120000).Select(i => (byte)i).ToArray();
        File.WriteAllBytes(path, content);
        using (var dev = new TftpDevice())
        {
            var device = Task.Run(() =>
            {
                var json = dev.AcceptCommand(1);
                var got = new List<byte>();
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                // Each DATA packet has a 4-byte header; the ack copies its block number bytes. The
                // loop ends at the first packet shorter than 4 + 512 = 516 bytes, TFTP's end of
                // file.
                do
                {
                    data = dev.Tftp.Receive(ref from);
                    got.AddRange(data.Skip(4));
                    dev.Tftp.Send(new byte[] { 0, 4, data[2], data[3] }, 4, from);
                } while (data.Length == 516);
                return ((string)json["CMD"]["CMDTYPE"], (string)json["CMD"]["FILENAME"], got.ToArray());
            });
            var transfer = new RRQFileTransfer(logger, dev.Mgr, new List<UdpClient> { dev.PcRequests }, new List<UdpClient> { dev.PcData });
            bool completed = false;
            transfer.TransferCompleted += (s, e) => completed = e.Success;

            Assert.True(await transfer.TransferFileAsync("127.0.0.1", Mac, "127.0.0.1", path, "TFTP-EDGE-RECV", 0));
            var (cmdType, name, got) = await device;
            // The command's FILENAME is the local file's name without its extension.
            Assert.Equal(("TFTP-EDGE-RECV", "coreb_edge_7"), (cmdType, name));
            Assert.Equal(content, got);
            Assert.True(completed);
        }
    }

    [Fact]
    public async Task WRQTransferReceivesAFileFromTheDevice()
    {
        byte[] content = Enumerable.Range(0, 600).Select(i => (byte)(i * 7)).ToArray();
        // The received file is saved under the requested name in the program's log folder, not at
        // the temp path passed below.
        string saved = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "coreb.log");
        File.Delete(saved);
        using (var dev = new TftpDevice())
        {
            var device = Task.Run(() =>
            {
                var json = dev.AcceptCommand(2, "coreb.log");
                var from = new IPEndPoint(IPAddress.Any, 0);
                var acks = new List<int>();
                // The PC first acknowledges block 0 to accept the write.
                acks.Add(dev.Tftp.Receive(ref from)[3]);
                // With 600 bytes: block 1 holds bytes 0–511, block 2 the last 88, then off = 1024
                // ends the loop. The <= sends an empty final block when the length is a multiple
                // of 512, as TFTP needs.
                for (int blk = 1, off = 0; off <= content.Length; blk++, off += 512)
                {
                    var pkt = new byte[] { 0, 3, 0, (byte)blk }.Concat(content.Skip(off).Take(512)).ToArray();
                    dev.Tftp.Send(pkt, pkt.Length, from);
                    acks.Add(dev.Tftp.Receive(ref from)[3]);
                }
                return ((string)json["CMD"]["CMDTYPE"], string.Join(",", acks));
            });
            var transfer = new WRQFileTransfer(logger, dev.Mgr, new List<UdpClient> { dev.PcRequests }, new List<UdpClient> { dev.PcData });

            Assert.True(await transfer.TransferFileAsync("127.0.0.1", Mac, "127.0.0.1", Path.Combine(Path.GetTempPath(), "coreb.log"), "TFTP-LOG"));
            Assert.Equal(("TFTP-LOG", "0,1,2"), await device);
            Assert.Equal(content, File.ReadAllBytes(saved));
        }
    }
}
