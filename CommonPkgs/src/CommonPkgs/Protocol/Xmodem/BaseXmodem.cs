/*
 * Sends the bytes of a seekable content source to a receiver over a read/write channel using
 * XMODEM framing. Start first waits for the receiver's opening byte, which the subclass maps to a
 * checksum mode. It then loops over the content: each block is read at the running offset into a
 * package the subclass allocates, padded, given its checksum by the subclass, written, and must be
 * answered by an ACK. After the last block an EOT is sent and retried until it is ACKed. Every
 * read and write has its own timeout, linked to the caller's token.
 */
using System.IO.Compatible;

namespace CommonPkgs.Protocol.Xmodem;

//https://en.wikipedia.org/wiki/XMODEM

public abstract class BaseXmodem<TContent, TCommunication>
    where TContent : IReader, ISeekable
    where TCommunication : IReader, IWriter
{
    readonly TContent _content;
    /// <summary>
    /// Number of EOT attempts; the constructor overwrites this default with its argument.
    /// </summary>
    readonly int _maxRetry = 3;
    readonly bool _checksumReadTimeoutEnable;
    /// <summary>
    /// All timeout fields are millisecond values passed to CancelAfter; each one bounds a single
    /// read or write and is combined with the caller's token.
    /// </summary>
    readonly int _checksumReadTimeout;
    readonly int _contentReadTimeout;
    readonly int _pkgSendTimeout;
    readonly int _pkgAckTimeout;
    readonly int _eotSeadTimeout;
    readonly int _eotAckTimeout;
    protected TCommunication Communication { get; }

    protected enum Checksum
    {
        Standard,
        CRC16,
    }

    protected const byte SOH = 0x01, STX = 0x02, EOT = 0x04, ACK = 0x06, NAK = 0x15, CAN = 0x18, CRC = (byte)'C';

    protected BaseXmodem(TContent content,
        TCommunication communication, int maxRetry,
        bool checksumReadTimeoutEnable,
        int checksumReadTimeout,
        int contentReadTimeout,
        int pkgSendTimeout,
        int pkgAckTimeout,
        int eotSeadTimeout,
        int eotAckTimeout)
    {
        _content = content;
        Communication = communication;

        _maxRetry = maxRetry;
        _checksumReadTimeoutEnable = checksumReadTimeoutEnable;
        _checksumReadTimeout = checksumReadTimeout;
        _contentReadTimeout = contentReadTimeout;
        _pkgSendTimeout = pkgSendTimeout;
        _pkgAckTimeout = pkgAckTimeout;
        _eotSeadTimeout = eotSeadTimeout;
        _eotAckTimeout = eotAckTimeout;
    }

    public event Func<double, Task>? OnProgressChanged;

    public async Task Start(CancellationToken cancellationToken)
    {
        using var cts_c = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        cts_c.CancelAfter(_checksumReadTimeout);
        // When the timeout is disabled, the start request is still read, but awaited without a
        // time limit.
        var checksumType = await ChecksumType(_checksumReadTimeoutEnable ? cts_c.Token : cancellationToken);

        //send PKG
        var pkgNumber = 0;
        var totalSended = 0;
        while (totalSended < _content.GetLength())
        {
            // Bytes for this block are a full Size or the remainder; for example, 300 bytes with
            // Size 128 gives blocks of 128, 128, then 44.
            var needSend = (int)Math.Min(Size, _content.GetLength() - totalSended);

            //STX/SOH + pkgNumber + ~pkgNumber + < CONTENT > + CHS1 + CHS2
            using var pkgMemory = CreateEmptyPackage(checksumType);
            // Block numbers start at 1 and wrap through the byte cast, so block 256 is sent as
            // 0x00; byte 2 holds the one's complement, e.g. 0x01 and 0xFE.
            pkgMemory.Span[1] = (byte)(pkgNumber + 1);
            pkgMemory.Span[2] = (byte)(~(pkgNumber + 1));

            //write content
            using (var cts_r = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
            {
                cts_r.CancelAfter(_contentReadTimeout);
                // Seeks explicitly so each block is read from its own offset, wherever the source
                // was left.
                _content.Seek(totalSended, SeekOrigin.Begin);
                // Data lands after the three header bytes; a short final block leaves Size -
                // needSend bytes that are then filled with 0x1A, e.g. 44 data bytes with Size 128
                // leave 84 padding bytes.
                await _content.ReadExactlyAsync(pkgMemory.Slice(3, needSend), cts_r.Token);
            }

            //padding 0X1A  ctrl-z
            pkgMemory.Memory.Slice(3 + needSend, Size - needSend).Span.Fill(0x1a);

            //write checksum
            FillChecksum(pkgMemory, checksumType);

            using var cts4 = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            cts4.CancelAfter(_pkgSendTimeout);
            await Communication.WriteAsync(pkgMemory, cts4.Token);

            using var ackMem = MemoryOwnerBuffer.Create(1);
            // A single reply byte decides each block: anything other than ACK throws, so a NAK
            // ends the transfer instead of resending the block.
            await AssertACK(async () =>
            {
                using var cts5 = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                cts5.CancelAfter(_pkgAckTimeout);
                await Communication.ReadExactlyAsync(ackMem, cts5.Token);
                return ackMem;
            });

            // Counters advance only after the ACK, so an exception leaves them at the block that
            // failed.
            pkgNumber++;
            totalSended += needSend;

            // Progress is GetCurrentPostion divided by GetLength, reported once per acknowledged
            // block.
            if (OnProgressChanged != null)
            {
                //average
                await OnProgressChanged((double)_content.GetCurrentPostion() / _content.GetLength());
            }
        }

        //ALL PKG SENDED
        var eotAcked = false;
        // EOT is the only step that is retried, up to _maxRetry times, each attempt with a fresh
        // send and reply wait.
        for (var retry = 0; !eotAcked && retry < _maxRetry; retry++)
        {
            // Any failure, including a per-step timeout, is swallowed and the EOT is retried; the
            // exception escapes only when the caller's token is cancelled.
            try
            {
                //Send EOT
                using var eotMem = MemoryOwnerBuffer.Create(1, static mem => mem.Span[0] = EOT);
                using var cts9 = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                cts9.CancelAfter(_eotSeadTimeout);
                await Communication.WriteAsync(eotMem, cts9.Token);

                using var eotAckMem = MemoryOwnerBuffer.Create(1);
                await AssertACK(async () =>
                {
                    using var cts10 = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                    cts10.CancelAfter(_eotAckTimeout);
                    await Communication.ReadExactlyAsync(eotAckMem, cts10.Token);
                    return eotAckMem;
                });
                eotAcked = true;
            }
            catch (Exception) when (!cancellationToken.IsCancellationRequested)
            {
            }
        }
        // If every attempt failed, e.g. all three with the default count, the whole send is
        // reported as failed.
        if (!eotAcked)
        {
            throw new Exception($"XModem send file failed, eot error!");
        }
        // The final progress of 1 is reported only once the EOT is acknowledged.
        if (OnProgressChanged != null)
        {
            //average
            await OnProgressChanged(1);
        }
    }

    /// <summary>
    /// Data bytes per package; the package adds three header bytes before them and the checksum
    /// after.
    /// </summary>
    protected abstract int Size { get; }

    /// <summary>
    /// Reads the receiver's start byte and maps it to the checksum mode used for every package.
    /// </summary>
    protected abstract Task<Checksum> ChecksumType(CancellationToken cancellationToken);

    /// <summary>
    /// Must return a buffer with the start byte already set and room for the header, Size data
    /// bytes and the checksum.
    /// </summary>
    protected abstract IMemoryBuffer CreateEmptyPackage(Checksum checksum);

    /// <summary>
    /// Writes the checksum over the Size data bytes into the package's trailing bytes.
    /// </summary>
    protected abstract void FillChecksum(IMemoryBuffer memory, Checksum checksum);

    /// <summary>
    /// Runs the given read and classifies its first byte: ACK returns the buffer, while CAN, NAK,
    /// 'C' and any other byte each throw a distinct exception.
    /// </summary>
    static async Task<IMemoryBuffer> AssertACK(Func<Task<IMemoryBuffer>> readOperation)
    {
        IMemoryBuffer mem = await readOperation();
        if (mem.Length < 1)
        {
            throw new ArgumentOutOfRangeException("mem length must >=1");
        }

        // cancel 
        if (mem.Span[0] == CAN)
        {
            throw new Exception("XModem receiver stopped!");
        }
        else if (mem.Span[0] == NAK)
        {
            throw new Exception("XModem send file failed!");
        }
        //ACK to continue
        if (mem.Span[0] == ACK)
        {
            return mem;
        }
        else if (mem.Span[0] == CRC)
        {
            throw new Exception("XModem received CRC, DISCARD!");
        }
        else
        {
            throw new NotSupportedException($"unknown result {mem.Span[0]:X2}");
        }
    }
}
