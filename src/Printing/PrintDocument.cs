/*
 * Holds one document of a print chain: its type, its content as a URL or raw bytes, its print and
 * on-screen options, its signing settings and the loan, transaction and customer ids it belongs
 * to. FileTypeExtension turns the document type into a file extension.
 */
using System;

namespace RaltaLix.Printing
{
    internal class PrintDocument
    {
        public Guid Id { get; set; }
        public int PrintChainId { get; set; }

        /// <summary>
        /// Unknown is 0, so a document whose type is never set falls to the default case of
        /// FileTypeExtension.
        /// </summary>
        public enum PrintChainDocumentTypes
        {
            Unknown = 0,
            PdfDocument = 1,
            HtmlTemplate = 2,
            TxtDocument = 3
        }

        public PrintChainDocumentTypes PrintChainDocumentType { get; set; }
        public int AutoSavedDocumentId { get; set; }
        public string DocumentName { get; set; }
        public string DocumentUrl { get; set; }
        public byte[] DocumentData { get; set; }
        public bool IsAutoPrint { get; set; }
        public string AutoPrintPrinterName { get; set; }
        public bool DisplayOnScreen { get; set; }
        public int SigningDevice { get; set; }
        public bool HasSignatureAreas { get; set; }
        public int SortOrder { get; set; }
        public int TransFundingMethod { get; set; }
        public int LoanModelId { get; set; }
        public int HdrId { get; set; }
        public int TransId { get; set; }
        public int TransTypeId { get; set; }
        public int CustomerId { get; set; }
        public int CoSignerId { get; set; }
        public int CoOwnerId { get; set; }
        public string ErrorMessage { get; set; }
        public bool CsrSigningIsNotRequired { get; set; }
        public bool ProcessDuringLoanOrigination { get; set; }
        public bool SignOnlyOnRefinance { get; set; }

        /// <summary>
        /// Returns the extension without a leading dot, for example "pdf" for PdfDocument. Unknown,
        /// or any int cast to the enum outside the named values, gives "dat".
        /// </summary>
        public string FileTypeExtension()
        {
            switch (PrintChainDocumentType)
            {
                case PrintChainDocumentTypes.HtmlTemplate:
                    return "html";
                case PrintChainDocumentTypes.PdfDocument:
                    return "pdf";
                case PrintChainDocumentTypes.TxtDocument:
                    return "txt";
                default:
                    return "dat";
            }
        }
    }
}
