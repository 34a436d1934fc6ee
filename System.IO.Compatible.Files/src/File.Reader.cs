/*
 * Reads from the wrapped file stream into memory buffers in three ways: a single read, a read that
 * fills a whole buffer, and a read that collects bytes until a given byte sequence appears.
 * ReadExactlyAsync loops over ReadAsync, and ReadUntilAsync calls ReadExactlyAsync one byte at a
 * time.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace System.IO.Compatible.Files;

public partial class FileWrapper
{
    public async Task<int> ReadAsync(
        IMemoryBuffer memory,
        CancellationToken cancellationToken
    )
    {
        var read = await stream.ReadAsync(
            memory, cancellationToken
        );

        return read;
    }

    public async Task ReadExactlyAsync(
        IMemoryBuffer memory,
        CancellationToken cancellationToken
    )
    {
        var leftMemory = memory.Slice(0, memory.Length);
        // Each pass shrinks the window by the bytes just read. A zero-byte read means the stream
        // ended before the buffer filled, so EndOfStreamException is thrown.
        while (leftMemory.Length > 0)
        {
            var read = await ReadAsync(
                leftMemory, cancellationToken
            );

            if (read == 0)
                throw new EndOfStreamException();
            
            leftMemory = leftMemory.Slice(read, leftMemory.Length - read);
        }
    }

    public async Task<IMemoryBuffer> ReadUntilAsync(
        IMemoryBuffer tail,
        CancellationToken cancellationToken
    )
    {
        var tempMemory = MemoryOwnerBuffer.Create(Math.Max(512, tail.Length));

        var currentLength = 0;

        while (true)
        {
            // On cancellation, the bytes gathered so far are returned, even though they do not end
            // with the tail.
            if (cancellationToken.IsCancellationRequested)
                break;

            // The buffer doubles once fewer than tail.Length bytes remain free. For example, with
            // a 4-byte tail, a 512-byte buffer holding 509 bytes grows to 1024.
            if (tempMemory.Length - currentLength < tail.Length)
            {
                var newMemory = MemoryOwnerBuffer.Create(tempMemory.Length * 2);
                tempMemory.Span.CopyTo(newMemory.Span);
                tempMemory.Dispose();

                tempMemory = newMemory;
            }

            using var tempReadMemory = tempMemory.Slice(currentLength, 1);

            await ReadExactlyAsync(
                tempReadMemory,
                cancellationToken
            );

            currentLength += tempReadMemory.Length;

            // Only the last tail.Length bytes are compared, so a match ends the loop with the tail
            // included in the result.
            if (currentLength >= tail.Length)
                if (tempMemory.Span.Slice(currentLength - tail.Length, tail.Length).SequenceEqual(tail.Span))
                    break;
        }

        return tempMemory.ChangeLength(currentLength);
    }
}
