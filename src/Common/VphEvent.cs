/*
 * Plain record tying an event type and time to a session Guid, with free-form string data.
 */
using System;

namespace RaltaLix.Common
{
    internal class VphEvent
    {
        public VphEventType EventType { get; set; }
        public DateTime EventDateTime { get; set; }
        public Guid SessionId { get; set; }
        public string EventData { get; set; }
    }
}
