/*
 * Holds an array rented from the shared ArrayPool and returns it on Dispose. After that, Array,
 * GetInner, GetMemory and GetSpan throw ObjectDisposedException.
 */
using System.Buffers;
using System.Diagnostics.CodeAnalysis;

namespace System.IO.Compatible
{
    public class MemoryOwnerWrapper : IDisposable
    {
        private byte[] _array;

        private bool _disposed = false;

        public MemoryOwnerWrapper(byte[] array)
        {
            _array = array;
        }

        public byte[] Array =>
            _disposed ?
            throw new ObjectDisposedException(nameof(MemoryOwnerWrapper)) :
            _array;

        public byte[] GetInner => Array!;

        public Memory<byte> GetMemory()
        {
            return Array.AsMemory();
        }

        public Span<byte> GetSpan()
        {
            return Array.AsSpan();
        }

        public void Dispose()
        {
            // A second Dispose throws in the Array getter before Return, so the array is never
            // returned to the pool twice.
            ArrayPool<byte>.Shared.Return(Array!);
            _disposed = true;
        }
    }
}
