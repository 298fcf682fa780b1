/*
 * Serves an HTML status page reporting the process start time, the current time, the executing
 * assembly's version and a build time derived from that version.
 */
using Nancy;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace RaltaLix.NancyModules
{
    /// <summary>
    /// StatusModule
    /// </summary>
    public class StatusModule : NancyModule
    {
        /// <summary>
        /// StatusModule constructor
        /// </summary>
        public StatusModule()
        {
            // status endpoint for non-callback requests to return the status of the app
            Get("/status", args =>
            {
                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                // Treats Build as a count of days and Revision as a count of two-second units past
                // the constructed base date; for example Build 3 and Revision 1800 add three days
                // and 3600 seconds, giving one o'clock on the third day after the base.
                DateTime buildDatetime = new DateTime(2000, 1, 1).Add(new TimeSpan(ver.Build * TimeSpan.TicksPerDay + ver.Revision * 2 * TimeSpan.TicksPerSecond));

                return new Response()
                {
                    ContentType = "text/html",
                    Contents = stream =>
                    {
                        // The delegate runs when Nancy writes the response, not when the route
                        // returns, and disposing the writer flushes the HTML into the stream Nancy
                        // supplies.
                        using (StreamWriter writer = new StreamWriter(stream))
                        {
                            // Dates and the version are formatted with their default string forms
                            // under the current culture.
                            writer.Write(string.Format("<html>\r\n                                <head><title>RaltaLix - Status</title></head>\r\n                                <body>\r\n                                    <dl>\r\n                                        <dt>Start Time:</dt>\r\n                                        <dd>{0}</dd>\r\n                                        <dt>Current Time:</dt>\r\n                                        <dd>{1}</dd>\r\n                                        <dt>Version:</dt>\r\n                                        <dd>{2}</dd>\r\n                                        <dt>Build Date</dt>\r\n                                        <dd>{3}</dd>\r\n                                    </dl>\r\n                                </body>\r\n                                </html>", Process.GetCurrentProcess().StartTime, DateTime.Now, ver, buildDatetime));
                        }
                    },
                    Headers =
                            {
                                {"Access-Control-Allow-Origin", "*"}
                            }
                };
            });
        }
    }
}
