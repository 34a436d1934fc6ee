using System;

namespace ContentCore.Communication
{
    /// <summary>
    /// One received datagram.
    /// </summary>
    public class UdpRecvEventArgs : EventArgs
    {
        public byte[] Recv { get; set; }
    }
}
