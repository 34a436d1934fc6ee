/*
 * Asynchronous reads into an IMemoryBuffer: one read of any size, an exact fill, or reading until
 * a tail byte pattern appears.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace System.IO.Compatible
{
    public interface IReader
    {
        Task<int> ReadAsync(IMemoryBuffer memory, CancellationToken cancellationToken);

        Task ReadExactlyAsync(IMemoryBuffer memory, CancellationToken cancellationToken);

        Task<IMemoryBuffer> ReadUntilAsync(IMemoryBuffer tail, CancellationToken cancellationToken);
    }
}
