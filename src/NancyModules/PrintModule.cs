/*
 * Takes six ids from the path and a dsurl query value, and hands a PrintDocuments built from them
 * to Program.StartModule on a new thread.
 */
using Nancy;
using System.Web;
using System.Windows.Forms;
using RaltaLix.Common;
using gbd = GemBox.Document;
using RaltaLix.Printing;
using Nancy.Extensions;
using System.Threading;
using Flurl;

namespace RaltaLix.NancyModules
{
    public class PrintModule : NancyModule
    {
        public PrintModule()
        {
            Get("/print/{sessionId}/{companyId}/{userId}/{customerId}/{hdrId}/{transId}", (args) =>
            {
                Response response = new Response();
                response.Headers.Add("Access-Control-Allow-Origin", "*");
                string dsurl = Request.Query["dsurl"];
                // Only a dsurl accepted by Globals.IsDataServicesUrl goes further; anything else
                // gets 400 and starts no thread.
                if(!Globals.IsDataServicesUrl(dsurl))
                    response.StatusCode = HttpStatusCode.BadRequest;
                else
                {
                    // This base URL is process-wide, so each later valid print request overwrites
                    // it.
                    Globals.DataServicesBaseUrl = dsurl;
                    PrintDocuments printDocuments = new PrintDocuments();
                    printDocuments.CompanyId = args.companyId;
                    printDocuments.CustomerId = args.customerId;
                    printDocuments.UserId = args.userId;
                    printDocuments.SessionId = args.sessionId;
                    printDocuments.HdrId = args.hdrId;
                    printDocuments.TransId = args.transId;
                    Thread thread = new Thread(new ParameterizedThreadStart(Program.StartModule));
                    thread.Start(printDocuments);
                    // The 200 goes back as soon as the thread starts and does not mean printing
                    // has finished.
                    response.StatusCode = HttpStatusCode.OK;
                }
                return response;
            });
        }
    }
}
