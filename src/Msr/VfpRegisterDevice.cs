namespace RaltaLix.Msr
{
    /// <summary>
    /// Registers a VeriFone terminal for this workstation.
    /// </summary>
    public class VfpRegisterDevice : ZenlariaForm
    {
        public int DeviceId { get; set; }
        public int WorkstationId { get; set; }
    }
}
