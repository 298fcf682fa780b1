/*
 * Serves a stored card swipe as JSON over HTTP: the GET route looks up the session id in the
 * shared Globals.CardSwipes store and, when an entry exists, serializes it with Json.NET into the
 * response body.
 */
using Nancy;
using Newtonsoft.Json;
using System.IO;
using RaltaLix.Common;

namespace RaltaLix.NancyModules
{
    /// <summary>
    /// CardSwipesModule
    /// </summary>
    public class CardSwipesModule : NancyModule
    {
        /// <summary>
        /// CardSwipesModule constructor
        /// </summary>
        public CardSwipesModule()
        {
            // endpoint returning the card swipe captured for a session
            Get("/cardswipe/{sessionId}", args =>
            {
                Response response = new Response();

                // The route parameter is dynamic, so string.Format turns it into the string key
                // used for the lookup.
                MsrData cardSwipeData = (MsrData)Globals.CardSwipes[string.Format("{0}", (object)args.sessionId)];

                // With no entry, the response goes back with no body or content type, only the
                // CORS header.
                if (cardSwipeData != null)
                {
                    response.ContentType = "application/json";
                    response.Contents = stream =>
                    {
                        using (StreamWriter writer = new StreamWriter(stream))
                        {
                            writer.Write(JsonConvert.SerializeObject(cardSwipeData));
                        }
                    };
                }

                response.Headers.Add("Access-Control-Allow-Origin", "*");
                return response;
            });
        }
    }
}
