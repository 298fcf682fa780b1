/*
 * Serves GET /checkscan/{sessionId} by looking up to two entries in the shared Globals.CheckScans
 * store, keyed by the session id plus "-f" and "-b", and returning those that exist as a JSON
 * array of ScannerImage.
 */
using Nancy;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using RaltaLix.Common;

namespace RaltaLix.NancyModules
{
    public class CheckScansModule : NancyModule
    {
        public CheckScansModule()
        {
            Get("/checkscan/{sessionId}", (args) =>
            {
                List<ScannerImage> imgs = new List<ScannerImage>();

                // The "-f" entry always comes before the "-b" entry; if neither key exists the
                // body is "[]" with a normal status, not a 404.
                if (Globals.CheckScans.ContainsKey(string.Format("{0}-f", args.sessionId)))
                    imgs.Add((ScannerImage)Globals.CheckScans[string.Format("{0}-f", args.sessionId)]);

                if (Globals.CheckScans.ContainsKey(string.Format("{0}-b", args.sessionId)))
                    imgs.Add((ScannerImage)Globals.CheckScans[string.Format("{0}-b", args.sessionId)]);

                return new Response
                {
                    ContentType = "application/json",
                    Contents = stream =>
                    {
                        // Disposing the writer flushes the JSON into the response stream.
                        using (var writer = new StreamWriter(stream))
                        {
                            writer.Write(JsonConvert.SerializeObject(imgs));
                        }
                    },
                    Headers = { { "Access-Control-Allow-Origin", "*" } }
                };
            });
        }
    }
}
