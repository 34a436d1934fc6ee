using System;
using System.Net;
using System.Threading.Tasks;

namespace ContentCore.Abstracts
{
    /// <summary>
    /// Contract for talking to a device over UDP, either waiting for a reply or sending without
    /// one.
    /// </summary>
    public interface IUdpSocketDeviceManager
    {
        void InitConnector(IPAddress localIp, int localPort, IPAddress remoteIp, int remotePort);

        void CloseConnector();

        /// <summary>
        /// repeatTimes (one send unless given) is a uint, so it can never be negative.
        /// </summary>
        Task<byte[]> SendWaitRecv(byte[] buf, TimeSpan timeout, uint repeatTimes = 1);

        void SendCmd(byte[] buf);
    }
}
