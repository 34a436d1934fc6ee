/*
 * Position, length and seeking for a source with random access.
 */
namespace System.IO.Compatible
{
    public interface ISeekable
    {
        long GetCurrentPostion();

        long GetLength();

        long Seek(long offset, SeekOrigin origin);
    }
}
