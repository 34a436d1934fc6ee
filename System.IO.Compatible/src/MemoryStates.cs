/*
 * Thread-safe map of named state objects attached to a buffer, backed by a ConcurrentDictionary
 * the caller may supply. Setting an existing name replaces its value. Dispose disposes each value
 * that implements IDisposable but leaves the entries in place.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

namespace System.IO.Compatible
{
    public class MemoryStates : IDisposable
    {
        private readonly ConcurrentDictionary<string, object?> _states;

        public MemoryStates(ConcurrentDictionary<string, object?>? states)
        {
            _states = states ?? new ConcurrentDictionary<string, object?>();
        }

        public void SetState(string name, object? state)
        {
            _states.AddOrUpdate(name, state, (_, _) => state);
        }

        public bool TryGetState(string name, out object? state)
        {
            return _states.TryGetValue(name, out state);
        }

        public void Dispose()
        {
            foreach (var state in _states.Values)
            {
                if (state is IDisposable disposable)
                {
                    disposable.Dispose();
                }
            }
        }
    }
}
