namespace RaltaLix.ZenlariaDataServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsToPrintForCart", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetDocumentsToPrintForCartRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int CompanyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public int CartID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public int StoreID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=3)]
        public int RegionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=4)]
        public int DistrictId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=5)]
        public int TypeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=6)]
        public string rptAmor;
        
        public GetDocumentsToPrintForCartRequest() {
        }
        
        public GetDocumentsToPrintForCartRequest(AuthenticationHeader AuthenticationHeader, int CompanyId, int CartID, int StoreID, int RegionId, int DistrictId, int TypeId, string rptAmor) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.CompanyId = CompanyId;
            this.CartID = CartID;
            this.StoreID = StoreID;
            this.RegionId = RegionId;
            this.DistrictId = DistrictId;
            this.TypeId = TypeId;
            this.rptAmor = rptAmor;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsToPrintForOldLnMdl", WrapperNamespace="http://jaltero.ecashsoftware.com/", IsWrapped=true)]
    public class GetDocumentsToPrintForOldLnMdlRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://jaltero.ecashsoftware.com/")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=0)]
        public int StoreID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=1)]
        public int TransId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=2)]
        public int CustomerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=3)]
        public int HdrID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=4)]
        public int CompanyID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=5)]
        public int RegionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=6)]
        public int DistrictId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=7)]
        public int TypeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=8)]
        public string rptAmor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaltero.ecashsoftware.com/", Order=9)]
        public int CartId;
        
        public GetDocumentsToPrintForOldLnMdlRequest() {
        }
        
        public GetDocumentsToPrintForOldLnMdlRequest(AuthenticationHeader AuthenticationHeader, int StoreID, int TransId, int CustomerID, int HdrID, int CompanyID, int RegionId, int DistrictId, int TypeId, string rptAmor, int CartId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.StoreID = StoreID;
            this.TransId = TransId;
            this.CustomerID = CustomerID;
            this.HdrID = HdrID;
            this.CompanyID = CompanyID;
            this.RegionId = RegionId;
            this.DistrictId = DistrictId;
            this.TypeId = TypeId;
            this.rptAmor = rptAmor;
            this.CartId = CartId;
        }
    }
}
