// Stand-in for the Nancy web framework: modules with routes, dynamic route and query values,
// request body and responses. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Text;

namespace Nancy
{
    public enum HttpStatusCode
    {
        OK = 200,
        BadRequest = 400,
        NotFound = 404,
        InternalServerError = 500
    }

    public class Response
    {
        public Response()
        {
            StatusCode = HttpStatusCode.OK;
            ContentType = "text/html";
            Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Contents = stream => { };
        }

        public string ContentType { get; set; }
        public Action<Stream> Contents { get; set; }
        public IDictionary<string, string> Headers { get; set; }
        public HttpStatusCode StatusCode { get; set; }
    }

    public static class ResponseExtensions
    {
        public static Response WithHeader(this Response response, string header, string value)
        {
            response.Headers[header] = value;
            return response;
        }

        public static Response WithContentType(this Response response, string contentType)
        {
            response.ContentType = contentType;
            return response;
        }
    }

    /// <summary>A route or query value that converts to the type it is assigned to.</summary>
    public class DynamicDictionaryValue
    {
        private readonly string value;

        public DynamicDictionaryValue(string value)
        {
            this.value = value;
        }

        public override string ToString() => value;

        public static implicit operator string(DynamicDictionaryValue v) => v?.value;
        public static implicit operator int(DynamicDictionaryValue v) => int.Parse(v.value);
        public static implicit operator Guid(DynamicDictionaryValue v) => Guid.Parse(v.value);
    }

    public class DynamicDictionary : DynamicObject
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void Add(string name, string value) => values[name] = value;

        public dynamic this[string name]
        {
            get
            {
                values.TryGetValue(name, out var v);
                return new DynamicDictionaryValue(v);
            }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }
    }

    public class Request
    {
        public dynamic Query { get; set; } = new DynamicDictionary();
        public Stream Body { get; set; } = new MemoryStream();
    }

    public abstract class NancyModule
    {
        internal class Route
        {
            public string Method;
            public string[] Segments;
            public Func<dynamic, object> Action;
        }

        internal readonly List<Route> Routes = new List<Route>();

        public Request Request { get; set; }

        public void Get(string path, Func<dynamic, object> action) => AddRoute("GET", path, action);

        public void Get<T>(string path, Func<dynamic, T> action) => AddRoute("GET", path, args => action(args));

        public void Post<T>(string path, Func<dynamic, T> action) => AddRoute("POST", path, args => action(args));

        private void AddRoute(string method, string path, Func<dynamic, object> action)
        {
            Routes.Add(new Route { Method = method, Segments = Split(path), Action = action });
        }

        internal static string[] Split(string path) => path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>Finds the route for a method and path and gives its captured {name} segments.</summary>
        internal Route Match(string method, string path, out DynamicDictionary args)
        {
            var parts = Split(path);
            foreach (var route in Routes)
            {
                args = new DynamicDictionary();
                if (!string.Equals(route.Method, method, StringComparison.OrdinalIgnoreCase) || route.Segments.Length != parts.Length)
                    continue;
                var ok = true;
                for (var i = 0; i < parts.Length && ok; i++)
                {
                    var seg = route.Segments[i];
                    var part = Uri.UnescapeDataString(parts[i]);
                    if (seg.StartsWith("{") && seg.EndsWith("}"))
                        args.Add(seg.Substring(1, seg.Length - 2), part);
                    else
                        ok = string.Equals(seg, part, StringComparison.OrdinalIgnoreCase);
                }
                if (ok)
                    return route;
            }
            args = null;
            return null;
        }
    }
}

namespace Nancy.Extensions
{
    public static class RequestStreamExtensions
    {
        public static string AsString(this Stream stream, Encoding encoding = null)
        {
            if (stream.CanSeek)
                stream.Position = 0;
            var reader = new StreamReader(stream, encoding ?? Encoding.UTF8);
            return reader.ReadToEnd();
        }
    }
}
