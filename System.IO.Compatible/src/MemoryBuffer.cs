/*
 * A value-type view over a window of a byte array, given by offset and length, with an optional
 * shared MemoryStates for named state. Every view property is rebuilt from the array, offset and
 * length, so copies and slices share the same bytes. Slice keeps the array and states and only
 * shifts the offset. Dispose does nothing because the view owns no memory. ToString is written out
 * by hand to list the view properties.
 */
using System.Text;

namespace System.IO.Compatible
{
    public readonly record struct MemoryBuffer : IMemoryBuffer
    {
        private readonly int _length;

        private readonly byte[] _array;

        private readonly int _offset;

        private readonly MemoryStates? _states;

        public MemoryBuffer(byte[] array, int offset, int length, MemoryStates? states)
        {
            _array = array;
            _offset = offset;
            _length = length;
            _states = states;
        }

        public Memory<byte> Memory => _array.AsMemory(_offset, _length);

        public Span<byte> Span => Memory.Span;

        public int Length => _length;

        public ArraySegment<byte> ArraySegment => new ArraySegment<byte>(_array, _offset, Length);

        public ref byte this[int index]
        {
            get
            {
                // Casting to uint turns a negative index into a large value, so one comparison
                // rejects both index < 0 and index >= Length.
                if ((uint)index >= (uint)Length)
                {
                    throw new IndexOutOfRangeException();
                }
                return ref Span[index];
            }
        }

        public IMemoryBuffer Slice(int offset, int length)
        {
            // Offset is relative to this view: a view at offset 10 sliced with offset 4 starts at
            // array index 14. The length is not checked here, so Memory throws later if the window
            // runs past the array end.
            return new MemoryBuffer(_array, _offset + offset, length, _states);
        }

        public void Dispose()
        {
            // no need to do anything when using `Memory` or `Span`
        }

        public ArraySegment<byte> GetArraySegment()
        {
            return ArraySegment;
        }

        public void SetState(string name, object? state)
        {
            // Without a MemoryStates the value is dropped.
            _states?.SetState(name, state);
        }

        public bool TryGetState(string name, out object? state)
        {
            state = null;
            // Reports false with a null state when no MemoryStates is attached.
            return _states?.TryGetState(name, out state) ?? false;
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("MemoryBuffer");
            builder.Append(" { ");
            // Adds a space only when members were written, giving "MemoryBuffer { ... }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Memory = ");
            builder.Append(Memory.ToString());
            builder.Append(", Span = ");
            builder.Append(Span.ToString());
            builder.Append(", Length = ");
            builder.Append(Length.ToString());
            builder.Append(", ArraySegment = ");
            builder.Append(ArraySegment.ToString());
            return true;
        }
    }
}
