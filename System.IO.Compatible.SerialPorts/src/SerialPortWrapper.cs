/*
 * Adapts a serial port to the reader and writer interfaces by forwarding reads, writes and flushes
 * to the port's base stream. Reads built on ReadAsync share its cancellation hook, which discards
 * pending input while the port is open, and ReadUntilAsync layers single-byte reads over
 * ReadExactlyAsync to find a terminator.
 */
namespace System.IO.Compatible.SerialPorts;

public class SerialPortWrapper(Ports.SerialPort serialPort) : IReader, IWriter {
    private void DiscardInBuffer() {
        if (serialPort.IsOpen) {
            serialPort.DiscardInBuffer();
        }
    }

    public async Threading.Tasks.Task<int> ReadAsync(IMemoryBuffer memory, Threading.CancellationToken cancellationToken) {
        using Threading.CancellationTokenRegistration cancellationTokenRegistration = cancellationToken.Register(DiscardInBuffer);
        return await serialPort.BaseStream.ReadAsync(memory, cancellationToken);
    }
    public async Threading.Tasks.Task ReadExactlyAsync(IMemoryBuffer memory, Threading.CancellationToken cancellationToken)
    {
        var left = memory.Slice(0, memory.Length);
        while (left.Length != 0)
        {
            var read = await ReadAsync(left, cancellationToken);
            // A zero-byte read means the stream ended before the buffer filled.
            if (read == 0)
            {
                throw new EndOfStreamException();
            }
            left = left.Slice(read, left.Length - read);
        }
    }

    public async Threading.Tasks.Task<IMemoryBuffer> ReadUntilAsync(IMemoryBuffer tail, Threading.CancellationToken cancellationToken)
    {
        var buffer = MemoryOwnerBuffer.Create(Math.Max(512, tail.Length));
        var length = 0;
        while (!cancellationToken.IsCancellationRequested)
        {
            // The buffer doubles when its free space can't hold the tail; for example, with a tail
            // of 2 at length 511 of 512, it grows to 1024.
            if (buffer.Length - length < tail.Length)
            {
                var newBuffer = MemoryOwnerBuffer.Create(buffer.Length * 2);
                buffer.Span.CopyTo(newBuffer.Span);
                buffer.Dispose();
                buffer = newBuffer;
            }
            using var readBuffer = buffer.Slice(length, 1);
            await ReadExactlyAsync(readBuffer, cancellationToken);
            length += readBuffer.Length;
            // Only the last tail.Length bytes are compared, so the terminator stays in the result.
            if (length >= tail.Length && buffer.Span.Slice(length - tail.Length, tail.Length).SequenceEqual(tail.Span))
                break;
        }
        return buffer.ChangeLength(length);
    }

    public Threading.Tasks.Task FlushAsync(Threading.CancellationToken cancellationToken) {
        return serialPort.BaseStream.FlushAsync(cancellationToken);
    }

    public Threading.Tasks.Task WriteAsync(IMemoryBuffer memory, Threading.CancellationToken cancellationToken) {
        return serialPort.BaseStream.WriteAsync(memory, cancellationToken);
    }
}
