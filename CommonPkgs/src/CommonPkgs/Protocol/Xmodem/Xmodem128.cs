/*
 * Supplies classic XMODEM framing to the base sender: SOH-headed packages whose data length is the
 * size argument, 128 by default. The receiver's start byte picks the mode, NAK for a one-byte
 * additive checksum and 'C' for CRC-16. That mode sets both the package length and how the trailer
 * is computed.
 */
using System.Buffers.Binary;
using System.IO.Compatible;

namespace CommonPkgs.Protocol.Xmodem;


public class Xmodem128<TContent, TCommunication> : BaseXmodem<TContent, TCommunication>
    where TContent : IReader, ISeekable
    where TCommunication : IReader, IWriter
{
    private readonly int _size = 128;
    public Xmodem128(TContent content, TCommunication communication, int size = 128,
        int maxRetry = 3,
        bool checksumReadTimeoutEnable = true,
        int checksumReadTimeout = 3000,
        int contentReadTimeout = 3000 * 1,
        int pkgSendTimeout = 3000 * 1,
        int pkgAckTimeout = 3000 * 1,
        int eotSeadTimeout = 3000 * 1,
        int eotAckTimeout = 3000 * 1)
        : base(
            content,
            communication, maxRetry,
            checksumReadTimeoutEnable,
            checksumReadTimeout,
            contentReadTimeout,
            pkgSendTimeout,
            pkgAckTimeout,
            eotSeadTimeout,
            eotAckTimeout
            )
    {
        // Size may differ from 128, but the header stays SOH.
        this._size = size;
    }

    protected override int Size => _size;

    protected override async Task<Checksum> ChecksumType(CancellationToken cancellationToken)
    {
        using var mem = MemoryOwnerBuffer.Create(1);
        await Communication.ReadExactlyAsync(mem, cancellationToken);
        // Any other start byte, including CAN, aborts the transfer before any package is sent.
        switch ((char)mem.Span[0])
        {
            case (char)NAK: return Checksum.Standard;
            case (char)CRC: return Checksum.CRC16;
            default: throw new Exception("start XModem failed!");
        }
    }

    protected override IMemoryBuffer CreateEmptyPackage(Checksum checksum)
    {
        switch (checksum)
        {
            case Checksum.Standard:
                // Three header bytes, the data and one checksum byte: 132 bytes at the default
                // size.
                return MemoryOwnerBuffer.Create(4 + _size, mem => mem.Span[0] = SOH);
            case Checksum.CRC16:
                // One byte longer to hold the two CRC bytes: 133 bytes at the default size.
                return MemoryOwnerBuffer.Create(5 + _size, mem => mem.Span[0] = SOH);
            default:
                throw new NotImplementedException();
        }
    }

    protected override void FillChecksum(IMemoryBuffer memory, Checksum checksum)
    {
        if (checksum == Checksum.Standard)
        {
            // Sums only the data bytes from offset 3 to 3 + Size, leaving out the header, and
            // stores the result in the last byte.
            memory.Span[^1] = CalcChecksum(memory.Memory.Slice(3, Size).Span);
        }

        //use CRC16-XModem
        else if (checksum == Checksum.CRC16)
        {
            var _crc16 = Gapotchenko.FX.Data.Integrity.Checksum.Crc16.Attested.XModem;
            // The CRC covers the data only and is written high byte first into the last two bytes,
            // e.g. 0x1234 becomes 0x12, 0x34.
            var crc = _crc16.ComputeChecksum(memory.Span.Slice(3, Size));
            var span = memory.Span;
            BinaryPrimitives.WriteUInt16BigEndian(span.Slice(span.Length - 2, 2), crc);
        }
    }

    /// <summary>
    /// Adds bytes with wraparound modulo 256, e.g. 0x80 + 0x90 gives 0x10.
    /// </summary>
    private static byte CalcChecksum(Span<byte> data)
    {
        byte checksum = 0;
        foreach (var b in data)
        {
            checksum += b;
        }
        return checksum;
    }
}
