namespace RaltaLix.ZenlariaDataServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://jaltero.ecashsoftware.com/", ConfigurationName="ZenlariaDataServices.DataServicesSoap")]
    public interface DataServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetSignatureAreaasForLoan", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanResponse GetSignatureAreaasForLoan(RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetSignatureAreaasForLoan", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanResponse> GetSignatureAreaasForLoanAsync(RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/SaveSignatureData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SaveSignatureData(System.Data.DataTable SigData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/SaveSignatureData", ReplyAction="*")]
        System.Threading.Tasks.Task SaveSignatureDataAsync(System.Data.DataTable SigData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/SaveUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.SaveUploadResponse SaveUpload(RaltaLix.ZenlariaDataServices.SaveUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/SaveUpload", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.SaveUploadResponse> SaveUploadAsync(RaltaLix.ZenlariaDataServices.SaveUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/Upload_UpdateAttributes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesResponse Upload_UpdateAttributes(RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/Upload_UpdateAttributes", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesResponse> Upload_UpdateAttributesAsync(RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/IsValidBankAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.IsValidBankAccountResponse IsValidBankAccount(RaltaLix.ZenlariaDataServices.IsValidBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/IsValidBankAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.IsValidBankAccountResponse> IsValidBankAccountAsync(RaltaLix.ZenlariaDataServices.IsValidBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/IsValidMakerBankAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountResponse IsValidMakerBankAccount(RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/IsValidMakerBankAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountResponse> IsValidMakerBankAccountAsync(RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/SaveMsrData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.SaveMsrDataResponse SaveMsrData(RaltaLix.ZenlariaDataServices.SaveMsrDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/SaveMsrData", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.SaveMsrDataResponse> SaveMsrDataAsync(RaltaLix.ZenlariaDataServices.SaveMsrDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/UploadCamImage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.UploadCamImageResponse UploadCamImage(RaltaLix.ZenlariaDataServices.UploadCamImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/UploadCamImage", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.UploadCamImageResponse> UploadCamImageAsync(RaltaLix.ZenlariaDataServices.UploadCamImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetCheckOnDemand", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.GetCheckOnDemandResponse GetCheckOnDemand(RaltaLix.ZenlariaDataServices.GetCheckOnDemandRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetCheckOnDemand", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetCheckOnDemandResponse> GetCheckOnDemandAsync(RaltaLix.ZenlariaDataServices.GetCheckOnDemandRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetGFPSmoneyOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderResponse GetGFPSmoneyOrder(RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetGFPSmoneyOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderResponse> GetGFPSmoneyOrderAsync(RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetDocuments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.GetDocumentsResponse GetDocuments(RaltaLix.ZenlariaDataServices.GetDocumentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetDocuments", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsResponse> GetDocumentsAsync(RaltaLix.ZenlariaDataServices.GetDocumentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetDocumentsToPrint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.GetDocumentsToPrintResponse GetDocumentsToPrint(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetDocumentsToPrint", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintResponse> GetDocumentsToPrintAsync(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetDocumentsToPrintForCart", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartResponse GetDocumentsToPrintForCart(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetDocumentsToPrintForCart", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartResponse> GetDocumentsToPrintForCartAsync(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetDocumentsToPrintForOldLnMdl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlResponse GetDocumentsToPrintForOldLnMdl(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/GetDocumentsToPrintForOldLnMdl", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlResponse> GetDocumentsToPrintForOldLnMdlAsync(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/LnMdlTypeIsNew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewResponse LnMdlTypeIsNew(RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaltero.ecashsoftware.com/LnMdlTypeIsNew", ReplyAction="*")]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewResponse> LnMdlTypeIsNewAsync(RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSignatureAreaasForLoan", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetSignatureAreaasForLoanRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int CompanyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public int HdrId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public int PrevLoanHdrId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=3)]
        public int TransId;
        
        public GetSignatureAreaasForLoanRequest() {
        }
        
        public GetSignatureAreaasForLoanRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int HdrId, int PrevLoanHdrId, int TransId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.CompanyId = CompanyId;
            this.HdrId = HdrId;
            this.PrevLoanHdrId = PrevLoanHdrId;
            this.TransId = TransId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSignatureAreaasForLoanResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetSignatureAreaasForLoanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public System.Data.DataSet GetSignatureAreaasForLoanResult;
        
        public GetSignatureAreaasForLoanResponse() {
        }
        
        public GetSignatureAreaasForLoanResponse(System.Data.DataSet GetSignatureAreaasForLoanResult) {
            this.GetSignatureAreaasForLoanResult = GetSignatureAreaasForLoanResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveUpload", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class SaveUploadRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int xCompanyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public int xUserId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public System.Guid xSessionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=3)]
        public RaltaLix.ZenlariaDataServices.UploadType xUploadType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=4)]
        public string xImgAttributes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=5)]
        public byte[] xImgData;
        
        public SaveUploadRequest() {
        }
        
        public SaveUploadRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, int xUserId, System.Guid xSessionId, RaltaLix.ZenlariaDataServices.UploadType xUploadType, string xImgAttributes, byte[] xImgData) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.xCompanyId = xCompanyId;
            this.xUserId = xUserId;
            this.xSessionId = xSessionId;
            this.xUploadType = xUploadType;
            this.xImgAttributes = xImgAttributes;
            this.xImgData = xImgData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveUploadResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class SaveUploadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public string SaveUploadResult;
        
        public SaveUploadResponse() {
        }
        
        public SaveUploadResponse(string SaveUploadResult) {
            this.SaveUploadResult = SaveUploadResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Upload_UpdateAttributes", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class Upload_UpdateAttributesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public string xImgAttributes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public System.Guid xUploadId;
        
        public Upload_UpdateAttributesRequest() {
        }
        
        public Upload_UpdateAttributesRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string xImgAttributes, System.Guid xUploadId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.xImgAttributes = xImgAttributes;
            this.xUploadId = xUploadId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Upload_UpdateAttributesResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class Upload_UpdateAttributesResponse {
        
        public Upload_UpdateAttributesResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsValidBankAccount", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class IsValidBankAccountRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int xCompanyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public int xCustomerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public string xRoutingNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=3)]
        public string xAccountNum;
        
        public IsValidBankAccountRequest() {
        }
        
        public IsValidBankAccountRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, int xCustomerId, string xRoutingNum, string xAccountNum) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.xCompanyId = xCompanyId;
            this.xCustomerId = xCustomerId;
            this.xRoutingNum = xRoutingNum;
            this.xAccountNum = xAccountNum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsValidBankAccountResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class IsValidBankAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public bool IsValidBankAccountResult;
        
        public IsValidBankAccountResponse() {
        }
        
        public IsValidBankAccountResponse(bool IsValidBankAccountResult) {
            this.IsValidBankAccountResult = IsValidBankAccountResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsValidMakerBankAccount", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class IsValidMakerBankAccountRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int xCompanyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public string xRoutingNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public string xAccountNum;
        
        public IsValidMakerBankAccountRequest() {
        }
        
        public IsValidMakerBankAccountRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, string xRoutingNum, string xAccountNum) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.xCompanyId = xCompanyId;
            this.xRoutingNum = xRoutingNum;
            this.xAccountNum = xAccountNum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsValidMakerBankAccountResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class IsValidMakerBankAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public bool IsValidMakerBankAccountResult;
        
        public IsValidMakerBankAccountResponse() {
        }
        
        public IsValidMakerBankAccountResponse(bool IsValidMakerBankAccountResult) {
            this.IsValidMakerBankAccountResult = IsValidMakerBankAccountResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMsrData", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class SaveMsrDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public string track1Data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public string track2Data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public string track3Data;
        
        public SaveMsrDataRequest() {
        }
        
        public SaveMsrDataRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string track1Data, string track2Data, string track3Data) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.track1Data = track1Data;
            this.track2Data = track2Data;
            this.track3Data = track3Data;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMsrDataResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class SaveMsrDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public bool SaveMsrDataResult;
        
        public SaveMsrDataResponse() {
        }
        
        public SaveMsrDataResponse(bool SaveMsrDataResult) {
            this.SaveMsrDataResult = SaveMsrDataResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadCamImage", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class UploadCamImageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public string base64Img;
        
        public UploadCamImageRequest() {
        }
        
        public UploadCamImageRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string base64Img) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.base64Img = base64Img;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadCamImageResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class UploadCamImageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public object UploadCamImageResult;
        
        public UploadCamImageResponse() {
        }
        
        public UploadCamImageResponse(object UploadCamImageResult) {
            this.UploadCamImageResult = UploadCamImageResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCheckOnDemand", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetCheckOnDemandRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int CompanyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public int StoreId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public int CustomerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=3)]
        public int BankId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=4)]
        public string CodCheckNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=5)]
        public int LoanModelId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=6)]
        public decimal CheckAmount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=7)]
        public int ChainId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=8)]
        public string DueDate;
        
        public GetCheckOnDemandRequest() {
        }
        
        public GetCheckOnDemandRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int StoreId, int CustomerId, int BankId, string CodCheckNum, int LoanModelId, decimal CheckAmount, int ChainId, string DueDate) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.CompanyId = CompanyId;
            this.StoreId = StoreId;
            this.CustomerId = CustomerId;
            this.BankId = BankId;
            this.CodCheckNum = CodCheckNum;
            this.LoanModelId = LoanModelId;
            this.CheckAmount = CheckAmount;
            this.ChainId = ChainId;
            this.DueDate = DueDate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCheckOnDemandResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetCheckOnDemandResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public System.Data.DataSet GetCheckOnDemandResult;
        
        public GetCheckOnDemandResponse() {
        }
        
        public GetCheckOnDemandResponse(System.Data.DataSet GetCheckOnDemandResult) {
            this.GetCheckOnDemandResult = GetCheckOnDemandResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGFPSmoneyOrder", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetGFPSmoneyOrderRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int CompanyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public int[] GFPSmoGroup;
        
        public GetGFPSmoneyOrderRequest() {
        }
        
        public GetGFPSmoneyOrderRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int[] GFPSmoGroup) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.CompanyId = CompanyId;
            this.GFPSmoGroup = GFPSmoGroup;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGFPSmoneyOrderResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetGFPSmoneyOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public System.Data.DataTable GetGFPSmoneyOrderResult;
        
        public GetGFPSmoneyOrderResponse() {
        }
        
        public GetGFPSmoneyOrderResponse(System.Data.DataTable GetGFPSmoneyOrderResult) {
            this.GetGFPSmoneyOrderResult = GetGFPSmoneyOrderResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocuments", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetDocumentsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public RaltaLix.ZenlariaDataServices.PrintSettings ps;
        
        public GetDocumentsRequest() {
        }
        
        public GetDocumentsRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, RaltaLix.ZenlariaDataServices.PrintSettings ps) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ps = ps;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetDocumentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public System.Data.DataSet GetDocumentsResult;
        
        public GetDocumentsResponse() {
        }
        
        public GetDocumentsResponse(System.Data.DataSet GetDocumentsResult) {
            this.GetDocumentsResult = GetDocumentsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsToPrint", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetDocumentsToPrintRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int CompanyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public int HdrId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public int PrevLoanHdrId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=3)]
        public int TransId;
        
        public GetDocumentsToPrintRequest() {
        }
        
        public GetDocumentsToPrintRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int HdrId, int PrevLoanHdrId, int TransId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.CompanyId = CompanyId;
            this.HdrId = HdrId;
            this.PrevLoanHdrId = PrevLoanHdrId;
            this.TransId = TransId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsToPrintResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetDocumentsToPrintResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public System.Data.DataSet GetDocumentsToPrintResult;
        
        public GetDocumentsToPrintResponse() {
        }
        
        public GetDocumentsToPrintResponse(System.Data.DataSet GetDocumentsToPrintResult) {
            this.GetDocumentsToPrintResult = GetDocumentsToPrintResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsToPrintForCartResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetDocumentsToPrintForCartResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public System.Data.DataSet GetDocumentsToPrintForCartResult;
        
        public GetDocumentsToPrintForCartResponse() {
        }
        
        public GetDocumentsToPrintForCartResponse(System.Data.DataSet GetDocumentsToPrintForCartResult) {
            this.GetDocumentsToPrintForCartResult = GetDocumentsToPrintForCartResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsToPrintForOldLnMdlResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetDocumentsToPrintForOldLnMdlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public System.Data.DataTable GetDocumentsToPrintForOldLnMdlResult;
        
        public GetDocumentsToPrintForOldLnMdlResponse() {
        }
        
        public GetDocumentsToPrintForOldLnMdlResponse(System.Data.DataTable GetDocumentsToPrintForOldLnMdlResult) {
            this.GetDocumentsToPrintForOldLnMdlResult = GetDocumentsToPrintForOldLnMdlResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LnMdlTypeIsNew", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class LnMdlTypeIsNewRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int HdrId;
        
        public LnMdlTypeIsNewRequest() {
        }
        
        public LnMdlTypeIsNewRequest(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int HdrId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.HdrId = HdrId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LnMdlTypeIsNewResponse", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class LnMdlTypeIsNewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public bool LnMdlTypeIsNewResult;
        
        public LnMdlTypeIsNewResponse() {
        }
        
        public LnMdlTypeIsNewResponse(bool LnMdlTypeIsNewResult) {
            this.LnMdlTypeIsNewResult = LnMdlTypeIsNewResult;
        }
    }
}
