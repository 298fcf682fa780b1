using System;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Flurl.Http;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Security.Certificates;
using Org.BouncyCastle.X509;
using RaltaLix.Common;

namespace RaltaLix.SignatureDevices.VeriFonePoint
{
    /// <summary>
    /// Confirm registration with VeriFone device, using data from ePOS
    /// </summary>
    public class VeriFoneRegistration
    {
        /// <summary>
        /// Private key for the RSA encryption
        /// </summary>
        private AsymmetricKeyParameter PrivateKey { get; set; }

        /// <summary>
        /// Public key for the RSA encryption
        /// </summary>
        private AsymmetricKeyParameter PublicKey { get; set; }

        /// <summary>
        /// Company ID number from ePOS
        /// </summary>
        private readonly int _CompanyId;

        /// <summary>
        /// Store (location) ID number from ePOS
        /// </summary>
        private readonly int _StoreId;

        /// <summary>
        /// Entry code obtained from ePOS and displayed on the device during registration
        /// </summary>
        private readonly int _EntryCode;

        /// <summary>
        /// Device ID number of the VeriFone device a paylane is assigned to (from ePOS)
        /// </summary>
        private readonly int _DeviceId;

        /// <summary>
        /// Workstation ID number of the workstation a paylane is assigned to
        /// </summary>
        private readonly int _WorkstationId;

        /// <summary>
        /// Constructor for VeriFone device registration
        /// </summary>
        /// <param name="CompanyId">Company ID of the paylane being configured</param>
        /// <param name="StoreId">Store ID of the paylane being configured</param>
        /// <param name="DeviceId">Device ID of the paylane being configured</param>
        /// <param name="WorkstationId">Workstation ID of the paylane being configured</param>
        /// <param name="EntryCode">Entry code obtained from the ePOS Web API and displayed on the device during registration</param>
        public VeriFoneRegistration(int CompanyId, int StoreId, int DeviceId, int WorkstationId, int EntryCode)
        {
            _CompanyId = CompanyId;
            _StoreId = StoreId;
            _DeviceId = DeviceId;
            _EntryCode = EntryCode;
            _WorkstationId = WorkstationId;
        }

