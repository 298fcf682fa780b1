/*
 * Hands out a session's pending events once: GET /events/{sessionId} returns as JSON the events in
 * the shared Globals.Events list with that session id, then removes them from the list.
 */
using Nancy;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaltaLix.Common;

namespace RaltaLix.NancyModules
{
    public class EventsModule : NancyModule
    {
        public EventsModule()
        {
            Get("/events/{sessionId}", args =>
            {
                var sessionEvents = Globals.Events.Where(x => x.SessionId == Guid.Parse(args.sessionId));
                // Copied to a list first, since the response body is written later and the lazy
                // query would see the list after the removal below.
                List<VphEvent> matchedEvents = sessionEvents.ToList();
                var res = new Response()
                    .WithHeader("Access-Control-Allow-Origin", "*")
                    .WithContentType("application/json");
                res.Contents = stream =>
                {
                    using (var writer = new StreamWriter(stream))
                    {
                        writer.Write(JsonConvert.SerializeObject(matchedEvents));
                    }
                };

                Globals.Events.RemoveAll(matchedEvents.Contains);

                return res;
            });
        }
    }
}
