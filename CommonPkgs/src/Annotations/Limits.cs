/*
 * Holds internal compile-time constants for buffer sizes, retry count, millisecond timeouts, mode
 * flags, and byte-sized lengths and marker codes.
 */
namespace Annotations
{
	internal static class Limits
	{
		internal const int BufferSize = 128;
		internal const int LargeBufferSize = 1024;
		internal const int RetryCount = 3;
		/// <summary>
		/// Every timeout and the poll interval is 3000 ms, which is three seconds.
		/// </summary>
		internal const int RequestTimeoutMs = 3000;
		internal const int PollIntervalMs = 3000;
		internal const int ConnectTimeoutMs = 3000;
		internal const int ReadTimeoutMs = 3000;
		internal const int WriteTimeoutMs = 3000;
		internal const int IdleTimeoutMs = 3000;
		/// <summary>
		/// Each mode value is a distinct single bit, so modes combine with bitwise OR; for example,
		/// read plus write gives 3.
		/// </summary>
		internal const byte ModeRead = 1;
		internal const byte ModeWrite = 2;
		internal const byte ModeExecute = 4;
		internal const byte HeaderLength = 6;
		internal const byte PacketLength = 21;
		internal const byte HashSize = 24;
		internal const byte MarkerCode = 67;
		internal const byte EndMarker = 26;
	}
}