        /// <summary>
        /// Registration and configuration of VFP25 device
        /// </summary>
        public void RegisterDevice()
        {
            //1 generate RSA public/private key for the new session
            using RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(2048);

            string vfpPublicKey;

            // The public half is converted to a BouncyCastle key and DER-encoded as
            // SubjectPublicKeyInfo, then Base64-encoded for the KEY element; the private half
            // stays in rsaProvider for decrypting MAC_KEY.
            var publicKeyParams = DotNetUtilities.GetRsaPublicKey(rsaProvider);

            var subjectPublicKeyInfo = SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(publicKeyParams);
            byte[] subjectPublicKeyInfoBytes = subjectPublicKeyInfo.ToAsn1Object().GetDerEncoded();
            vfpPublicKey = Convert.ToBase64String(subjectPublicKeyInfoBytes);

            //2 get IP to perform registration
            VeriFoneDeviceData vfpDevice = GetDeviceIpAndPort();

            //3 build XMl to register
            XDocument registerXML = BuildXMLForRegistration((_EntryCode).ToString(), vfpPublicKey);

            //4 connect to VFP25 to register
            using (TcpClient psdClient = new TcpClient(vfpDevice.DeviceIpAddress, vfpDevice.DevicePort))
            {
                //5 write and read the XML requaest`
                XmlWriterSettings writerSettings1 = new XmlWriterSettings();
                writerSettings1.OmitXmlDeclaration = true;
                writerSettings1.Encoding = Encoding.UTF8;

                // Disposing the writer flushes the request onto the socket before the reply is
                // read; writing and reading on the same stream depends on this order.
                using (var xWriter = XmlWriter.Create(psdClient.GetStream(), writerSettings1))
                {
                    registerXML.WriteTo(xWriter);
                }
                // create an XmlReaderSettings object
                var xmlSettings = new XmlReaderSettings();
                // CloseInput is false so that closing the reader at the end of the reply leaves
                // the network stream to the TcpClient, which owns it.
                xmlSettings.CloseInput = false;
                xmlSettings.IgnoreWhitespace = true;
                // Fragment conformance lets the reader accept a reply sent without an XML
                // declaration.
                xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;

                XmlReader rd = XmlReader.Create(psdClient.GetStream(), xmlSettings);
                XDocument recievedContent = new XDocument();

                using (XmlWriter writer = recievedContent.CreateWriter())
                {
                    // Counts open elements so that the end of the top-level element can be
                    // detected; text, attributes and elements are copied, and other node types are
                    // dropped. An empty element (<X/>) has no end tag, so it is closed where it opens.
                    int depth = 0;

                    while (rd.Read())
                    {
                        switch (rd.NodeType)
                        {
                            case XmlNodeType.Element:
                                {
                                    writer.WriteStartElement(rd.Name);
                                    writer.WriteAttributes(rd, false);
                                    depth += 1;
                                    if (rd.IsEmptyElement)
                                        goto case XmlNodeType.EndElement;
                                    break;
                                }
                            case XmlNodeType.Text: writer.WriteString(rd.Value); break;
                            case XmlNodeType.EndElement:
                                {
                                    writer.WriteFullEndElement();

                                    // The reader works on a live socket that stays open, so Read
                                    // would block waiting for more data; closing the reader once
                                    // the outermost element ends is what lets the loop finish
                                    // after one complete reply.
                                    if (Interlocked.Decrement(ref depth) == 0)
                                    {
                                        rd.Close();
                                    }
                                    break;
                                }
                        }
                    }
                }

                psdClient.Close();

                XmlReader regResult = recievedContent.CreateReader();
                DataSet dSet = new DataSet();
                dSet.ReadXml(regResult);

                //6 check the result of device registration
                if (dSet.Tables[0].Rows[0]["RESULT"].ToString().ToUpperInvariant() == "OK")
                {
                    //7 create tester class - packing and securing values and keys to post to device
                    vfpDevice.MacLabel = dSet.Tables[0].Rows[0]["MAC_LABEL"].ToString();
                    // The terminal returns the message key encrypted under the public key sent in
                    // REGISTER, so only this rsaProvider instance can recover it; PKCS#1 v1.5
                    // padding is used because the fOAEP argument is false.
                    vfpDevice.MacKey = rsaProvider.Decrypt(Convert.FromBase64String(dSet.Tables[0].Rows[0]["MAC_KEY"].ToString()), false);
                    
                    // Initialize device counter, using default value (1)
                    vfpDevice.Counter = 1;

                    //8 post to device
                    if (TestMAC(vfpDevice))
                    {
                        //9 post to web service
                        string[] hostIps = Utility.GetAllLocalIPv4(NetworkInterfaceType.Ethernet);
                        // Blocks on Result, so a failed post surfaces as an AggregateException
                        // thrown out of RegisterDevice, and the counter file is then not written.
                        _ = Globals.DataServicesHttpUrl.WithHeader("un", "ecash")
                            .WithHeader("pw", "YOUR_SERVICE_PASSWORD")
                            .SetQueryParams(new
                            {
                                request = "vfpregister",
                                companyid = _CompanyId,
                                storeid = _StoreId,
                                deviceid = _DeviceId,
                                workstationid = _WorkstationId,
                                hostipaddress = hostIps[0],
                            })
                            .PostJsonAsync(vfpDevice).ReceiveString().Result;

                        try
                        {
                            // Written relative to the current working directory, holding the
                            // counter value after a successful test.
                            File.WriteAllText("vfpcounter.txt", vfpDevice.Counter.ToString());
                        }
                        catch
                        {
                            // Don't need to stop registration if we can't write to the local file
                        }
                    }
                    else
                    {
                        throw new Exception($"Error occurred with workstation/terminal Registration (TEST_MAC) {dSet.Tables[0].Rows[0]["RESPONSE_TEXT"]}");
                    }
                }
                else
                {
                    throw new Exception($"Error occurred with workstation/terminal Registration: {dSet.Tables[0].Rows[0]["RESPONSE_TEXT"]}");
                }
            }
        }

