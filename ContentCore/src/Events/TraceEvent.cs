/*
 * Prism event carrying a trace message and its TraceType, both set once at construction and
 * read-only afterwards.
 */
using Prism.Events;
using System;

namespace ContentCore.Events
{
    public class TraceEvent : PubSubEvent<TraceEventArgs>
    { }

    public class TraceEventArgs
    {
        public string Message { get; }
        public TraceType Type { get; }

        /// <summary>
        /// A trace given only a message defaults to TraceType.Info.
        /// </summary>
        public TraceEventArgs(string message)
        : this(message, TraceType.Info)
        {
        }

        public TraceEventArgs(string message, TraceType type)
        {
            this.Message = message;
            this.Type = type;
        }
    }
}
