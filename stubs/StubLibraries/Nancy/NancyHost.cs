// Stand-in for Nancy's self host: serves every NancyModule of the loaded assemblies over
// HttpListener.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web;

namespace Nancy.Hosting.Self
{
    public class NancyHost : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private List<Type> moduleTypes;

        public NancyHost(params Uri[] baseUris)
        {
            foreach (var uri in baseUris)
            {
                var prefix = uri.ToString();
                listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            }
        }

        public void Start()
        {
            moduleTypes = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(LoadableTypes)
                .Where(t => typeof(NancyModule).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .ToList();
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "NancyHost" }.Start();
        }

        public void Stop()
        {
            if (listener.IsListening)
                listener.Stop();
        }

        public void Dispose()
        {
            Stop();
            listener.Close();
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
            catch (Exception)
            {
                return Enumerable.Empty<Type>();
            }
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var result = Dispatch(context.Request);
                response.StatusCode = (int)result.StatusCode;
                foreach (var header in result.Headers)
                    response.Headers[header.Key] = header.Value;
                var body = new MemoryStream();
                result.Contents(body);
                var bytes = body.ToArray();
                if (bytes.Length > 0)
                    response.ContentType = result.ContentType;
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception)
            {
                response.StatusCode = (int)HttpStatusCode.InternalServerError;
            }
            finally
            {
                try { response.Close(); } catch (Exception) { }
            }
        }

        private Response Dispatch(HttpListenerRequest httpRequest)
        {
            var body = new MemoryStream();
            httpRequest.InputStream.CopyTo(body);
            body.Position = 0;
            var query = new DynamicDictionary();
            var parsed = HttpUtility.ParseQueryString(httpRequest.Url.Query);
            foreach (var key in parsed.AllKeys.Where(k => k != null))
                query.Add(key, parsed[key]);

            foreach (var type in moduleTypes)
            {
                var module = (NancyModule)Activator.CreateInstance(type);
                var route = module.Match(httpRequest.HttpMethod, httpRequest.Url.AbsolutePath, out var args);
                if (route == null)
                    continue;
                module.Request = new Request { Query = query, Body = body };
                return route.Action(args) as Response ?? new Response();
            }
            return new Response { StatusCode = HttpStatusCode.NotFound };
        }
    }
}
