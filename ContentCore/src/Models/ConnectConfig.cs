using System.IO.Ports;

namespace ContentCore.Models
{
    /// <summary>
    /// The connection the program has chosen: the serial settings and whether the device is
    /// reached over the serial port or the network.
    /// </summary>
    public class ConnectConfig
    {
        public static ConnectConfig Instance { get; } = new ConnectConfig();

        public ConnectType Type { get; set; }

        public string SerialPort { get; set; } = "";

        public int BaduRate { get; set; }

        public Parity Parity { get; set; } = Parity.None;

        public int BbyteBits { get; set; } = 8;

        public StopBits StopBits { get; set; } = StopBits.One;
    }
}
