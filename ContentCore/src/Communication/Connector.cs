using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ContentCore.Communication
{
    /// <summary>
    /// The UDP socket to one device: sends datagrams to the device and raises OnReceived for every
    /// datagram that arrives, whoever is waiting for it.
    /// </summary>
    public class Connector
    {
        public delegate void UdpRecvEventHandler(object sender, UdpRecvEventArgs e);

        public event UdpRecvEventHandler OnReceived;

        private UdpClient udpClient;
        private IPEndPoint remoteEndPoint;

        internal void Open(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint)
        {
            Close();
            this.remoteEndPoint = remoteEndPoint;
            udpClient = new UdpClient(localEndPoint);
            Task.Run(() => ReceiveLoop(udpClient));
        }

        internal void Send(byte[] buf)
        {
            udpClient.Send(buf, buf.Length, remoteEndPoint);
        }

        internal void Close()
        {
            udpClient?.Close();
            udpClient = null;
        }

        private async Task ReceiveLoop(UdpClient client)
        {
            while (true)
            {
                UdpReceiveResult result;
                try
                {
                    result = await client.ReceiveAsync();
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    // A closed socket ends the loop; an ICMP "port unreachable" from an earlier
                    // send does not.
                    if (client != udpClient) return;
                    continue;
                }
                OnReceived?.Invoke(this, new UdpRecvEventArgs { Recv = result.Buffer });
            }
        }
    }
}
