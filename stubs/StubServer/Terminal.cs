// Stand-in for the VeriFone terminal: a TCP listener answering the XML requests the program sends,
// one after another on a connection. REGISTER checks the entry code the terminal shows and hands
// a MAC key encrypted under the key it was sent; TEST_MAC and SIGNATURE check the MAC (HMAC-SHA256
// of COUNTER under the label's key), and SIGNATURE also that the counter rose. The signature is
// what the customer "signs": signature.png in the feed folder (STUB_FEED); none is a decline, sent
// with an empty SIGNATUREDATA element.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace StubServer
{
    public class Terminal
    {
        private TcpListener listener;
        private readonly Action<string> print;
        private readonly Dictionary<string, byte[]> macKeys = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, int> counters = new Dictionary<string, int>();

        /// <summary>The code the terminal shows for registration.</summary>
        public string EntryCode { get; } = new Random().Next(1000, 10000).ToString();

        public int Port { get; private set; }

        public Terminal(Action<string> print)
        {
            this.print = print;
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            print($"terminal: listening on port {Port}, entry code {EntryCode}");
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop() => listener?.Stop();

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var reader = XmlReader.Create(stream, new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment, IgnoreWhitespace = true });
                    XElement request;
                    while ((request = ReadRequest(reader)) != null)
                    {
                        var reply = Answer(request);
                        using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = new UTF8Encoding(false) }))
                            reply.WriteTo(writer);
                        stream.Flush();
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is XmlException || ex is ObjectDisposedException)
                {
                    // The program closed the connection.
                }
            }
        }

        /// <summary>
        /// Reads one request, stopping at its last end tag: the program waits for the reply
        /// with the connection open, so reading on would wait for it.
        /// </summary>
        private static XElement ReadRequest(XmlReader reader)
        {
            var document = new XDocument();
            var depth = 0;
            var complete = false;
            using (var writer = document.CreateWriter())
            {
                while (!complete && reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            writer.WriteStartElement(reader.Name);
                            if (reader.IsEmptyElement)
                            {
                                writer.WriteEndElement();
                                complete = depth == 0;
                            }
                            else
                                depth++;
                            break;
                        case XmlNodeType.Text:
                            // Outside the request only the byte order mark of its encoding.
                            if (depth > 0)
                                writer.WriteString(reader.Value);
                            break;
                        case XmlNodeType.EndElement:
                            writer.WriteFullEndElement();
                            complete = --depth == 0;
                            break;
                    }
                }
            }
            return complete ? document.Root : null;
        }

        private static XElement Response(params object[] elements) => new XElement("RESPONSE", elements);

        private XElement Answer(XElement request)
        {
            string Value(string name) => (string)request.Element(name);
            var command = Value("COMMAND");
            switch (command)
            {
                case "REGISTER":
                    if (Value("ENTRY_CODE") != EntryCode)
                    {
                        print($"terminal: REGISTER refused, entry code {Value("ENTRY_CODE")}");
                        return Response(new XElement("RESULT", "ERROR"), new XElement("RESULT_CODE", "59003"), new XElement("RESPONSE_TEXT", "Invalid entry code"));
                    }
                    var key = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(Value("KEY")));
                    var macKey = new byte[32];
                    using (var random = RandomNumberGenerator.Create())
                        random.GetBytes(macKey);
                    byte[] encrypted;
                    using (var rsa = new RSACryptoServiceProvider())
                    {
                        rsa.ImportParameters(DotNetUtilities.ToRSAParameters(key));
                        encrypted = rsa.Encrypt(macKey, false);
                    }
                    string label;
                    lock (macKeys)
                    {
                        label = "P_" + (macKeys.Count + 1).ToString("D3");
                        macKeys[label] = macKey;
                        counters[label] = 0;
                    }
                    print($"terminal: REGISTER -> {label}");
                    return Response(new XElement("RESULT", "OK"), new XElement("RESULT_CODE", "-1"), new XElement("RESPONSE_TEXT", "Registered"),
                        new XElement("MAC_LABEL", label), new XElement("MAC_KEY", Convert.ToBase64String(encrypted)));
                case "TEST_MAC":
                    var match = MacMatches(request, false);
                    print($"terminal: TEST_MAC {Value("MAC_LABEL")} counter={Value("COUNTER")} -> {(match ? "MATCH" : "MISMATCH")}");
                    return Response(new XElement("RESULT", match ? "OK" : "ERROR"), new XElement("RESPONSE_TEXT", match ? "MATCH" : "MAC does not match"));
                case "SIGNATURE":
                    if (!MacMatches(request, true))
                    {
                        print($"terminal: SIGNATURE {Value("MAC_LABEL")} counter={Value("COUNTER")} -> MAC or counter refused");
                        return Response(new XElement("RESULT", "ERROR"), new XElement("RESULT_CODE", "59004"), new XElement("TERMINATION_STATUS", "MAC or counter invalid"));
                    }
                    var signature = Path.Combine(Environment.GetEnvironmentVariable("STUB_FEED") ?? string.Empty, "signature.png");
                    if (!File.Exists(signature))
                    {
                        print($"terminal: SIGNATURE '{Value("DISPLAY_TEXT")}' counter={Value("COUNTER")} -> declined");
                        return Response(new XElement("RESULT", "CANCELLED"), new XElement("RESULT_CODE", "59001"), new XElement("TERMINATION_STATUS", "CANCELLED"), new XElement("SIGNATUREDATA"));
                    }
                    print($"terminal: SIGNATURE '{Value("DISPLAY_TEXT")}' counter={Value("COUNTER")} -> signed");
                    return Response(new XElement("RESULT", "OK"), new XElement("RESULT_CODE", "-1"), new XElement("TERMINATION_STATUS", "SUCCESS"),
                        new XElement("SIGNATUREDATA", Convert.ToBase64String(File.ReadAllBytes(signature))));
                default:
                    print("terminal: unknown command " + command);
                    return Response(new XElement("RESULT", "ERROR"), new XElement("RESULT_CODE", "59000"), new XElement("RESPONSE_TEXT", "Unknown command"));
            }
        }

        /// <summary>
        /// True when MAC is the HMAC-SHA256 of COUNTER under the label's key; for a SIGNATURE the
        /// counter must also be above the last one the label used.
        /// </summary>
        private bool MacMatches(XElement request, bool counterMustRise)
        {
            var label = (string)request.Element("MAC_LABEL") ?? string.Empty;
            if (!int.TryParse((string)request.Element("COUNTER"), out var counter))
                return false;
            lock (macKeys)
            {
                if (!macKeys.TryGetValue(label, out var key))
                    return false;
                using (var hmac = new HMACSHA256(key))
                {
                    var expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(counter.ToString())));
                    if (expected != (string)request.Element("MAC") || (counterMustRise && counter <= counters[label]))
                        return false;
                }
                counters[label] = Math.Max(counters[label], counter);
                return true;
            }
        }
    }
}
