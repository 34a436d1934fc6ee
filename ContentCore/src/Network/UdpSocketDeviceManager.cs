using ContentCore.Abstracts;
using ContentCore.Communication;
using System;
using System.Net;
using System.Threading.Tasks;

namespace ContentCore.Network
{
    /// <summary>
    /// Talks to one device over UDP through the shared Connector: every datagram is raised on
    /// Connector.OnReceived, and SendWaitRecv also hands the first one after each send to its caller.
    /// </summary>
    public class UdpSocketDeviceManager : IUdpSocketDeviceManager
    {
        public static Connector Connector { get; } = new Connector();

        public void InitConnector(IPAddress localIp, int localPort, IPAddress remoteIp, int remotePort)
        {
            Connector.Open(new IPEndPoint(localIp, localPort), new IPEndPoint(remoteIp, remotePort));
        }

        public void CloseConnector()
        {
            Connector.Close();
        }

        /// <summary>
        /// Sends buf and waits up to timeout for a datagram; sends again up to repeatTimes sends in
        /// all. Null when none came.
        /// </summary>
        public async Task<byte[]> SendWaitRecv(byte[] buf, TimeSpan timeout, uint repeatTimes = 1)
        {
            var received = new TaskCompletionSource<byte[]>();
            Connector.UdpRecvEventHandler handler = (s, e) => received.TrySetResult(e.Recv);
            Connector.OnReceived += handler;
            try
            {
                for (uint i = 0; i < repeatTimes; i++)
                {
                    Connector.Send(buf);
                    if (await Task.WhenAny(received.Task, Task.Delay(timeout)) == received.Task)
                    {
                        return received.Task.Result;
                    }
                }
                return null;
            }
            finally
            {
                Connector.OnReceived -= handler;
            }
        }

        public void SendCmd(byte[] buf)
        {
            Connector.Send(buf);
        }
    }
}
