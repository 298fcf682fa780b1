namespace RaltaLix.NancyModules
{
    using Nancy;
    using Newtonsoft.Json;

    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    using RaltaLix.Common;

    public class DocumentScansModule : NancyModule
    {
        /// <summary>
        /// Nancy module that implements endpoints for the processing of document scans.
        /// </summary>
        public DocumentScansModule()
        {
            // Endpoint for getting the meta-data of any captured document scans.
            this.Get<Response>("/docscan/{sessionId}",
                (args) =>
                {
                    // NOTE: HTTP CORS headers are added so that the returned data
                    // can be accessed on a web page in a browser.

                    var docs = new List<DocumentScan>();

                    // At most one scan is listed. An unknown session still gets 200 with an empty
                    // JSON array, not a 404.
                    if (Globals.DocumentScans.ContainsKey(args.sessionId.ToString()))
                        docs.Add((DocumentScan)Globals.DocumentScans[args.sessionId.ToString()]);

                    return new Response()
                    {
                        ContentType = "application/json",
                        Contents = stream => {
                            // Disposing the writer flushes the serialized JSON into the response
                            // stream before Nancy finishes the reply.
                            using (var writer = new StreamWriter(stream)) {
                                writer.Write(JsonConvert.SerializeObject(docs));
                            }
                        },
                        Headers = { 
                            { "Access-Control-Allow-Origin", "*" }
                        }
                    };
                });

            // Endpoint for downloading a specific document scan.
            this.Get<Response>("/docscan/{sessionId}/data",
               (args) =>
               {
                   // NOTE: HTTP CORS headers are added so that the returned data
                   // can be accessed on a web page in a browser.

                   Response response = new Response();
                   response.Headers.Add("Access-Control-Allow-Origin", "*");

                   // An unknown session gets 404 with no body. The CORS header added above is
                   // still sent.
                   if (Globals.DocumentScans.ContainsKey(args.sessionId.ToString()))
                   {
                       DocumentScan doc = Globals.DocumentScans[args.sessionId.ToString()];
                       // The suffix match ignores case, so "scan.PDF" is served as
                       // application/pdf. Every other name is served as image/jpg.
                       response.ContentType = doc.FileName.EndsWith("pdf", true, CultureInfo.InvariantCulture) ? "application/pdf" : "image/jpg";
                       response.Contents = s =>
                       {
                           // This runs only when Nancy writes the body, after the handler has
                           // returned.
                           using (var stream = new MemoryStream(doc.DocumentData))
                           {
                               stream.CopyTo(s);
                           }
                       };
                   }
                   else
                      response.StatusCode = HttpStatusCode.NotFound;
                   return response;
               });
        }
    }
}
