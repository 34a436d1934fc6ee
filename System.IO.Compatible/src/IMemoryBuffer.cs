/*
 * Describes a byte buffer seen as Memory, Span or ArraySegment, which can be sliced and disposed
 * and carries named state objects alongside its bytes.
 */
using System.Diagnostics.CodeAnalysis;

namespace System.IO.Compatible
{
    public interface IMemoryBuffer : IDisposable
    {
        Memory<byte> Memory { get; }

        Span<byte> Span { get; }

        ArraySegment<byte> ArraySegment { get; }

        int Length { get; }

        ref byte this[int index] { get; }

        IMemoryBuffer Slice(int offset, int length);

        ArraySegment<byte> GetArraySegment();

        void SetState(string name, object? state);

        bool TryGetState(string name, out object? state);
    }
}
