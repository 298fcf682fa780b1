using System;

namespace RaltaLix
{
    /// <summary>
    /// Names a module form and the values it starts with; Program.StartModule creates it.
    /// </summary>
    internal class ModuleStartOptions
    {
        public Type ModuleType { get; set; }
        public int CompanyId { get; set; }
        public int UserId { get; set; }
        public int CustomerId { get; set; }
        public int HdrId { get; set; }
        public int TransId { get; set; }
        public Guid SessionId { get; set; }
    }
}
