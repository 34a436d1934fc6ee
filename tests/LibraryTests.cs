/*
 * Tests the shared libraries: the Xmodem senders, LG210ModbusCsv conversion, the reader wrappers
 * and MemoryOwnerBuffer. The Xmodem senders run against XmodemReceiver, an in-memory IReader and
 * IWriter. It checks each block the sender writes and queues a one-byte answer for the sender's
 * next read, so writes and replies alternate. Random data is seeded with its own length, so each
 * test sends the same bytes on every run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compatible;
using System.IO.Compatible.Files;
using System.IO.Compatible.Memory;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CommonPkgs.Protocol.LG210ModbusCsv;
using CommonPkgs.Protocol.Xmodem;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

public class LibraryTests
{
    // The receiver end of an Xmodem link: answers the start with `start`, checks each block's
    // header, number, its complement and checksum, keeps the payload and ACKs (or NAKs block `nakBlock`).
    sealed class XmodemReceiver : IReader, IWriter
    {
        /// <summary>
        /// Holds answers for the sender to read; the semaphore counts them, so ReadAsync waits
        /// until one is queued.
        /// </summary>
        readonly Queue<byte> replies = new Queue<byte>();
        readonly SemaphoreSlim ready = new SemaphoreSlim(0);
        /// <summary>
        /// crc is set when the start byte is 'C'; otherwise each block ends in a one-byte sum.
        /// </summary>
        readonly byte header; readonly int size, nakBlock; readonly bool crc;
        public readonly MemoryStream Data = new MemoryStream();
        /// <summary>
        /// Blocks counts data blocks only, not EOT; its low byte is the block number expected next.
        /// </summary>
        public int Blocks;

        public XmodemReceiver(byte? start, byte header, int size, int nakBlock = 0)
        {
            // A null start queues nothing, so the sender's first read never completes.
            this.header = header; this.size = size; this.nakBlock = nakBlock; crc = start == 'C';
            if (start is byte b) Reply(b);
        }

        void Reply(byte b) { lock (replies) replies.Enqueue(b); ready.Release(); }

        public async Task<int> ReadAsync(IMemoryBuffer m, CancellationToken ct)
        {
            await ready.WaitAsync(ct);
            // The lock guards the queue against Reply, which runs from the write side.
            lock (replies) m.Span[0] = replies.Dequeue();
            return 1;
        }

        public async Task ReadExactlyAsync(IMemoryBuffer m, CancellationToken ct)
        {
            // Reads one byte at a time, each waiting for its own queued answer.
            for (var i = 0; i < m.Length; i++) await ReadAsync(m.Slice(i, 1), ct);
        }

        public Task<IMemoryBuffer> ReadUntilAsync(IMemoryBuffer tail, CancellationToken ct) => throw new NotSupportedException();

        public Task FlushAsync(CancellationToken ct) => Task.CompletedTask;

        public Task WriteAsync(IMemoryBuffer m, CancellationToken ct)
        {
            var p = m.Span.ToArray();
            // A lone 0x04 ends the transfer and is answered with 0x06 without counting a block.
            if (p.Length == 1 && p[0] == 0x04) { Reply(0x06); return Task.CompletedTask; } // EOT
            Blocks++;
            Assert.Equal(header, p[0]);
            // Block numbers start at 1 and wrap at 256; the next byte holds their complement.
            Assert.Equal((byte)Blocks, p[1]);
            Assert.Equal((byte)~Blocks, p[2]);
            // A block is header, number, complement, payload, then one sum byte or two CRC bytes:
            // 1024 + 5 = 1029 bytes for a 1K CRC block.
            Assert.Equal(size + (crc ? 5 : 4), p.Length);
            var payload = p.Skip(3).Take(size).ToArray();
            // The CRC is sent high byte first.
            if (crc) Assert.Equal(Crc16(payload), p[size + 3] << 8 | p[size + 4]);
            else Assert.Equal((byte)payload.Sum(b => b), p[size + 3]);
            Data.Write(payload, 0, size);
            // Block nakBlock is refused with 0x15 and every other block is acknowledged; a
            // nakBlock of 0 never matches, since blocks start at 1.
            Reply(Blocks == nakBlock ? (byte)0x15 : (byte)0x06);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Bitwise CRC-16 with polynomial 0x1021 and start value 0; each byte enters at the top,
        /// high bit first, and the result is kept to 16 bits.
        /// </summary>
        static int Crc16(byte[] data)
        {
            var c = 0;
            foreach (var b in data)
            {
                c ^= b << 8;
                for (var i = 0; i < 8; i++) c = ((c & 0x8000) != 0 ? c << 1 ^ 0x1021 : c << 1) & 0xFFFF;
            }
            return c;
        }
    }

    static byte[] RandomBytes(int n) { var d = new byte[n]; new Random(n).NextBytes(d); return d; }

    static void AssertReceived(byte[] sent, XmodemReceiver rx)
    {
        var got = rx.Data.ToArray();
        Assert.Equal(sent, got.Take(sent.Length));
        // A short last block is padded, so every byte past the sent data must be 0x1A.
        Assert.All(got.Skip(sent.Length), b => Assert.Equal(0x1A, b));
    }

    [Fact]
    public async Task Xmodem1K_SendsFileToReceiver()
    {
        // 2500 bytes in 1024-byte blocks take three blocks; the last holds 452 data bytes and 572
        // bytes of padding.
        var data = RandomBytes(2500);
        var path = Path.GetTempFileName();
        File.WriteAllBytes(path, data);
        var rx = new XmodemReceiver((byte)'C', 0x02, 1024);
        var progress = new List<double>();
        using (var fs = File.OpenRead(path))
        {
            var x = new Xmodem1K<FileWrapper, XmodemReceiver>(new FileWrapper(fs), rx);
            x.OnProgressChanged += p => { progress.Add(p); return Task.CompletedTask; };
            await x.Start(CancellationToken.None);
        }
        File.Delete(path);
        Assert.Equal(3, rx.Blocks);
        AssertReceived(data, rx);
        // The last progress report must be exactly 1.0.
        Assert.Equal(1.0, progress.Last());
    }

    [Theory]
    [InlineData((byte)'C')]
    [InlineData((byte)0x15)]
    public async Task Xmodem128_SendsFileWithTheChecksumTheReceiverAsks(byte start)
    {
        // 300 bytes in 128-byte blocks also take three blocks, checked with CRC or a sum depending
        // on the start byte.
        var data = RandomBytes(300);
        var rx = new XmodemReceiver(start, 0x01, 128);
        await new Xmodem128<StreamWrapper, XmodemReceiver>(new StreamWrapper(new MemoryStream(data)), rx).Start(CancellationToken.None);
        Assert.Equal(3, rx.Blocks);
        AssertReceived(data, rx);
    }

    [Theory]
    [InlineData((byte)'C', 1, "XModem send file failed!")]
    [InlineData((byte)0x15, 0, "start XModem failed!")]
    public async Task Xmodem1K_NakEndsTransfer(byte start, int nakBlock, string message)
    {
        // With a 'C' start, a refusal of block 1 fails the send after one block. A 0x15 start
        // makes Xmodem1K fail before any block is sent.
        var rx = new XmodemReceiver(start, 0x02, 1024, nakBlock);
        var x = new Xmodem1K<StreamWrapper, XmodemReceiver>(new StreamWrapper(new MemoryStream(RandomBytes(2000))), rx);
        var ex = await Assert.ThrowsAsync<Exception>(() => x.Start(CancellationToken.None));
        Assert.Equal(message, ex.Message);
        Assert.Equal(nakBlock, rx.Blocks);
    }

    [Fact]
    public async Task Xmodem128_NoStartByteIsCancelled()
    {
        var rx = new XmodemReceiver(null, 0x01, 128);
        // No start byte is queued, so the 200 ms checksumReadTimeout ends the wait with a
        // cancellation before any block is written.
        var x = new Xmodem128<StreamWrapper, XmodemReceiver>(new StreamWrapper(new MemoryStream(RandomBytes(100))), rx, checksumReadTimeout: 200);
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => x.Start(CancellationToken.None));
        Assert.Equal(0, rx.Blocks);
    }

    [Fact]
    public void LG210ModbusCsv_JsonRoundTripGivesSameRows()
    {
        // A fresh directory under a unique name keeps the JSON files of separate runs apart.
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        string[] rows =
        {
            "节点ID,从机名称,从机地址,点位名称,功能码,寄存器地址,数据类型,数据计算,上报方式,变化幅度,周期时间",
            "0A1B2C3D,meter1,1,电压,3,0,0,,0,,",
            "0A1B2C3D,meter2,2,temp,4,10,8,,2,,60",
            "0A1B2C3D,meter1,1,current,3,2,4,x*0.1,1,5,",
            "0A1B2C3D,meter2,2,hum,1,9999,1,,3,2,30",
            "0A1B2C3D,meter2,2,flag,2,5,2,,4,,120",
            "11223344,pump,3,speed,3,100,3,,0,,",
        };
        File.WriteAllLines(Path.Combine(dir, "in.csv"), rows);
        var csv = new LG210ModbusCsv(NullLogger.Instance);

        var names = csv.GenerateJsonFromCsv(Path.Combine(dir, "in.csv"));
        // One JSON file is written per node ID, in the order the IDs first appear.
        Assert.Equal(new[] { "0A1B2C3D.json", "11223344.json" }, names);
        // The device side stores them under the bare node id, which is what ConvertJsonToCsv reads.
        var ids = names.Select(Path.GetFileNameWithoutExtension).ToList();
        foreach (var id in ids) File.Copy(Path.Combine(dir, id + ".json"), Path.Combine(dir, id));

        // True means the conversion succeeded; the header line must come back unchanged.
        Assert.True(csv.ConvertJsonToCsv(dir, ids, Path.Combine(dir, "out.csv")));
        // The rows come back slave by slave, each point with its own report rule.
        Assert.Equal(new[] { rows[0], rows[1], rows[3], rows[2], rows[4], rows[5], rows[6] }, File.ReadAllLines(Path.Combine(dir, "out.csv")));
        Directory.Delete(dir, true);
    }

    [Fact]
    public async Task Wrappers_ReadUntilStopsAfterTailThenReadExactly()
    {
        // Two CRLF-ended lines followed by a three-byte tail with no terminator.
        var bytes = Encoding.ASCII.GetBytes("hello\r\nworld\r\nabc");
        var path = Path.GetTempFileName();
        File.WriteAllBytes(path, bytes);
        using (var fs = File.OpenRead(path))
        using (var tail = MemoryOwnerBuffer.Create("\r\n", Encoding.ASCII))
        {
            // All three wrapper kinds read the same bytes and must behave alike.
            IReader[] readers = { new StreamWrapper(new MemoryStream(bytes)), new FileWrapper(fs), new MemoryStreamWrapper(new MemoryStream(bytes)) };
            foreach (var r in readers)
            {
                foreach (var expected in new[] { "hello\r\n", "world\r\n" })
                    using (var line = await r.ReadUntilAsync(tail, CancellationToken.None))
                        Assert.Equal(expected, Encoding.ASCII.GetString(line.Span.ToArray()));
                using var two = MemoryOwnerBuffer.Create(2);
                await r.ReadExactlyAsync(two, CancellationToken.None);
                Assert.Equal("ab", Encoding.ASCII.GetString(two.Span.ToArray()));
                // Only one byte is left, so a second two-byte read must throw
                // EndOfStreamException.
                await Assert.ThrowsAsync<EndOfStreamException>(() => r.ReadExactlyAsync(two, CancellationToken.None));
            }
        }
        File.Delete(path);
    }

    [Fact]
    public void MemoryOwnerBuffer_SliceIsAViewOfTheSameBytes()
    {
        using var buf = MemoryOwnerBuffer.Create(8);
        // Slice(2, 3) covers bytes 2 to 4 of buf, and writing through it changes buf.
        var slice = buf.Slice(2, 3);
        slice[0] = 7;
        // slice.Slice(1, 2) is buf's bytes 3 and 4, both set to 9.
        slice.Slice(1, 2).Span.Fill(9);
        Assert.Equal(new byte[] { 0, 0, 7, 9, 9, 0, 0, 0 }, buf.Span.ToArray());
        // The slice's ArraySegment offset is counted in the owning buffer: offset 2, count 3.
        Assert.Equal(2, slice.ArraySegment.Offset);
        Assert.Equal(3, slice.ArraySegment.Count);
        // Index 3 is past the three-byte slice and throws, even though buf has room.
        Assert.Throws<IndexOutOfRangeException>(() => slice[3]);
    }
}
