using System;
using RaltaLix.ZenlariaDataServices;

namespace RaltaLix.Common {
    /// <summary>
    /// Holds one scan, plus the check's MICR line and the routing, account and check numbers when
    /// the scan is a check.
    /// </summary>
    internal class ScannerImage {
        public DateTime CreatedDate { get; set; }
        public string Filename { get; set; }
        public UploadType ScanType { get; set; }
        public byte[] ImageData;
        public string MicrData { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankRoutingNumber { get; set; }
        public string CheckNumber { get; set; }

        public ScannerImage() {
        }

        /// <summary>
        /// Leaves the MICR and bank fields null; use this overload for scans that are not checks.
        /// </summary>
        public ScannerImage(UploadType scanType, string filename, byte[] imgData) {
            CreatedDate = DateTime.UtcNow;
            this.ScanType = scanType;
            this.Filename = filename;
            this.ImageData = imgData;
        }

        /// <summary>
        /// Routing number comes before account number in the parameters, so keep that order when
        /// passing values by position.
        /// </summary>
        public ScannerImage(UploadType scanType, string filename, byte[] imgData,
            string micrData, string bankRoutingNumber, string bankAccountNumber,
            string checkNumber) {
            CreatedDate = DateTime.UtcNow;
            this.ScanType = scanType;
            this.Filename = filename;
            this.ImageData = imgData;
            this.MicrData = micrData;
            this.BankAccountNumber = bankAccountNumber;
            this.BankRoutingNumber = bankRoutingNumber;
            this.CheckNumber = checkNumber;
        }
    }
}
