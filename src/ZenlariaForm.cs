using System;
using System.Windows.Forms;

namespace RaltaLix
{
    /// <summary>
    /// The base of every module form: the ids of the command that opened it.
    /// </summary>
    public class ZenlariaForm : Form
    {
        public int CompanyId { get; set; }
        public int UserId { get; set; }
        public int CustomerId { get; set; }
        public int HdrId { get; set; }
        public int TransId { get; set; }
        public int StoreId { get; set; }
        public int ChecksOnly { get; set; }
        public Guid SessionId { get; set; }
        public Guid InstanceId { get; set; } = Guid.NewGuid();
        public string DeviceName { get; set; }
        public string ZenlariaModule { get; set; }
    }
}
