namespace RaltaLix.Common
{
    /// <summary>
    /// A registered VeriFone terminal: where it listens, and the MAC label, key and counter that
    /// sign each request.
    /// </summary>
    public class VeriFoneDeviceData
    {
        public string DeviceIpAddress { get; set; }
        public int DevicePort { get; set; }
        public string MacLabel { get; set; }
        public byte[] MacKey { get; set; }
        public int Counter { get; set; }
    }
}
