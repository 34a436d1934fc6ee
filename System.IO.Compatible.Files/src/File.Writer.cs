/*
 * Forwards writes and flushes to the wrapped file stream. Written data may stay buffered in the
 * stream until FlushAsync is awaited.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace System.IO.Compatible.Files;

public partial class FileWrapper
{
    public Task FlushAsync(CancellationToken cancellationToken)
    {
        return stream.FlushAsync( cancellationToken );
    }

    public Task WriteAsync(IMemoryBuffer memory, CancellationToken cancellationToken)
    {
        return stream.WriteAsync(memory, cancellationToken);
    }
}
