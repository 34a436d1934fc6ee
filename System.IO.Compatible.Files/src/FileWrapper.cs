/*
 * Holds the caller's FileStream, which all of FileWrapper's read, write and seek methods use, and
 * AsStream returns that same stream instance.
 */
using System.Runtime.CompilerServices;

namespace System.IO.Compatible.Files;

public partial class FileWrapper
    : IReader,
        ISeekable,
        IWriter,
        IAsStream
{
    private readonly FileStream stream;

    public FileWrapper(
        FileStream stream
    )
    {
        this.stream = stream;
    }

    public Stream AsStream()
    {
        return stream;
    }
}
