using System.Net;
using System.Net.Sockets;

namespace ContentCore.Util
{
    public static class IPAndPortHelper
    {
        /// <summary>
        /// The first UDP port from startPort up that can be bound now; -1 if none is free.
        /// </summary>
        public static int GetFirstAvailablePort(int startPort)
        {
            for (int port = startPort; port <= IPEndPoint.MaxPort; port++)
            {
                try
                {
                    using (var probe = new UdpClient(new IPEndPoint(IPAddress.Any, port)))
                    {
                        return port;
                    }
                }
                catch (SocketException)
                {
                }
            }
            return -1;
        }
    }
}
