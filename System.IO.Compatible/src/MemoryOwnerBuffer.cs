/*
 * Owns a pooled byte array through a MemoryOwnerWrapper and exposes its first Length bytes; the
 * rented array can be larger than Length. Create rents from the shared ArrayPool and either runs
 * an initializer over the whole array or zero-fills it. ChangeLength hands the array and states to
 * a new buffer and clears its own fields, after which this instance throws ObjectDisposedException
 * on access and its Dispose does nothing. Slices are MemoryBuffer views over the same array that
 * do not own it, so they must not be used after the owner is disposed.
 */
using System.Buffers;
using System.IO.Compatible.Memory;

namespace System.IO.Compatible
{
    public record MemoryOwnerBuffer : IMemoryBuffer
    {
        /// <summary>
        /// Null after ChangeLength moves ownership away; CachedMemory then throws.
        /// </summary>
        private MemoryOwnerWrapper? _cachedMemory;

        private int _length;

        private MemoryStates? _states;

        public MemoryOwnerBuffer(MemoryOwnerWrapper memoryOwnerWrapper, int length, MemoryStates? states)
        {
            _cachedMemory = memoryOwnerWrapper;
            _length = length;
            _states = states;
        }

        public Memory<byte> Memory =>
            CachedMemory.GetMemory().Slice(0, Length);

        public Span<byte> Span =>
            CachedMemory.GetSpan().Slice(0, Length);

        public int Length => _length;

        public ref byte this[int index]
        {
            get
            {
                if ((uint)index >= (uint)Length)
                {
                    throw new IndexOutOfRangeException();
                }
                return ref Span[index];
            }
        }

        public void Dispose()
        {
            // Returns the array to the pool and disposes every state value that implements
            // IDisposable.
            _cachedMemory?.Dispose();
            _states?.Dispose();
        }

        public MemoryOwnerBuffer ChangeLength(int length)
        {
            // The new buffer always gets a MemoryStates, an empty one if this one had none. The
            // new length is not checked against the rented array size.
            var @new = new MemoryOwnerBuffer(CachedMemory, length, _states ?? new MemoryStates(null));
            _cachedMemory = null;
            _states = null;
            return @new;
        }

        private MemoryOwnerWrapper CachedMemory =>
            _cachedMemory ??
            throw new ObjectDisposedException(nameof(MemoryOwnerBuffer));

        public static MemoryOwnerBuffer Create(string content, System.Text.Encoding encoding)
        {
            // GetByteCount gives the exact size, so Length equals the encoded length even when the
            // pool rents a larger array.
            return Create(
                encoding.GetByteCount(content),
                memory => memory.FillStringToMemory(content, encoding));
        }

        public void SetState(string name, object? state)
        {
            _states?.SetState(name, state);
        }

        public bool TryGetState(string name, out object? state)
        {
            state = null;
            return _states?.TryGetState(name, out state) ?? false;
        }

        /// <summary>
        /// Starts at index 0 of the inner array, matching Span and Memory.
        /// </summary>
        public ArraySegment<byte> ArraySegment =>
            new(
                CachedMemory.GetInner,
                0,
                Length);

        public IMemoryBuffer Slice(int offset, int length)
        {
            // Offset counts from the start of the rented array and the view shares this buffer's
            // states. Disposing the slice leaves the array rented.
            return new MemoryBuffer(CachedMemory.GetInner, offset, length, _states);
        }

        public ArraySegment<byte> GetArraySegment()
        {
            return ArraySegment;
        }

        public void Grow(int length)
        {
            // Only growth is allowed; an equal or smaller length throws.
            if (length <= Length)
            {
                throw new ArgumentException(nameof(length));
            }
            var memoryWrapper = new MemoryOwnerWrapper(ArrayPool<byte>.Shared.Rent(length));
            // Copies only the first Length bytes. The rest of the new array keeps whatever the
            // pool left in it.
            Span.CopyTo(memoryWrapper.Array.AsSpan());
            // The old array goes back to the pool only after its bytes are copied.
            _cachedMemory?.Dispose();
            _cachedMemory = memoryWrapper;
            _length = length;
        }

        public static MemoryOwnerBuffer Create(int length, Action<Memory<byte>>? init = null, MemoryStates? states = null)
        {
            var bytes = ArrayPool<byte>.Shared.Rent(length);
            if (init != null)
            {
                // The initializer sees the whole rented array, which may be longer than length.
                init.Invoke(bytes.AsMemory());
            }
            else
            {
                // Pooled arrays can hold earlier data, so without an initializer the array is
                // cleared.
                bytes.AsSpan().Fill(0);
            }
            return new MemoryOwnerBuffer(new MemoryOwnerWrapper(bytes), length, states ?? new MemoryStates(null));
        }
    }
}
