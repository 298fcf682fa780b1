/*
 * Starts device registration over HTTP: the GET route checks the dsurl query value, stores it as
 * the shared data services base URL, packs the route segments into a VfpRegisterDevice and hands
 * it to Program.StartModule on a new thread.
 */
using Nancy;
using Newtonsoft.Json;
using System.Threading;
using RaltaLix.Msr;

namespace RaltaLix.NancyModules
{
    /// <summary>
    /// VeriFoneModule
    /// </summary>
    public class VeriFoneModule : NancyModule
    {
        /// <summary>
        /// VeriFoneModule constructor
        /// </summary>
        public VeriFoneModule()
        {
            Get("/register/{sessionId}/{companyId}/{storeId}/{deviceId}/{workstationId}", args =>
            {
                Response response = new Response();
                response.Headers.Add("Access-Control-Allow-Origin", "*");

                string dsurl = Request.Query["dsurl"];
                if (Globals.IsDataServicesUrl(dsurl))
                    Globals.DataServicesBaseUrl = dsurl;
                else
                {
                    // A dsurl rejected by Globals.IsDataServicesUrl ends the request here with
                    // 400, before any thread starts and with the stored base URL unchanged.
                    response.StatusCode = HttpStatusCode.BadRequest;
                    return response;
                }

                VfpRegisterDevice registerDevice = new VfpRegisterDevice()
                {
                    SessionId = args.sessionId,
                    CompanyId = args.companyId,
                    StoreId = args.storeId,
                    DeviceId = args.deviceId,
                    WorkstationId = args.workstationId
                };

                Thread thread = new Thread(Program.StartModule);
                thread.Start(registerDevice);

                // The 200 is returned as soon as the thread starts, without waiting for
                // registration to finish.
                response.StatusCode = HttpStatusCode.OK;
                return response;
            });
        }
    }
}
