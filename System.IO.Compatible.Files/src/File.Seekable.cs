/*
 * Passes position, length and seek requests straight to the wrapped file stream, and Seek returns
 * the new position that the stream reports.
 */
using System.Runtime.CompilerServices;

namespace System.IO.Compatible.Files;

public partial class FileWrapper
{
    public long GetCurrentPostion()
    {
        return stream.Position;
    }

    public long GetLength()
    {
        return stream.Length;
    }

    public long Seek(
        long offset,
        SeekOrigin origin
    )
    {
        var result = stream.Seek(offset, origin);

        return result;
    }
}
