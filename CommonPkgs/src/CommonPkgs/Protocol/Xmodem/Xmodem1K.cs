/*
 * Supplies XMODEM-1K framing to the base sender: STX-headed packages of the size argument, 1024 by
 * default, always protected by CRC-16. Only a 'C' start byte is accepted, so Checksum.Standard is
 * never returned. The package and checksum methods therefore serve the CRC case alone.
 */
using System.Buffers.Binary;
using System.IO.Compatible;

namespace CommonPkgs.Protocol.Xmodem;

public class Xmodem1K<TContent, TCommunication> : BaseXmodem<TContent,TCommunication>
    where TContent : IReader, ISeekable
    where TCommunication : IReader, IWriter
{
    private readonly int _size = 1024;
    public Xmodem1K(TContent content, TCommunication communication, int size = 1024,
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
        // The header stays STX even when a different size is passed.
        this._size=size;
    }

    protected override int Size => _size;

    protected override async Task<Checksum> ChecksumType(CancellationToken cancellationToken)
    {
        using var mem = MemoryOwnerBuffer.Create(1);
        await Communication.ReadExactlyAsync(mem, cancellationToken);
        // A NAK start, which asks for the additive checksum, is rejected here like any other byte.
        if (mem.Span[0] == CRC)
        {
            return Checksum.CRC16;
        }

        throw new Exception("start XModem failed!");
    }

    protected override IMemoryBuffer CreateEmptyPackage(Checksum checksum)
    {
        if (checksum == Checksum.CRC16)
        {
            // Three header bytes, Size data bytes and two CRC bytes: 1029 bytes at the default
            // size.
            return MemoryOwnerBuffer.Create(5 + _size, mem => mem.Span[0] = STX);
        }
        else
        {
            // Not reached through Start, since ChecksumType here returns only CRC16.
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Ignores the mode argument and always writes a CRC-16 over the data bytes, high byte first,
    /// into the last two bytes.
    /// </summary>
    protected override void FillChecksum(IMemoryBuffer memory, Checksum checksum)
    {
        //use CRC16-XModem
        {
            var _crc16 = Gapotchenko.FX.Data.Integrity.Checksum.Crc16.Attested.XModem;
            var crc = _crc16.ComputeChecksum(memory.Span.Slice(3, Size));
            var span = memory.Span;
            BinaryPrimitives.WriteUInt16BigEndian(span.Slice(span.Length - 2, 2), crc);
        }
    }

}
