/*
 * Handles GET /closeform/{sessionId} by passing the session id to Program.CloseForm, then replying
 * 200 with no body and a wildcard CORS header.
 */
using Nancy;

namespace RaltaLix.NancyModules
{
    public class CloseFormModule : NancyModule
    {
        public CloseFormModule()
        {
            Get("/closeform/{sessionId}", (args) =>
            {
                Program.CloseForm(args.sessionId);
                return new Response { StatusCode = HttpStatusCode.OK, Headers = { { "Access-Control-Allow-Origin", "*" } } };
            });
        }
    }
}
