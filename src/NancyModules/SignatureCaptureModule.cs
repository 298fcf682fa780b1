/*
 * Starts signature capture for a browser request: a dsurl query value that
 * Globals.IsDataServicesUrl rejects gets 400; otherwise it becomes the shared
 * Globals.DataServicesBaseUrl and, when dev is "topaz", the route's ids go in ModuleStartOptions
 * to Program.StartModule on a new thread.
 */
using Nancy;
using System.Threading;
using RaltaLix.SignatureDevices.TopazPad;

namespace RaltaLix.NancyModules
{
    public class SignatureCaptureModule : NancyModule
    {
        public SignatureCaptureModule()
        {
            Get("/sign/{sessionId}/{companyId}/{userId}/{customerId}/{hdrId}/{transId}", args =>
            {
                var res = new Response();
                res.WithHeader("Access-Control-Allow-Origin", "*");

                string dsUrl = Request.Query["dsurl"];
                string dev = Request.Query["dev"];

                // Validated first, so a rejected value never replaces the shared base URL.
                if (!Globals.IsDataServicesUrl(dsUrl))
                {
                    res.StatusCode = HttpStatusCode.BadRequest;
                }
                else 
                {                    
                    Globals.DataServicesBaseUrl = dsUrl;

                    if (dev == "topaz")
                    {
                        var moduleStartInfo = new ModuleStartOptions
                        {
                            CompanyId = args.companyId,
                            CustomerId = args.customerId,
                            UserId = args.userId,
                            SessionId = args.sessionId,
                            HdrId = args.hdrId,
                            TransId = args.transId,
                            ModuleType = typeof(LBKDevice)
                        };

                        // Not joined: the response returns at once, so 200 means capture was
                        // started, not finished.
                        var thread = new Thread(Program.StartModule);
                        thread.Start(moduleStartInfo);
                    }                    

                    // Any other dev value, or none, also gets 200 without starting a module.
                    res.StatusCode = HttpStatusCode.OK;
                }

                return res;
            });
        }
    }
}
