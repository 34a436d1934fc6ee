/*
 * Asynchronous writing of an IMemoryBuffer's bytes and flushing of the target.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace System.IO.Compatible
{
    public interface IWriter
    {
        Task WriteAsync(IMemoryBuffer memory, CancellationToken cancellationToken);

        Task FlushAsync(CancellationToken cancellationToken);
    }
}
