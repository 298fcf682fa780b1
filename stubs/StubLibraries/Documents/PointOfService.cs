// Stand-in for Microsoft POS for .NET (PosExplorer, PosPrinter: a receipt printer is a CUPS queue)
// and the OPOS printer control (plain: nothing the program runs creates it).
using System;

namespace Microsoft.PointOfService
{
    public enum PrinterStation { None = 0, Journal = 1, Receipt = 2, Slip = 4 }

    public enum ControlState { Closed, Idle }

    public class DeviceInfo
    {
        public string ServiceObjectName { get; internal set; }
    }

    public abstract class PosCommon
    {
        public ControlState State { get; protected set; }
    }

    /// <summary>Finds a POS printer for a name when a CUPS queue of that name exists.</summary>
    public class PosExplorer
    {
        public DeviceInfo GetDevice(string type, string logicalName)
        {
            if (type != "PosPrinter" || string.IsNullOrEmpty(logicalName) || !StubLibraries.Cups.HasQueue(logicalName))
                return null;
            return new DeviceInfo { ServiceObjectName = logicalName };
        }

        public PosCommon CreateInstance(DeviceInfo device)
        {
            return new PosPrinter(device.ServiceObjectName);
        }
    }

    /// <summary>Collects what is printed and sends it to the queue as one job when the paper is cut.</summary>
    public class PosPrinter : PosCommon
    {
        private readonly System.Text.StringBuilder receipt = new System.Text.StringBuilder();

        internal PosPrinter(string queue)
        {
            Queue = queue;
        }

        internal string Queue { get; }
        public bool Claimed { get; private set; }
        public bool DeviceEnabled { get; set; }
        public int RecLinesToPaperCut => 4;

        public void Open() { State = ControlState.Idle; }
        public void Claim(int timeout) { Claimed = true; }
        public void Release() { Claimed = false; }
        public void Close() { Claimed = false; State = ControlState.Closed; }

        public void PrintNormal(PrinterStation station, string data)
        {
            if (!DeviceEnabled)
                throw new InvalidOperationException("The device is not enabled");
            receipt.Append(data);
        }

        public void CutPaper(int percentage)
        {
            StubLibraries.Cups.Print(Queue, System.Text.Encoding.UTF8.GetBytes(receipt.ToString()));
            receipt.Clear();
        }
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
