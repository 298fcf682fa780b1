/*
 * Accepts a POSTed JSON array of commands, checks it, logs each command on the main form, then
 * hands the list to Program.ExecuteCommands without waiting. An empty list, or any command whose
 * dsUrl fails Globals.IsDataServicesUrl, gets 400; any exception gets 500; otherwise 200.
 */
namespace RaltaLix.NancyModules
{
    using System;
    using System.Collections.Generic;

    using Nancy;
    using Nancy.Extensions;
    using Newtonsoft.Json;
    using RaltaLix;
    using Common;

    public class ExecuteCommandsModule : NancyModule
    {
        public ExecuteCommandsModule()
        {
            this.Post<Response>("/execute",
                (args) =>
                {
                    Response response = new Response();
                    // These headers are set before the try, so the 400, 500 and 200 responses all
                    // carry them.
                    response.Headers.Add("Access-Control-Allow-Origin", "*");
                    response.Headers.Add("Access-Control-Allow-Headers", "*");

                    try
                    {
                        HostForm mainForm = Globals.MainForm;

                        var jsonData = this.Request.Body.AsString();
                        // A body of "null" gives a null list, so the Count read below throws and
                        // the request ends with 500.
                        var commandList = JsonConvert.DeserializeObject<List<VphCommand>>(jsonData);

                        mainForm.Log(string.Format("Execute called with {0} commands:\r\n", commandList.Count));

                        if (commandList.Count == 0)
                        {
                            response.StatusCode = HttpStatusCode.BadRequest;
                            return response;
                        }

                        // ensure that the data service url of every command is valid:
                        var invalid = commandList.Find(c => !Globals.IsDataServicesUrl(c.dsUrl));
                        // Find stops at the first failing command, so only that URL is logged, and
                        // no command runs unless all of them pass.
                        if (invalid != null)
                        {
                            mainForm.Log("Data service URL not supplied or format is invalid: " + invalid.dsUrl + "\r\n");
                            response.StatusCode = HttpStatusCode.BadRequest;
                            return response;
                        }

                        foreach (var c in commandList)
                        {
                            mainForm.Log("cmd=" + c.cmd + " sessionId=" + c.sessionId + "\r\n");
                        }

                        // This is a fire and forget call
                        // No need to await it as we want to release the HTTP request right away
                        Program.ExecuteCommands(commandList);

                        // 200 means only that the commands were handed off, not that they
                        // succeeded.
                        response.StatusCode = HttpStatusCode.OK;
                    }
                    catch (Exception)
                    {
                        // Malformed JSON also ends here, and nothing is logged.
                        response.StatusCode = HttpStatusCode.InternalServerError;
                    }

                    return response;
                });
        }
    }
}
