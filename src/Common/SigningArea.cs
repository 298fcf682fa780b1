using System.Collections.Generic;

namespace RaltaLix.Common
{
    /// <summary>
    /// One signing area of a loan document, as the data services send it and take it back.
    /// </summary>
    internal class SigningArea
    {
        public int ScreenId { get; set; }
        public string ScreenName { get; set; }
        public SignatureScreenType ScreenType { get; set; }
        public SignatureScreenActionType ScreenAction { get; set; }
        public string PointOfSaleDisplayText { get; set; }
        public string SignatureDeviceDisplayText { get; set; }
        public string FieldCode { get; set; }
        public string ExternalDocumentId { get; set; }
        public string ExternalLineId { get; set; }
        public bool VerifyLineId { get; set; }
        public int TransId { get; set; }
        public bool RequireInitials { get; set; }
        public bool RequireSignature { get; set; }
        public List<SigningAreaOption> SigningAreaOptions { get; set; }
        public byte[] SignatureData { get; set; }
        public bool IsAccepted { get; set; }
        public bool IsDeclined { get; set; }
        public string UserKeyCode { get; set; }
    }

    internal class SigningAreaOption
    {
        public int OptionId { get; set; }
        public string OptionText { get; set; }
        public string FieldCode { get; set; }
        public bool IsSelected { get; set; }
    }
}