        /// <summary>
        /// Send a challenge MAC value to the device, ensuring it can decrypt it properly
        /// </summary>
        /// <param name="deviceData"></param>
        /// <returns></returns>
        public bool TestMAC(VeriFoneDeviceData deviceData)
        {
            // The challenge is the HMAC-SHA256 of the decimal counter text under the decrypted MAC
            // key; for counter 1 the hashed data is the single byte for "1", sent Base64-encoded
            // next to the plain counter.
            byte[] dataBytes = Encoding.UTF8.GetBytes(deviceData.Counter.ToString());

            using (HMACSHA256 mac256 = new HMACSHA256(deviceData.MacKey))
            {
                string mac = Convert.ToBase64String(mac256.ComputeHash(dataBytes));

                //build XML
                XDocument testMACXML = BuildXMLForMACTest(deviceData.MacLabel, mac, (deviceData.Counter).ToString());
                XmlWriterSettings postWriterSettings = new XmlWriterSettings();
                postWriterSettings.OmitXmlDeclaration = true;
                postWriterSettings.Encoding = Encoding.UTF8;

                //post
                using (TcpClient testMACClient = new TcpClient(deviceData.DeviceIpAddress, deviceData.DevicePort))
                {
                    using (XmlWriter xWriter = XmlWriter.Create(testMACClient.GetStream(), postWriterSettings))
                    {
                        testMACXML.WriteTo(xWriter);
                    }

                    // create an XmlReaderSettings object
                    var xmlSettings = new XmlReaderSettings
                    {
                        CloseInput = false,
                        IgnoreWhitespace = true,
                        ConformanceLevel = ConformanceLevel.Fragment
                    };

                    using (XmlReader rdr = XmlReader.Create(testMACClient.GetStream(), xmlSettings))
                    {
                        XDocument recievedContent = new XDocument();

                        using (XmlWriter writer = recievedContent.CreateWriter())
                        {
                            int depth = 0;
                            while (rdr.Read())
                            {
                                switch (rdr.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        {
                                            writer.WriteStartElement(rdr.Name);
                                            writer.WriteAttributes(rdr, false);
                                            depth += 1;
                                            if (rdr.IsEmptyElement)
                                                goto case XmlNodeType.EndElement;
                                            break;
                                        }
                                    case XmlNodeType.Text: writer.WriteString(rdr.Value); break;
                                    case XmlNodeType.EndElement:
                                        {
                                            writer.WriteFullEndElement();
                                            if (Interlocked.Decrement(ref depth) == 0)
                                            {
                                                rdr.Close();
                                            }

                                            break;
                                        }
                                }
                            }
                        }

                        testMACClient.Close();

                        using (XmlReader deviceRes = recievedContent.CreateReader())
                        using (DataSet dSet = new DataSet())
                        {
                            dSet.ReadXml(deviceRes);

                            // Only a MATCH response counts as success; the counter is raised only
                            // then, so a failed test leaves it unchanged for a retry.
                            if (dSet.Tables[0].Rows[0]["RESPONSE_TEXT"].ToString().ToUpperInvariant() == "MATCH")
                            {
                                deviceData.Counter++;
                                return true;
                            }
                            return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Helper method to return the device IP ad devices port from the data connect
        /// </summary>
        /// <returns></returns>
        private VeriFoneDeviceData GetDeviceIpAndPort()
        {
            VeriFoneDeviceData deviceIpAndPort = null;

            try
            {
                deviceIpAndPort = Globals.DataServicesHttpUrl.WithHeader("un", "ecash")
                                                             .WithHeader("pw", "YOUR_SERVICE_PASSWORD")
                                                             .SetQueryParams(new
                                                             {
                                                                 request = "getvfpip",
                                                                 companyid = _CompanyId,
                                                                 storeid = _StoreId,
                                                                 deviceid = _DeviceId
                                                             }).GetJsonAsync<VeriFoneDeviceData>().Result;

                // A null response and a response without an address are treated the same.
                if (deviceIpAndPort?.DeviceIpAddress == null)
                {
                    throw new Exception($"Device data for {_CompanyId} and {_StoreId} was not found.");
                }
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                throw new Exception("Error getting device data: " + ex.Message);
            }

            return deviceIpAndPort;
        }

        /// <summary>
        /// Helper method to return an XML XDocument of the request to register a VFP device
        /// </summary>
        /// <param name="EntryCode"></param>
        /// <param name="PublicEncodedKey"></param>
        /// <returns></returns>
        public XDocument BuildXMLForRegistration(string EntryCode, string PublicEncodedKey)
        {
            StringBuilder xmlString = new StringBuilder();
            XmlWriterSettings writerSettings = new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                Encoding = Encoding.UTF8
            };

            using (XmlWriter writer = XmlWriter.Create(xmlString, writerSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("TRANSACTION");
                writer.WriteElementString("FUNCTION_TYPE", "SECURITY");
                writer.WriteElementString("COMMAND", "REGISTER");
                writer.WriteElementString("ENTRY_CODE", EntryCode);
                writer.WriteElementString("KEY", PublicEncodedKey);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            return XDocument.Parse(xmlString.ToString());
        }

        /// <summary>
        /// Helper method to return an XML XDocument of the request to test a VFP device MAC
        /// </summary>
        /// <param name="MACLabel"></param>
        /// <param name="MAC"></param>
        /// <param name="Counter"></param>
        /// <returns></returns>
        public XDocument BuildXMLForMACTest(string MACLabel, string MAC, string Counter)
        {
            StringBuilder xmlString = new StringBuilder();
            XmlWriterSettings writerSettings = new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                Encoding = Encoding.UTF8
            };

            using (XmlWriter writer = XmlWriter.Create(xmlString, writerSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("TRANSACTION");
                writer.WriteElementString("FUNCTION_TYPE", "SECURITY");
                writer.WriteElementString("COMMAND", "TEST_MAC");
                writer.WriteElementString("MAC_LABEL", MACLabel);
                writer.WriteElementString("MAC", MAC);
                writer.WriteElementString("COUNTER", Counter);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            return XDocument.Parse(xmlString.ToString());
        }
    }
}
