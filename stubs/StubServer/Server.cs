// Stand-in for the store's data services: DataServices.asmx (SOAP 1.1) and DataServices.ashx
// (HTTP, the operation named by the query key the caller uses). Answers from the JSON data file
// and from what it was sent; prints a line for every call it serves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class Server
    {
        private const string ServiceNamespace = "http://jaltero.ecashsoftware.com/";
        private static readonly string[] OperationKeys = { "commName", "method", "proc", "operator", "request" };

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Func<Call, string>> httpOperations = new Dictionary<string, Func<Call, string>>(StringComparer.OrdinalIgnoreCase);

        public JObject Data { get; }

        /// <summary>Upload attributes kept per upload (session) id.</summary>
        public Dictionary<Guid, string> UploadAttributes { get; } = new Dictionary<Guid, string>();

        public string BaseUrl { get; private set; }

        private readonly string documentsFolder;

        public Server(string dataFile)
        {
            Data = JObject.Parse(File.ReadAllText(dataFile));
            documentsFolder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), "documents");
            httpOperations["getdocuments"] = GetDocuments;
            httpOperations["getscreens"] = GetScreens;
            httpOperations["savesigdata"] = SaveSignatureData;
            httpOperations["getvfpip"] = GetTerminalAddress;
            httpOperations["vfpregister"] = RegisterTerminal;
            httpOperations["getvfpdevicedata"] = GetTerminalData;
            httpOperations["vfpupdate"] = UpdateTerminalCounter;
            Terminal = new Terminal(Print);
        }

        public Terminal Terminal { get; }

        /// <summary>Registered terminal data per company, store and workstation address.</summary>
        public Dictionary<string, JObject> Terminals { get; } = new Dictionary<string, JObject>();

        /// <summary>The terminal's address for the company, store and device: the terminal listener.</summary>
        private string GetTerminalAddress(Call call)
        {
            var device = ((JArray)Data["vfpDevices"]).FirstOrDefault(d => Matches(d, call.Query, "companyid", "storeid", "deviceid"));
            Print($"ashx: getvfpip company={call.Query["companyid"]} store={call.Query["storeid"]} device={call.Query["deviceid"]} -> {(device == null ? "none" : (string)device["host"] + ":" + Terminal.Port)}");
            call.Response.ContentType = "application/json";
            return device == null ? "null" : new JObject { ["DeviceIpAddress"] = device["host"], ["DevicePort"] = Terminal.Port }.ToString();
        }

        private string RegisterTerminal(Call call)
        {
            var key = $"{call.Query["companyid"]}/{call.Query["storeid"]}/{call.Query["hostipaddress"]}";
            var data = JObject.Parse(call.Body);
            lock (Terminals)
                Terminals[key] = data;
            Print($"ashx: vfpregister {key} device={call.Query["deviceid"]} workstation={call.Query["workstationid"]} label={data["MacLabel"]} counter={data["Counter"]}");
            return "Registered";
        }

        private string GetTerminalData(Call call)
        {
            var key = $"{call.Query["company"]}/{call.Query["store"]}/{call.Query["ip"]}";
            JObject data;
            lock (Terminals)
                Terminals.TryGetValue(key, out data);
            Print($"ashx: getvfpdevicedata {key} -> {(data == null ? "none" : "label " + data["MacLabel"] + " counter " + data["Counter"])}");
            call.Response.ContentType = "application/json";
            return data == null ? "null" : data.ToString();
        }

        private string UpdateTerminalCounter(Call call)
        {
            var posted = JObject.Parse(call.Body);
            lock (Terminals)
                foreach (var data in Terminals.Values.Where(d => (string)d["MacLabel"] == (string)posted["MacLabel"]))
                    data["Counter"] = posted["Counter"];
            Print($"ashx: vfpupdate company={call.Query["company"]} store={call.Query["store"]} label={posted["MacLabel"]} counter={posted["Counter"]}");
            return "Counter updated";
        }

        /// <summary>The signing areas posted with savesigdata, per session.</summary>
        public Dictionary<string, JArray> SavedSignatures { get; } = new Dictionary<string, JArray>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The signing areas listed for the loan header and transaction.</summary>
        private string GetScreens(Call call)
        {
            var screens = new JArray(((JArray)Data["screens"]).Where(a => Matches(a, call.Query, "HdrId", "TransId")));
            Print($"ashx: getscreens hdr={call.Query["HdrId"]} trans={call.Query["TransId"]} -> {screens.Count} areas");
            call.Response.ContentType = "application/json";
            return screens.ToString();
        }

        /// <summary>Keeps the posted signing areas and prints what each one carries.</summary>
        private string SaveSignatureData(Call call)
        {
            var areas = JArray.Parse(call.Body);
            lock (SavedSignatures)
                SavedSignatures[call.Query["SessionId"]] = areas;
            Print($"ashx: savesigdata session={call.Query["SessionId"]} hdr={call.Query["HdrId"]} trans={call.Query["TransId"]} areas={areas.Count}");
            foreach (var area in areas)
            {
                var data = (string)area["SignatureData"];
                var selected = area["SigningAreaOptions"] is JArray options
                    ? string.Join(",", options.Where(o => (bool)o["IsSelected"]).Select(o => (string)o["OptionId"]))
                    : string.Empty;
                Print($"  screen={area["ScreenId"]} type={area["ScreenType"]} signatureBytes={(data == null ? 0 : Convert.FromBase64String(data).Length)} " +
                      $"accepted={area["IsAccepted"]} declined={area["IsDeclined"]} keycode={area["UserKeyCode"]} selected={selected}");
            }
            return "Saved " + areas.Count + " signing areas";
        }

        private static bool Matches(JToken item, System.Collections.Specialized.NameValueCollection query, params string[] keys) =>
            keys.All(k => (string)item[k] == query[k]);

        /// <summary>
        /// The documents listed for the company, loan header and transaction (only the checks when
        /// ChecksOnly is 1), each with a DocumentUrl on this server.
        /// </summary>
        private string GetDocuments(Call call)
        {
            var checksOnly = call.Query["ChecksOnly"] == "1";
            var documents = new JArray(((JArray)Data["documents"])
                .Where(d => Matches(d, call.Query, "CompanyID", "HdrID", "TransID") && (!checksOnly || (bool)d["IsCheck"]))
                .Select(d =>
                {
                    var document = (JObject)d.DeepClone();
                    document["DocumentUrl"] = BaseUrl + "documents/" + (string)d["File"];
                    return document;
                }));
            Print($"ashx: getdocuments company={call.Query["CompanyID"]} hdr={call.Query["HdrID"]} trans={call.Query["TransID"]} checksOnly={call.Query["ChecksOnly"]} -> {documents.Count} documents");
            call.Response.ContentType = "application/json";
            return documents.ToString();
        }

        /// <summary>One HTTP call to DataServices.ashx.</summary>
        public class Call
        {
            public string Operation;
            public System.Collections.Specialized.NameValueCollection Query;
            public string Body;
            public HttpListenerResponse Response;
        }

        public void Start(string url)
        {
            BaseUrl = url.EndsWith("/") ? url : url + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>Starts the data services and the terminal listener (port 0: any free port).</summary>
        public void Start(string url, int terminalPort)
        {
            Start(url);
            Terminal.Start(terminalPort);
        }

        public void Stop()
        {
            listener.Close();
            Terminal.Stop();
        }

        /// <summary>The lines printed so far, one a call served.</summary>
        public List<string> Served { get; } = new List<string>();

        public void Print(string line)
        {
            lock (Served)
            {
                Served.Add(line);
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line);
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
            var request = context.Request;
            var response = context.Response;
            // One call a connection: a client reusing a connection this side is closing waits
            // out its timeout.
            response.KeepAlive = false;
            try
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var path = request.Url.AbsolutePath;
                string answer;
                if (path.EndsWith("/DataServices.asmx", StringComparison.OrdinalIgnoreCase))
                {
                    answer = Soap(body);
                    response.ContentType = "text/xml; charset=utf-8";
                }
                else if (path.EndsWith("/DataServices.ashx", StringComparison.OrdinalIgnoreCase))
                {
                    var query = HttpUtility.ParseQueryString(request.Url.Query);
                    var key = OperationKeys.FirstOrDefault(k => query[k] != null);
                    var call = new Call { Operation = key == null ? null : query[key], Query = query, Body = body, Response = response };
                    if (call.Operation != null && httpOperations.TryGetValue(call.Operation, out var operation))
                    {
                        answer = operation(call);
                    }
                    else
                    {
                        Print("ashx: unknown operation " + call.Operation);
                        response.StatusCode = 404;
                        answer = "Unknown operation";
                    }
                }
                else
                {
                    answer = Files(path, response);
                }
                var bytes = answer == null ? new byte[0] : Encoding.UTF8.GetBytes(answer);
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                Print("error: " + ex.Message);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        /// <summary>Serves the document files that getdocuments lists.</summary>
        private string Files(string path, HttpListenerResponse response)
        {
            var name = path.Substring(path.LastIndexOf('/') + 1);
            var file = Path.Combine(documentsFolder, name);
            if (!path.Contains("/documents/") || !File.Exists(file))
            {
                response.StatusCode = 404;
                return "Not found";
            }
            Print("document: " + name);
            var bytes = File.ReadAllBytes(file);
            response.OutputStream.Write(bytes, 0, bytes.Length);
            return null;
        }

        private string Soap(string body)
        {
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            var operation = XDocument.Parse(body).Root.Element(soap + "Body").Elements().First();
            string Value(string name) => operation.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
            XNamespace ns = ServiceNamespace;
            var name = operation.Name.LocalName;
            object result;
            switch (name)
            {
                case "IsValidBankAccount":
                    result = HasAccount("bankAccounts", Value("xCompanyId"), Value("xCustomerId"), Value("xRoutingNum"), Value("xAccountNum"));
                    Print($"asmx: {name} company={Value("xCompanyId")} customer={Value("xCustomerId")} routing={Value("xRoutingNum")} account={Value("xAccountNum")} -> {result}");
                    break;
                case "IsValidMakerBankAccount":
                    result = HasAccount("makerBankAccounts", Value("xCompanyId"), null, Value("xRoutingNum"), Value("xAccountNum"));
                    Print($"asmx: {name} company={Value("xCompanyId")} routing={Value("xRoutingNum")} account={Value("xAccountNum")} -> {result}");
                    break;
                case "Upload_UpdateAttributes":
                    lock (UploadAttributes)
                        UploadAttributes[Guid.Parse(Value("xUploadId"))] = Value("xImgAttributes");
                    Print($"asmx: {name} upload={Value("xUploadId")} attributes={Value("xImgAttributes")}");
                    result = null;
                    break;
                default:
                    throw new InvalidOperationException("Unknown SOAP operation " + name);
            }
            var answer = new XElement(ns + (name + "Response"));
            if (result != null)
                answer.Add(new XElement(ns + (name + "Result"), result.ToString().ToLowerInvariant()));
            return new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
                new XElement(soap + "Body", answer))).ToString();
        }

        private bool HasAccount(string list, string companyId, string customerId, string routing, string account)
        {
            return ((JArray)Data[list]).Any(a =>
                (string)a["companyId"] == companyId &&
                (customerId == null || (string)a["customerId"] == customerId) &&
                (string)a["routing"] == routing && (string)a["account"] == account);
        }
    }
}
