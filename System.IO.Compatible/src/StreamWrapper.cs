/*
 * Adapts a Stream to the IReader, ISeekable, IWriter and IAsStream interfaces. Before each call it
 * checks CanRead, CanSeek or CanWrite and throws NotSupportedException when the capability is
 * missing. Reads and writes go through the StreamExtensions overloads that take an IMemoryBuffer.
 * ReadExactlyAsync loops ReadAsync over a shrinking slice. ReadUntilAsync reads one byte at a time
 * into a growing pooled buffer until the bytes read end with the tail pattern. The stream is not
 * disposed here.
 */
using System.Buffers;
using System.IO.Compatible.Memory;
using System.Threading;
using System.Threading.Tasks;

namespace System.IO.Compatible
{
    public class StreamWrapper : IReader, ISeekable, IWriter, IAsStream
    {
        private readonly Stream _stream;

        public StreamWrapper(Stream stream)
        {
            _stream = stream;
        }

        public async Task<int> ReadAsync(IMemoryBuffer memory, CancellationToken cancellationToken)
        {
            if (_stream.CanRead)
            {
                // Resolves to the StreamExtensions overload, which passes the buffer's array
                // segment.
                var len = await _stream.ReadAsync(memory, cancellationToken);
                return len;
            }
            throw new NotSupportedException("Stream is not readable.");
        }

        public async Task ReadExactlyAsync(IMemoryBuffer memory, CancellationToken cancellationToken)
        {
            if (_stream.CanRead)
            {
                // Working on a slice leaves the caller's buffer object unchanged, while the slice
                // shares its bytes.
                var buffer = memory.Slice(0, memory.Length);
                while (buffer.Length != 0)
                {
                    var len = await ReadAsync(buffer, cancellationToken);
                    // A zero-length read means the stream ended before the buffer was filled.
                    if (len == 0)
                    {
                        throw new EndOfStreamException();
                    }
                    // Example: with 10 bytes wanted and 4 read, the next slice covers the
                    // remaining 6 bytes, starting 4 bytes later.
                    buffer = buffer.Slice(len, buffer.Length - len);
                }
                return;
            }
            throw new NotSupportedException("Stream is not readable.");
        }

        public async Task<IMemoryBuffer> ReadUntilAsync(IMemoryBuffer tail, CancellationToken cancellationToken)
        {
            if (_stream.CanRead)
            {
                // At least 512 bytes, or the tail length if that is longer, so a first match fits
                // without growing.
                var bytes = MemoryOwnerBuffer.Create(Math.Max(512, tail.Length));
                int offset = 0;
                // If cancellation is seen at the top of the loop, the loop ends and the bytes read
                // so far are returned without an error.
                while (cancellationToken.IsCancellationRequested == false)
                {
                    // Doubling always leaves room for at least tail.Length more bytes. With a
                    // 512-byte buffer and a 4-byte tail, growth happens once offset passes 508.
                    if (bytes.Length - offset < tail.Length)
                    {
                        var newBytes = MemoryOwnerBuffer.Create(bytes.Length * 2);
                        bytes.Span.CopyTo(newBytes.Span);
                        bytes.Dispose();
                        bytes = newBytes;
                    }
                    // Reading one byte at a time means nothing past the end of the tail is taken
                    // from the stream.
                    var buffer = bytes.Slice(offset, 1);
                    try
                    {
                        await ReadExactlyAsync(buffer, cancellationToken);
                        offset += buffer.Length;
                        // Compares the last tail.Length bytes read with the tail; the tail stays
                        // in the returned data. An empty tail matches after the first byte.
                        if (offset >= tail.Length && bytes.Span.Slice(offset - tail.Length, tail.Length).SequenceEqual(tail.Span))
                        {
                            break;
                        }
                    }
                    finally
                    {
                        // Disposing the slice view frees nothing; the pooled array stays owned by
                        // bytes.
                        buffer.Dispose();
                    }
                }
                // Moves the pooled array into a buffer whose Length is the number of bytes read.
                // The caller must dispose it to return the array.
                return bytes.ChangeLength(offset);
            }
            throw new NotSupportedException("Stream is not readable.");
        }

        public long GetCurrentPostion()
        {
            if (_stream.CanSeek)
            {
                return _stream.Position;
            }
            throw new NotSupportedException("Stream is not seekable.");
        }

        public long GetLength()
        {
            if (_stream.CanSeek)
            {
                return _stream.Length;
            }
            throw new NotSupportedException("Stream is not seekable.");
        }

        public long Seek(long offset, SeekOrigin origin)
        {
            if (_stream.CanSeek)
            {
                // Returns the new position reported by the stream.
                return _stream.Seek(offset, origin);
            }
            throw new NotSupportedException("Stream is not seekable.");
        }

        public Task FlushAsync(CancellationToken cancellationToken)
        {
            if (_stream.CanWrite)
            {
                return _stream.FlushAsync(cancellationToken);
            }
            throw new NotSupportedException("Stream is not writable.");
        }

        public Task WriteAsync(IMemoryBuffer memory, CancellationToken cancellationToken)
        {
            if (_stream.CanWrite)
            {
                return _stream.WriteAsync(memory, cancellationToken);
            }
            throw new NotSupportedException("Stream is not writable.");
        }

        /// <summary>
        /// Returns the wrapped stream itself, so using it directly moves the same position this
        /// wrapper reads from.
        /// </summary>
        public Stream AsStream()
        {
            return _stream;
        }
    }
}
