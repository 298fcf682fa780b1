// Stand-in for Microsoft POS for .NET (PosExplorer, PosPrinter) and the OPOS printer control.
using System;

namespace Microsoft.PointOfService
{
    public enum PrinterStation { None = 0, Journal = 1, Receipt = 2, Slip = 4 }

    public class DeviceInfo
    {
        public string Type { get; internal set; }
        public string ServiceObjectName { get; internal set; }
    }

    public abstract class PosCommon
    {
    }

    public class PosExplorer
    {
        public DeviceInfo GetDevice(string type, string logicalName)
        {
            return null;
        }

        public PosCommon CreateInstance(DeviceInfo device)
        {
            return new PosPrinter(device.ServiceObjectName);
        }
    }

    public class PosPrinter : PosCommon
    {
        internal PosPrinter(string queue)
        {
            Queue = queue;
        }

        internal string Queue { get; }
        public bool Claimed { get; private set; }
        public bool DeviceEnabled { get; set; }
        public int RecLinesToPaperCut => 4;

        public void Open() { }
        public void Claim(int timeout) { Claimed = true; }
        public void Release() { Claimed = false; }
        public void Close() { }
        public void PrintNormal(PrinterStation station, string data) => throw new NotSupportedException();
        public void CutPaper(int percentage) => throw new NotSupportedException();
    }
}

namespace POS.Devices
{
    /// <summary>The OPOS printer control; nothing the program runs creates it.</summary>
    public interface OPOSPOSPrinter
    {
        int Open(string deviceName);
        int ClaimDevice(int timeout);
        bool Claimed { get; }
        bool DeviceEnabled { get; set; }
        int PrintNormal(int station, string data);
        int CutPaper(int percentage);
        int ReleaseDevice();
        int Close();
    }
}
