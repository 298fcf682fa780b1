using System;

namespace RaltaLix.Common
{
    /// <summary>
    /// One command posted to /execute by the store's web page.
    /// </summary>
    internal class VphCommand
    {
        public string cmd { get; set; }
        public Guid sessionId { get; set; }
        public string dsUrl { get; set; }
        public int companyId { get; set; }
        public int userId { get; set; }
        public int customerId { get; set; }
        public int hdrId { get; set; }
        public int transId { get; set; }
        public int storeId { get; set; }
        public string dev { get; set; }
        public string module { get; set; }
        public int checksOnly { get; set; }
    }
}
