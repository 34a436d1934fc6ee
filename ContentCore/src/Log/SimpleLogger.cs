using System;
using ContentCore.Abstracts;
using ContentCore.Events;
using Localization;

namespace ContentCore.Log
{
    /// <summary>
    /// Publishes every trace line as a TraceEvent; the program's trace view subscribes to
    /// TraceEvent and clears itself on ClearTraceEvent.
    /// </summary>
    public class SimpleLogger : ISimpleLogger
    {
        public static TraceEvent TraceEvent { get; } = new TraceEvent();

        public static ClearTraceEvent ClearTraceEvent { get; } = new ClearTraceEvent();

        /// <summary>
        /// A SPNotOpen line without text shows the localized "serial port not open".
        /// </summary>
        public void Trace(string message, TraceType type = TraceType.Info)
        {
            if (type == TraceType.SPNotOpen && string.IsNullOrEmpty(message)) message = LanguageManager.Instance.getLocaltionStr("SerialNotOpen");
            TraceEvent.Publish(new TraceEventArgs(message, type));
        }

        public void Error(Exception ex, string message = null)
        {
            TraceEvent.Publish(new TraceEventArgs(message == null ? ex.ToString() : message + " " + ex.Message, TraceType.Error));
        }
    }
}
