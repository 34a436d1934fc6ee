/*
 * Carries no payload, so subscribers receive only the notification.
 */
using Prism.Events;

namespace ContentCore.Events
{
    public class ClearTraceEvent : PubSubEvent
    {
    }
}
