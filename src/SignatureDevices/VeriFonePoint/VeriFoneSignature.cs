/*
 * Captures a customer signature from a networked terminal. The terminal's address, port, MAC key,
 * MAC label and transaction counter are fetched over HTTP for the company, store and workstation
 * IP, and a local counter file can raise that counter. Callers run InitializeDeviceData, then
 * OpenDevice, before CaptureSignature. CaptureSignature advances the counter, builds an XML
 * SIGNATURE request signed with an HMAC-SHA256 of the counter, sends it over the TCP connection
 * and parses the first reply element into a DataSet. UpdateTransactionCounter saves the counter to
 * the file and posts the device data back; Dispose releases the socket.
 */
using System;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Flurl.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RaltaLix.Common;

namespace RaltaLix.SignatureDevices.VeriFonePoint {
/// <summary>
/// Each instance holds one device record and one TCP connection, and its counter is advanced in
/// place by every capture.
/// </summary>
public class VeriFoneSignature: IDisposable
    {
        /// <summary>
        /// Stays null until InitializeDeviceData succeeds; OpenDevice, CaptureSignature and
        /// BuildXmlForSignatureCapture read it through DeviceData without checking.
        /// </summary>
        private VeriFoneDeviceData _deviceData = null;
        public VeriFoneDeviceData DeviceData
        {
            get { return _deviceData; }
        }
        /// <summary>
        /// Created by OpenDevice; ReadDeviceResponse both writes the request to and reads the reply
        /// from its stream.
        /// </summary>
        private TcpClient _tcpClient;
        int _companyId;
        int _storeId;
        
        public VeriFoneSignature(int companyId, int storeId)
        {
            _companyId = companyId;
            _storeId = storeId;
        }

        public void InitializeDeviceData()
        {
            // The server looks up only the first address returned, so a workstation with several
            // Ethernet adapters is identified by whichever comes first.
            string[] ipList = Utility.GetAllLocalIPv4(System.Net.NetworkInformation.NetworkInterfaceType.Ethernet);
            _deviceData = GetRegisteredDeviceData(ipList[0]);
            if (_deviceData == null)
            {
                throw new Exception(string.Format("No registered VeriFone terminals found for workstation {0} in store {1}", Environment.MachineName, _storeId));
            }
        }

        private VeriFoneDeviceData GetRegisteredDeviceData(string workstationIp)
        {
            VeriFoneDeviceData deviceData;
            try
            {

                // Result blocks on the async call, so failures arrive wrapped in
                // AggregateException; the catch walks to the innermost exception to get a readable
                // message.
                deviceData = Globals.DataServicesHttpUrl.WithHeader("un", "ecash")
                                                        .WithHeader("pw", "<DATA_SERVICES_PASSWORD>")
                                                        .SetQueryParams(new
                                                        {
                                                            @operator = "getvfpdevicedata",
                                                            company = _companyId,
                                                            store = _storeId,
                                                            ip = workstationIp
                                                        })
                                                        .GetJsonAsync<VeriFoneDeviceData>().Result;
                // A null body is turned into an exception here, and the catch below rewraps it.
                if (deviceData == null) throw new Exception(string.Format("Device data for {0} and {1} was not found.", _companyId, _storeId));
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null) ex = ex.InnerException;

                // Only the innermost message survives; the original exception type and stack are
                // not kept.
                throw new Exception("Error getting device data: " + ex.Message);
            }
            // The file can only raise the counter. A server value of 40 with a file value of 45
            // gives 45; 50 with 45 stays 50. A missing or non-numeric file keeps the server value.
            int counter = 0;
            if (File.Exists("vfpcounter.txt") && int.TryParse(File.ReadAllText("vfpcounter.txt"), out counter))
            {
                if (counter > deviceData.Counter)
                    deviceData.Counter = counter;
            }

            return deviceData;
        }

       

        /// <summary>
        /// Saves the counter locally before posting it, so the file holds the latest value even if
        /// the HTTP call fails. Returns null when no device data is loaded.
        /// </summary>
        public string UpdateTransactionCounter()
        {
            string responseString = null;
            if (_deviceData == null) return responseString;
            try
            {
                // Write errors are swallowed so the server update still runs.
                File.WriteAllText("vfpcounter.txt", _deviceData.Counter.ToString());
            }
            catch (Exception)
            {
            }
            try
            {
                // The whole device record, including the current counter, is posted as JSON.
                responseString = Globals.DataServicesHttpUrl.WithHeader("un", "ecash")
        .WithHeader("pw", "<DATA_SERVICES_PASSWORD>")
         .SetQueryParams(new
         {
             @operator = "vfpupdate",
             company = _companyId,
             store = _storeId
         }).PostJsonAsync(_deviceData).ReceiveString().Result;

                if (responseString == null) throw new Exception(string.Format("Device counter for {0} and {1} was not updated.", _companyId, _storeId));

            }
            catch (Exception ex)
            {
                while (ex.InnerException != null) ex = ex.InnerException;

                throw new Exception("Error updating device counter: " + ex.Message);
            }
            return responseString;
        }

