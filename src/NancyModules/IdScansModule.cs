/*
 * Serves GET /idscan/{sessionId} by reading the single "{sessionId}-id" entry from the shared
 * Globals.IdScans store and returning it as a JSON array of ScannerImage, with a wildcard CORS
 * header.
 */
using Nancy;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using RaltaLix.Common;

namespace RaltaLix.NancyModules
{
    public class IdScansModule : NancyModule
    {
        public IdScansModule()
        {
            Get("/idscan/{sessionId}", (args) =>
            {
                List<ScannerImage> imgs = new List<ScannerImage>();

                // A missing key yields "[]" with a normal status, so callers must check the
                // array's length, not the status code.
                if (Globals.IdScans.ContainsKey(string.Format("{0}-id", args.sessionId)))
                    imgs.Add((ScannerImage)Globals.IdScans[string.Format("{0}-id", args.sessionId)]);

                return new Response
                {
                    ContentType = "application/json",
                    Contents = stream =>
                    {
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
