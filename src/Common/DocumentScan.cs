using System;

namespace RaltaLix.Common {
    /// <summary>
    /// Holds one scanned document, tagged with the company and user it belongs to.
    /// </summary>
    internal class DocumentScan {
        public DateTime CreatedDate { get; set; }
        public int CompanyId { get; set; }
        public int UserId { get; set; }
        public byte[] DocumentData { get; set; }
        public string FileName { get; set; }

        public DocumentScan() {
        }
    }
}
