/*
 * Bridges IMemoryBuffer to the array-based Stream ReadAsync and WriteAsync overloads by passing
 * the buffer's ArraySegment array, offset and count.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace System.IO.Compatible
{
    public static class StreamExtensions
    {
        public static Task<int> ReadAsync(this Stream stream, IMemoryBuffer memory, CancellationToken cancellationToken)
        {
            // The count returned is whatever the stream delivers, which can be fewer than Count.
            return stream.ReadAsync(memory.ArraySegment.Array!, memory.ArraySegment.Offset, memory.ArraySegment.Count, cancellationToken);
        }

        public static Task WriteAsync(this Stream stream, IMemoryBuffer memory, CancellationToken cancellationToken)
        {
            return stream.WriteAsync(memory.ArraySegment.Array!, memory.ArraySegment.Offset, memory.ArraySegment.Count, cancellationToken);
        }
    }
}
