/*
 * Lets an object hand back the Stream it reads and writes.
 */
using System.Diagnostics.CodeAnalysis;

namespace System.IO.Compatible
{
    public interface IAsStream
    {
        Stream AsStream();
    }
}
