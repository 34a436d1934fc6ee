/*
 * Converts between strings and byte memory through a given Encoding. It pins the string and span
 * so the pointer-based Encoding overloads can be used, and the Memory overloads just forward to
 * the Span ones.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace System.IO.Compatible.Memory
{
    public static class MemoryExtensions
    {
        public static int FillStringToMemory(this Memory<byte> memory, string content, Encoding encoding)
        {
            return memory.Span.FillStringToSpan(content, encoding);
        }

        public static unsafe int FillStringToSpan(this Span<byte> span, string content, Encoding encoding)
        {
            // Pinning keeps the garbage collector from moving the string or span while the encoder
            // works on raw pointers.
            fixed (char* chars = content)
            fixed (byte* bytes = &MemoryMarshal.GetReference(span))
            {
                // Returns the number of bytes written; when the encoded string does not fit in
                // span.Length, the encoding throws rather than truncating.
                return encoding.GetBytes(chars, content.Length, bytes, span.Length);
            }
        }

        public static string MemoryToString(this Memory<byte> memory, Encoding encoding)
        {
            return memory.Span.SpanToString(encoding);
        }
        /// <summary>
        /// An empty span can give a null pointer with a length of 0, so it returns an empty
        /// string without calling the encoding.
        /// </summary>
        public static unsafe string SpanToString(this Span<byte> span, Encoding encoding)
        {
            if (span.Length == 0)
            {
                return string.Empty;
            }
            fixed (byte* bytes = &MemoryMarshal.GetReference(span))
            {
                return encoding.GetString(bytes, span.Length);
            }
        }

    }
}
