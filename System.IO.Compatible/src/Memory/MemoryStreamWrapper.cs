/*
 * Adapts a MemoryStream to the library's reader, seekable and writer interfaces, passing reads,
 * writes, flushes and seeks straight to the wrapped stream. ReadExactlyAsync builds on ReadAsync
 * by looping until a buffer is full. ReadUntilAsync builds on ReadExactlyAsync by pulling one byte
 * at a time into a growing buffer until the bytes read end with a given tail. Reads, writes and
 * Seek all move the wrapped stream's single position.
 */
using System.Threading;
using System.Threading.Tasks;

namespace System.IO.Compatible.Memory
{
    public class MemoryStreamWrapper : IReader, ISeekable, IWriter
    {
        /// <summary>
        /// Wrapped stream that every member delegates to, so its position is shared by all calls.
        /// </summary>
        private readonly MemoryStream t;

        /// <summary>
        /// メモリストリームリーダライタ
        /// </summary>
        /// <param name="stream">ストリーム</param>
        public MemoryStreamWrapper(MemoryStream stream)
        {
            t = stream;
        }

        /// <summary>
        /// 読み取る
        /// </summary>
        /// <param name="memory">メモリバッファストリーム</param>
        /// <param name="cancellationToken">キャンセルトークン</param>
        public async Task<int> ReadAsync(IMemoryBuffer memory, CancellationToken cancellationToken)
        {
            return await t.ReadAsync(memory, cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// 指定した長さを読み取る
        /// </summary>
        /// <param name="memory">メモリバッファストリーム</param>
        /// <param name="cancellationToken">キャンセルトークン</param>
        /// <returns>完了</returns>
        public async Task ReadExactlyAsync(IMemoryBuffer memory, CancellationToken cancellationToken)
        {
            var buffer = memory.Slice(0, memory.Length);
            // Each pass asks only for what is still missing: for a 10-byte buffer, a read of 4
            // leaves a 6-byte slice for the next pass.
            while (0 < buffer.Length)
            {
                var length = await ReadAsync(buffer, cancellationToken)
                    .ConfigureAwait(false);
                // A zero-length read means the stream ended before the buffer was filled, so a
                // short read is reported as an exception rather than as a partial result.
                if (length == 0)
                {
                    throw new EndOfStreamException();
                }
                buffer = buffer.Slice(length, buffer.Length - length);
            }
        }

        /// <summary>
        /// 終端まで読み取る
        /// </summary>
        /// <param name="tail">終端</param>
        /// <param name="cancellationToken">キャンセルトークン</param>
        /// <returns>終端を含むバッファ</returns>
        public async Task<IMemoryBuffer> ReadUntilAsync(IMemoryBuffer tail, CancellationToken cancellationToken)
        {
            // Initial capacity is at least 512 bytes, or the tail's length if that is larger.
            var buffer = MemoryOwnerBuffer.Create(Math.Max(512, tail.Length));
            var length = 0;
            // Cancellation ends the loop quietly and returns what was read so far, without the
            // tail. End of stream before the tail instead throws from ReadExactlyAsync.
            while (!cancellationToken.IsCancellationRequested)
            {
                // Doubles the buffer once fewer than tail-length bytes are free, copying the old
                // contents and disposing the old buffer. With a 4-byte tail and 512 bytes, growth
                // to 1024 happens when 509 bytes are held.
                if (buffer.Length - length < tail.Length)
                {
                    var newBuffer = MemoryOwnerBuffer.Create(buffer.Length * 2);
                    buffer.Span.CopyTo(newBuffer.Span);
                    buffer.Dispose();
                    buffer = newBuffer;
                }
                // Reads one byte per pass so nothing past the tail is consumed from the stream.
                // The slice is disposed at the end of each pass.
                using var readBuffer = buffer.Slice(length, 1);
                await ReadExactlyAsync(readBuffer, cancellationToken)
                    .ConfigureAwait(false);
                length += readBuffer.Length;
                // Compares only the last tail-length bytes read, so the match is found as soon as
                // the tail completes.
                if (length >= tail.Length && buffer.Span.Slice(length - tail.Length, tail.Length).SequenceEqual(tail.Span))
                {
                    break;
                }
            }
            // Gives the result the count of bytes actually read, tail included.
            return buffer.ChangeLength(length);
        }

        /// <summary>
        /// 現在のポジションを取得する
        /// </summary>
        public long GetCurrentPostion()
        {
            return t.Position;
        }

        /// <summary>
        /// 長さを取得する
        /// </summary>
        public long GetLength()
        {
            return t.Length;
        }

        /// <summary>
        /// シークする
        /// </summary>
        /// <param name="offset">オフセット</param>
        /// <param name="origin">シーク方法</param>
        public long Seek(long offset, SeekOrigin origin)
        {
            return t.Seek(offset, origin);
        }

        /// <summary>
        /// フラッシュする
        /// </summary>
        /// <returns>完了</returns>
        public Task FlushAsync(CancellationToken cancellationToken)
        {
            return t.FlushAsync(cancellationToken);
        }

        /// <summary>
        /// バッファを書き込む
        /// </summary>
        /// <param name="memory">バッファ</param>
        public Task WriteAsync(IMemoryBuffer memory, CancellationToken cancellationToken)
        {
            return t.WriteAsync(memory, cancellationToken);
        }
    }
}