        public string CaptureSignature(string screenText)
        {


            DataSet ds=null;
            try
            {
                // The counter is bumped before the request is built, so the MAC and COUNTER use
                // the new value: starting at 10, the request carries 11.
                DeviceData.Counter += 1;
                ds = ReadDeviceResponse(BuildXmlForSignatureCapture(screenText));
            }
            finally
            {
                // This second bump runs even when sending or reading throws, so a start of 10 ends
                // at 12 and the next request uses 13.
                DeviceData.Counter += 1;
            }

            // Only the first row of the first table is consulted.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["RESULT"].ToString().ToUpperInvariant() == "OK")
                {
                    return ds.Tables[0].Rows[0]["SIGNATUREDATA"].ToString();
                }
                else if (ds.Tables[0].Rows[0]["RESULT"].ToString().ToUpperInvariant() == "CANCELLED" && ds.Tables[0].Rows[0]["RESULT_CODE"].ToString()== "59001")
                {
                    return "DECLINE";
                }
                else
                    throw new Exception(string.Format("Error reading signature from device: {0}: {1}", ds.Tables[0].Rows[0]["RESULT_CODE"], ds.Tables[0].Rows[0]["TERMINATION_STATUS"]));
            }
            else
                throw new Exception("No result from device");

        }

        public XDocument BuildXmlForSignatureCapture(string ScreenText)
        {
            // The MAC is an HMAC-SHA256 keyed with MacKey over the UTF-8 decimal text of the
            // counter: counter 11 hashes the bytes of "11". The same number goes into COUNTER so
            // the terminal can recompute it.
            byte[] mac_str = Encoding.UTF8.GetBytes(DeviceData.Counter.ToString());
            HMACSHA256 hmac = new HMACSHA256(DeviceData.MacKey);
            byte[] mac_data = hmac.ComputeHash(mac_str);

            StringBuilder sb = new StringBuilder();
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.OmitXmlDeclaration = true;
            xws.Encoding = System.Text.Encoding.UTF8;
            using (XmlWriter xw = XmlWriter.Create(sb, xws))
            {
                xw.WriteStartDocument();
                xw.WriteStartElement("TRANSACTION");
                xw.WriteElementString("FUNCTION_TYPE", "DEVICE");
                xw.WriteElementString("COMMAND", "SIGNATURE");
                xw.WriteElementString("DISPLAY_TEXT", ScreenText);
                xw.WriteElementString("MAC_LABEL", DeviceData.MacLabel);
                xw.WriteElementString("MAC", Convert.ToBase64String(mac_data));
                xw.WriteElementString("COUNTER", DeviceData.Counter.ToString());
                xw.WriteEndElement();
                xw.WriteEndDocument();
            }

            return XDocument.Parse(sb.ToString());
        }

        public bool OpenDevice()
        {
            // The constructor connects synchronously. The receive timeout bounds each blocking
            // read while the terminal waits for the customer.
            _tcpClient = new TcpClient(DeviceData.DeviceIpAddress, DeviceData.DevicePort);
            _tcpClient.ReceiveTimeout = 120000; // 2 minutes
            return _tcpClient.Connected;
        }

        public void CloseDevice()
        {
            // Closes only a connected client; Dispose releases it either way.
            if (_tcpClient != null)
                if (_tcpClient.Connected)
                    _tcpClient.Close();
        }

        public DataSet ReadDeviceResponse(XDocument xDoc)
        {
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.OmitXmlDeclaration = true;
            xws.Encoding = System.Text.Encoding.UTF8;

            // CloseOutput keeps its default of false, so disposing the writer flushes the request
            // without closing the network stream the reply is read from.
            using (XmlWriter xw = XmlWriter.Create(_tcpClient.GetStream(), xws))
            {
                xDoc.WriteTo(xw);
            }

            DataSet dSet;

            XmlReaderSettings xrs = new XmlReaderSettings();
            // The stream must stay open for later requests. Fragment conformance accepts a reply
            // with no XML declaration.
            xrs.CloseInput = false;
            xrs.IgnoreWhitespace = true;
            xrs.ConformanceLevel = ConformanceLevel.Fragment;

            XDocument doc = new XDocument();
            using (XmlReader xr = XmlReader.Create(_tcpClient.GetStream(), xrs))
            using (XmlWriter xrWriter = doc.CreateWriter())
            {
                // Tracks element depth so reading stops once the first top-level element closes,
                // without waiting for the socket to end. An empty element (<X/>) has no end tag, so
                // it is closed where it opens.
                var i = 0; // Need to cache level 1 elements (1 level lower than read start point)
                while (xr.Read())
                {
                    // Only elements, attributes and text are copied into doc; other node types are
                    // dropped, and whitespace is already ignored by the reader settings.
                    switch (xr.NodeType)
                    {
                        case XmlNodeType.Element:
                            xrWriter.WriteStartElement(xr.Name);
                            xrWriter.WriteAttributes(xr, false);
                            i++;
                            if (xr.IsEmptyElement)
                                goto case XmlNodeType.EndElement;
                            break;
                        case XmlNodeType.Text:
                            xrWriter.WriteString(xr.Value);
                            break;
                        case XmlNodeType.EndElement: //Write only full end elements
                            xrWriter.WriteFullEndElement();
                            // For <R><RESULT>OK</RESULT></R>, i runs 1, 2, 1, 0, and the reader
                            // closes at 0, so the next Read returns false.
                            if (Interlocked.Decrement(ref i) == 0)
                                xr.Close();
                            break;
                    }
                }
            }

            var mysubtree = doc.CreateReader();
            dSet = new DataSet();
            // Schema inference makes the reply's root a table and its simple child elements
            // columns of one row, which CaptureSignature reads by element name.
            dSet.ReadXml(mysubtree);

            return dSet;
        }



        public void Dispose()
        {
            Dispose(true);
            // No finalizer is declared here, so this call only matters for derived classes that
            // add one.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the socket is released; the device data and counter remain in memory.
                _tcpClient?.Dispose();
            }
        }





    }
}
