using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ContentCore.Communication
{
    /// <summary>
    /// The search on one adapter address: from that address it sends the search keyword (the text
    /// of searchPro before ':') to the device port (the number after ':') once a second until the
    /// token is cancelled, and turns each reply "IP,MAC[,MODEL]" into a DiscoveredDevice whose
    /// DevPort is the port the reply came from. The loopback network has no broadcast: there the
    /// keyword goes to the adapter's own address.
    /// </summary>
    public class BroadcastClass
    {
        private readonly Task searchTask;

        public BroadcastClass(string adapterName, IPAddress ip, int localPort, string searchPro, CancellationToken token, Func<DiscoveredDevice, Task> onDiscovered)
        {
            string[] pro = searchPro.Split(':');
            byte[] keyword = Encoding.ASCII.GetBytes(pro[0]);
            var target = new IPEndPoint(IPAddress.IsLoopback(ip) ? ip : IPAddress.Broadcast, int.Parse(pro[1]));
            searchTask = Task.Run(() => Search(ip, localPort, keyword, target, token, onDiscovered));
        }

        /// <summary>
        /// Completes when the search has ended (the token was cancelled, or the address could not be
        /// bound).
        /// </summary>
        public Task Stop()
        {
            return searchTask;
        }

        private static async Task Search(IPAddress ip, int localPort, byte[] keyword, IPEndPoint target, CancellationToken token, Func<DiscoveredDevice, Task> onDiscovered)
        {
            UdpClient udp;
            try
            {
                udp = new UdpClient(new IPEndPoint(ip, localPort)) { EnableBroadcast = true };
            }
            catch (SocketException)
            {
                return;
            }
            using (udp)
            using (token.Register(() => udp.Close()))
            {
                var nextSend = DateTime.MinValue;
                Task<UdpReceiveResult> receive = null;
                while (!token.IsCancellationRequested)
                {
                    try
                    {
                        if (DateTime.Now >= nextSend)
                        {
                            nextSend = DateTime.Now.AddSeconds(1);
                            await udp.SendAsync(keyword, keyword.Length, target);
                        }
                        if (receive == null)
                            receive = udp.ReceiveAsync();
                        var wait = nextSend - DateTime.Now;
                        if (await Task.WhenAny(receive, Task.Delay(wait > TimeSpan.Zero ? wait : TimeSpan.Zero)) != receive)
                            continue;
                        var result = await receive;
                        receive = null;
                        string[] fields = Encoding.ASCII.GetString(result.Buffer).Trim().Split(',');
                        if (fields.Length < 2 || !IPAddress.TryParse(fields[0], out _))
                            continue;
                        await onDiscovered(new DiscoveredDevice
                        {
                            IP = fields[0],
                            MAC = fields[1],
                            LocalIP = ip.ToString(),
                            DevPort = result.RemoteEndPoint.Port
                        });
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    catch (SocketException)
                    {
                        // A failed send or an ICMP error on this address; the next round tries again.
                        if (receive != null && receive.IsCompleted)
                            receive = null;
                    }
                }
            }
        }
    }
}
