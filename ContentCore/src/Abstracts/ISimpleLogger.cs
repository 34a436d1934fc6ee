using System;
using ContentCore.Events;

namespace ContentCore.Abstracts
{
    /// <summary>
    /// The trace sink every panel, form and transfer writes to.
    /// </summary>
    public interface ISimpleLogger
    {
        void Trace(string message, TraceType type = TraceType.Info);

        void Error(Exception ex, string message = null);
    }
}
