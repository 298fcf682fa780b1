namespace RaltaLix.ZenlariaDataServices {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DataServicesSoapClient : System.ServiceModel.ClientBase<RaltaLix.ZenlariaDataServices.DataServicesSoap>, RaltaLix.ZenlariaDataServices.DataServicesSoap {
        
        public DataServicesSoapClient() {
        }
        
        public DataServicesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DataServicesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataServicesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.GetSignatureAreaasForLoan(RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanRequest request) {
            return base.Channel.GetSignatureAreaasForLoan(request);
        }
        
        public System.Data.DataSet GetSignatureAreaasForLoan(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int HdrId, int PrevLoanHdrId, int TransId) {
            RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanRequest inValue = new RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.HdrId = HdrId;
            inValue.PrevLoanHdrId = PrevLoanHdrId;
            inValue.TransId = TransId;
            RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetSignatureAreaasForLoan(inValue);
            return retVal.GetSignatureAreaasForLoanResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.GetSignatureAreaasForLoanAsync(RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanRequest request) {
            return base.Channel.GetSignatureAreaasForLoanAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanResponse> GetSignatureAreaasForLoanAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int HdrId, int PrevLoanHdrId, int TransId) {
            RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanRequest inValue = new RaltaLix.ZenlariaDataServices.GetSignatureAreaasForLoanRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.HdrId = HdrId;
            inValue.PrevLoanHdrId = PrevLoanHdrId;
            inValue.TransId = TransId;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetSignatureAreaasForLoanAsync(inValue);
        }
        
        public void SaveSignatureData(System.Data.DataTable SigData) {
            base.Channel.SaveSignatureData(SigData);
        }
        
        public System.Threading.Tasks.Task SaveSignatureDataAsync(System.Data.DataTable SigData) {
            return base.Channel.SaveSignatureDataAsync(SigData);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.SaveUploadResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.SaveUpload(RaltaLix.ZenlariaDataServices.SaveUploadRequest request) {
            return base.Channel.SaveUpload(request);
        }
        
        public string SaveUpload(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, int xUserId, System.Guid xSessionId, RaltaLix.ZenlariaDataServices.UploadType xUploadType, string xImgAttributes, byte[] xImgData) {
            RaltaLix.ZenlariaDataServices.SaveUploadRequest inValue = new RaltaLix.ZenlariaDataServices.SaveUploadRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.xCompanyId = xCompanyId;
            inValue.xUserId = xUserId;
            inValue.xSessionId = xSessionId;
            inValue.xUploadType = xUploadType;
            inValue.xImgAttributes = xImgAttributes;
            inValue.xImgData = xImgData;
            RaltaLix.ZenlariaDataServices.SaveUploadResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).SaveUpload(inValue);
            return retVal.SaveUploadResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.SaveUploadResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.SaveUploadAsync(RaltaLix.ZenlariaDataServices.SaveUploadRequest request) {
            return base.Channel.SaveUploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.SaveUploadResponse> SaveUploadAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, int xUserId, System.Guid xSessionId, RaltaLix.ZenlariaDataServices.UploadType xUploadType, string xImgAttributes, byte[] xImgData) {
            RaltaLix.ZenlariaDataServices.SaveUploadRequest inValue = new RaltaLix.ZenlariaDataServices.SaveUploadRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.xCompanyId = xCompanyId;
            inValue.xUserId = xUserId;
            inValue.xSessionId = xSessionId;
            inValue.xUploadType = xUploadType;
            inValue.xImgAttributes = xImgAttributes;
            inValue.xImgData = xImgData;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).SaveUploadAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.Upload_UpdateAttributes(RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesRequest request) {
            return base.Channel.Upload_UpdateAttributes(request);
        }
        
        public void Upload_UpdateAttributes(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string xImgAttributes, System.Guid xUploadId) {
            RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesRequest inValue = new RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.xImgAttributes = xImgAttributes;
            inValue.xUploadId = xUploadId;
            ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).Upload_UpdateAttributes(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.Upload_UpdateAttributesAsync(RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesRequest request) {
            return base.Channel.Upload_UpdateAttributesAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesResponse> Upload_UpdateAttributesAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string xImgAttributes, System.Guid xUploadId) {
            RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesRequest inValue = new RaltaLix.ZenlariaDataServices.Upload_UpdateAttributesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.xImgAttributes = xImgAttributes;
            inValue.xUploadId = xUploadId;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).Upload_UpdateAttributesAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.IsValidBankAccountResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.IsValidBankAccount(RaltaLix.ZenlariaDataServices.IsValidBankAccountRequest request) {
            return base.Channel.IsValidBankAccount(request);
        }
        
        public bool IsValidBankAccount(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, int xCustomerId, string xRoutingNum, string xAccountNum) {
            RaltaLix.ZenlariaDataServices.IsValidBankAccountRequest inValue = new RaltaLix.ZenlariaDataServices.IsValidBankAccountRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.xCompanyId = xCompanyId;
            inValue.xCustomerId = xCustomerId;
            inValue.xRoutingNum = xRoutingNum;
            inValue.xAccountNum = xAccountNum;
            RaltaLix.ZenlariaDataServices.IsValidBankAccountResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).IsValidBankAccount(inValue);
            return retVal.IsValidBankAccountResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.IsValidBankAccountResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.IsValidBankAccountAsync(RaltaLix.ZenlariaDataServices.IsValidBankAccountRequest request) {
            return base.Channel.IsValidBankAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.IsValidBankAccountResponse> IsValidBankAccountAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, int xCustomerId, string xRoutingNum, string xAccountNum) {
            RaltaLix.ZenlariaDataServices.IsValidBankAccountRequest inValue = new RaltaLix.ZenlariaDataServices.IsValidBankAccountRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.xCompanyId = xCompanyId;
            inValue.xCustomerId = xCustomerId;
            inValue.xRoutingNum = xRoutingNum;
            inValue.xAccountNum = xAccountNum;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).IsValidBankAccountAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.IsValidMakerBankAccount(RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountRequest request) {
            return base.Channel.IsValidMakerBankAccount(request);
        }
        
        public bool IsValidMakerBankAccount(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, string xRoutingNum, string xAccountNum) {
            RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountRequest inValue = new RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.xCompanyId = xCompanyId;
            inValue.xRoutingNum = xRoutingNum;
            inValue.xAccountNum = xAccountNum;
            RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).IsValidMakerBankAccount(inValue);
            return retVal.IsValidMakerBankAccountResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.IsValidMakerBankAccountAsync(RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountRequest request) {
            return base.Channel.IsValidMakerBankAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountResponse> IsValidMakerBankAccountAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int xCompanyId, string xRoutingNum, string xAccountNum) {
            RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountRequest inValue = new RaltaLix.ZenlariaDataServices.IsValidMakerBankAccountRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.xCompanyId = xCompanyId;
            inValue.xRoutingNum = xRoutingNum;
            inValue.xAccountNum = xAccountNum;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).IsValidMakerBankAccountAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.SaveMsrDataResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.SaveMsrData(RaltaLix.ZenlariaDataServices.SaveMsrDataRequest request) {
            return base.Channel.SaveMsrData(request);
        }
        
        public bool SaveMsrData(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string track1Data, string track2Data, string track3Data) {
            RaltaLix.ZenlariaDataServices.SaveMsrDataRequest inValue = new RaltaLix.ZenlariaDataServices.SaveMsrDataRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.track1Data = track1Data;
            inValue.track2Data = track2Data;
            inValue.track3Data = track3Data;
            RaltaLix.ZenlariaDataServices.SaveMsrDataResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).SaveMsrData(inValue);
            return retVal.SaveMsrDataResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.SaveMsrDataResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.SaveMsrDataAsync(RaltaLix.ZenlariaDataServices.SaveMsrDataRequest request) {
            return base.Channel.SaveMsrDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.SaveMsrDataResponse> SaveMsrDataAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string track1Data, string track2Data, string track3Data) {
            RaltaLix.ZenlariaDataServices.SaveMsrDataRequest inValue = new RaltaLix.ZenlariaDataServices.SaveMsrDataRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.track1Data = track1Data;
            inValue.track2Data = track2Data;
            inValue.track3Data = track3Data;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).SaveMsrDataAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.UploadCamImageResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.UploadCamImage(RaltaLix.ZenlariaDataServices.UploadCamImageRequest request) {
            return base.Channel.UploadCamImage(request);
        }
        
        public object UploadCamImage(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string base64Img) {
            RaltaLix.ZenlariaDataServices.UploadCamImageRequest inValue = new RaltaLix.ZenlariaDataServices.UploadCamImageRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.base64Img = base64Img;
            RaltaLix.ZenlariaDataServices.UploadCamImageResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).UploadCamImage(inValue);
            return retVal.UploadCamImageResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.UploadCamImageResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.UploadCamImageAsync(RaltaLix.ZenlariaDataServices.UploadCamImageRequest request) {
            return base.Channel.UploadCamImageAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.UploadCamImageResponse> UploadCamImageAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, string base64Img) {
            RaltaLix.ZenlariaDataServices.UploadCamImageRequest inValue = new RaltaLix.ZenlariaDataServices.UploadCamImageRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.base64Img = base64Img;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).UploadCamImageAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.GetCheckOnDemandResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.GetCheckOnDemand(RaltaLix.ZenlariaDataServices.GetCheckOnDemandRequest request) {
            return base.Channel.GetCheckOnDemand(request);
        }
        
        public System.Data.DataSet GetCheckOnDemand(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int StoreId, int CustomerId, int BankId, string CodCheckNum, int LoanModelId, decimal CheckAmount, int ChainId, string DueDate) {
            RaltaLix.ZenlariaDataServices.GetCheckOnDemandRequest inValue = new RaltaLix.ZenlariaDataServices.GetCheckOnDemandRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.StoreId = StoreId;
            inValue.CustomerId = CustomerId;
            inValue.BankId = BankId;
            inValue.CodCheckNum = CodCheckNum;
            inValue.LoanModelId = LoanModelId;
            inValue.CheckAmount = CheckAmount;
            inValue.ChainId = ChainId;
            inValue.DueDate = DueDate;
            RaltaLix.ZenlariaDataServices.GetCheckOnDemandResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetCheckOnDemand(inValue);
            return retVal.GetCheckOnDemandResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetCheckOnDemandResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.GetCheckOnDemandAsync(RaltaLix.ZenlariaDataServices.GetCheckOnDemandRequest request) {
            return base.Channel.GetCheckOnDemandAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetCheckOnDemandResponse> GetCheckOnDemandAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int StoreId, int CustomerId, int BankId, string CodCheckNum, int LoanModelId, decimal CheckAmount, int ChainId, string DueDate) {
            RaltaLix.ZenlariaDataServices.GetCheckOnDemandRequest inValue = new RaltaLix.ZenlariaDataServices.GetCheckOnDemandRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.StoreId = StoreId;
            inValue.CustomerId = CustomerId;
            inValue.BankId = BankId;
            inValue.CodCheckNum = CodCheckNum;
            inValue.LoanModelId = LoanModelId;
            inValue.CheckAmount = CheckAmount;
            inValue.ChainId = ChainId;
            inValue.DueDate = DueDate;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetCheckOnDemandAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.GetGFPSmoneyOrder(RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderRequest request) {
            return base.Channel.GetGFPSmoneyOrder(request);
        }
        
        public System.Data.DataTable GetGFPSmoneyOrder(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int[] GFPSmoGroup) {
            RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderRequest inValue = new RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.GFPSmoGroup = GFPSmoGroup;
            RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetGFPSmoneyOrder(inValue);
            return retVal.GetGFPSmoneyOrderResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.GetGFPSmoneyOrderAsync(RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderRequest request) {
            return base.Channel.GetGFPSmoneyOrderAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderResponse> GetGFPSmoneyOrderAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int[] GFPSmoGroup) {
            RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderRequest inValue = new RaltaLix.ZenlariaDataServices.GetGFPSmoneyOrderRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.GFPSmoGroup = GFPSmoGroup;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetGFPSmoneyOrderAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.GetDocumentsResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.GetDocuments(RaltaLix.ZenlariaDataServices.GetDocumentsRequest request) {
            return base.Channel.GetDocuments(request);
        }
        
        public System.Data.DataSet GetDocuments(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, RaltaLix.ZenlariaDataServices.PrintSettings ps) {
            RaltaLix.ZenlariaDataServices.GetDocumentsRequest inValue = new RaltaLix.ZenlariaDataServices.GetDocumentsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ps = ps;
            RaltaLix.ZenlariaDataServices.GetDocumentsResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetDocuments(inValue);
            return retVal.GetDocumentsResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.GetDocumentsAsync(RaltaLix.ZenlariaDataServices.GetDocumentsRequest request) {
            return base.Channel.GetDocumentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsResponse> GetDocumentsAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, RaltaLix.ZenlariaDataServices.PrintSettings ps) {
            RaltaLix.ZenlariaDataServices.GetDocumentsRequest inValue = new RaltaLix.ZenlariaDataServices.GetDocumentsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ps = ps;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetDocumentsAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.GetDocumentsToPrintResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.GetDocumentsToPrint(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintRequest request) {
            return base.Channel.GetDocumentsToPrint(request);
        }
        
        public System.Data.DataSet GetDocumentsToPrint(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int HdrId, int PrevLoanHdrId, int TransId) {
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintRequest inValue = new RaltaLix.ZenlariaDataServices.GetDocumentsToPrintRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.HdrId = HdrId;
            inValue.PrevLoanHdrId = PrevLoanHdrId;
            inValue.TransId = TransId;
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetDocumentsToPrint(inValue);
            return retVal.GetDocumentsToPrintResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.GetDocumentsToPrintAsync(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintRequest request) {
            return base.Channel.GetDocumentsToPrintAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintResponse> GetDocumentsToPrintAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int HdrId, int PrevLoanHdrId, int TransId) {
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintRequest inValue = new RaltaLix.ZenlariaDataServices.GetDocumentsToPrintRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.HdrId = HdrId;
            inValue.PrevLoanHdrId = PrevLoanHdrId;
            inValue.TransId = TransId;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetDocumentsToPrintAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.GetDocumentsToPrintForCart(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartRequest request) {
            return base.Channel.GetDocumentsToPrintForCart(request);
        }
        
        public System.Data.DataSet GetDocumentsToPrintForCart(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int CartID, int StoreID, int RegionId, int DistrictId, int TypeId, string rptAmor) {
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartRequest inValue = new RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.CartID = CartID;
            inValue.StoreID = StoreID;
            inValue.RegionId = RegionId;
            inValue.DistrictId = DistrictId;
            inValue.TypeId = TypeId;
            inValue.rptAmor = rptAmor;
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetDocumentsToPrintForCart(inValue);
            return retVal.GetDocumentsToPrintForCartResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.GetDocumentsToPrintForCartAsync(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartRequest request) {
            return base.Channel.GetDocumentsToPrintForCartAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartResponse> GetDocumentsToPrintForCartAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int CompanyId, int CartID, int StoreID, int RegionId, int DistrictId, int TypeId, string rptAmor) {
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartRequest inValue = new RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForCartRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.CompanyId = CompanyId;
            inValue.CartID = CartID;
            inValue.StoreID = StoreID;
            inValue.RegionId = RegionId;
            inValue.DistrictId = DistrictId;
            inValue.TypeId = TypeId;
            inValue.rptAmor = rptAmor;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetDocumentsToPrintForCartAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.GetDocumentsToPrintForOldLnMdl(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlRequest request) {
            return base.Channel.GetDocumentsToPrintForOldLnMdl(request);
        }
        
        public System.Data.DataTable GetDocumentsToPrintForOldLnMdl(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int StoreID, int TransId, int CustomerID, int HdrID, int CompanyID, int RegionId, int DistrictId, int TypeId, string rptAmor, int CartId) {
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlRequest inValue = new RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.StoreID = StoreID;
            inValue.TransId = TransId;
            inValue.CustomerID = CustomerID;
            inValue.HdrID = HdrID;
            inValue.CompanyID = CompanyID;
            inValue.RegionId = RegionId;
            inValue.DistrictId = DistrictId;
            inValue.TypeId = TypeId;
            inValue.rptAmor = rptAmor;
            inValue.CartId = CartId;
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetDocumentsToPrintForOldLnMdl(inValue);
            return retVal.GetDocumentsToPrintForOldLnMdlResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.GetDocumentsToPrintForOldLnMdlAsync(RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlRequest request) {
            return base.Channel.GetDocumentsToPrintForOldLnMdlAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlResponse> GetDocumentsToPrintForOldLnMdlAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int StoreID, int TransId, int CustomerID, int HdrID, int CompanyID, int RegionId, int DistrictId, int TypeId, string rptAmor, int CartId) {
            RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlRequest inValue = new RaltaLix.ZenlariaDataServices.GetDocumentsToPrintForOldLnMdlRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.StoreID = StoreID;
            inValue.TransId = TransId;
            inValue.CustomerID = CustomerID;
            inValue.HdrID = HdrID;
            inValue.CompanyID = CompanyID;
            inValue.RegionId = RegionId;
            inValue.DistrictId = DistrictId;
            inValue.TypeId = TypeId;
            inValue.rptAmor = rptAmor;
            inValue.CartId = CartId;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).GetDocumentsToPrintForOldLnMdlAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewResponse RaltaLix.ZenlariaDataServices.DataServicesSoap.LnMdlTypeIsNew(RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewRequest request) {
            return base.Channel.LnMdlTypeIsNew(request);
        }
        
        public bool LnMdlTypeIsNew(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int HdrId) {
            RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewRequest inValue = new RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.HdrId = HdrId;
            RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewResponse retVal = ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).LnMdlTypeIsNew(inValue);
            return retVal.LnMdlTypeIsNewResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewResponse> RaltaLix.ZenlariaDataServices.DataServicesSoap.LnMdlTypeIsNewAsync(RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewRequest request) {
            return base.Channel.LnMdlTypeIsNewAsync(request);
        }
        
        public System.Threading.Tasks.Task<RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewResponse> LnMdlTypeIsNewAsync(RaltaLix.ZenlariaDataServices.AuthenticationHeader AuthenticationHeader, int HdrId) {
            RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewRequest inValue = new RaltaLix.ZenlariaDataServices.LnMdlTypeIsNewRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.HdrId = HdrId;
            return ((RaltaLix.ZenlariaDataServices.DataServicesSoap)(this)).LnMdlTypeIsNewAsync(inValue);
        }
    }
}
