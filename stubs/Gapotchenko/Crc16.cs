// Stand-in for the Gapotchenko.FX.Data.Integrity.Checksum package (not served here): the one
// checksum that CommonPkgs calls, CRC-16/XMODEM (poly 0x1021, init 0, not reflected), computed for real.
using System;

namespace Gapotchenko.FX.Data.Integrity.Checksum
{
    public static class Crc16
    {
        public static class Attested
        {
            public static Crc16Algorithm XModem { get; } = new Crc16Algorithm(0x1021, 0x0000);
        }
    }

    public sealed class Crc16Algorithm
    {
        private readonly ushort polynomial;
        private readonly ushort initialValue;

        public Crc16Algorithm(ushort polynomial, ushort initialValue)
        {
            this.polynomial = polynomial;
            this.initialValue = initialValue;
        }

        public ushort ComputeChecksum(ReadOnlySpan<byte> data)
        {
            ushort crc = initialValue;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ polynomial) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
