namespace Misazo.MeldeVan.Infrastructure.LicenseServiceWCF {
    // The contract and messages of the licence service (an ASMX SOAP service), in the shape
    // ServiceSoapClient uses them.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="LicenseServiceWCF.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Version090512", ReplyAction="*")]
        LicenseServiceWCF.Version090512Response Version090512(LicenseServiceWCF.Version090512Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Version090512", ReplyAction="*")]
        System.Threading.Tasks.Task<LicenseServiceWCF.Version090512Response> Version090512Async(LicenseServiceWCF.Version090512Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidateLicense", ReplyAction="*")]
        LicenseServiceWCF.ValidateLicenseResponse ValidateLicense(LicenseServiceWCF.ValidateLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidateLicense", ReplyAction="*")]
        System.Threading.Tasks.Task<LicenseServiceWCF.ValidateLicenseResponse> ValidateLicenseAsync(LicenseServiceWCF.ValidateLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkCodePermittedUserCount", ReplyAction="*")]
        LicenseServiceWCF.GetWorkCodePermittedUserCountResponse GetWorkCodePermittedUserCount(LicenseServiceWCF.GetWorkCodePermittedUserCountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkCodePermittedUserCount", ReplyAction="*")]
        System.Threading.Tasks.Task<LicenseServiceWCF.GetWorkCodePermittedUserCountResponse> GetWorkCodePermittedUserCountAsync(LicenseServiceWCF.GetWorkCodePermittedUserCountRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Version090512Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Version090512", Namespace="http://tempuri.org/", Order=0)]
        public LicenseServiceWCF.Version090512RequestBody Body;
        
        public Version090512Request() {
        }
        
        public Version090512Request(LicenseServiceWCF.Version090512RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class Version090512RequestBody {
        
        public Version090512RequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Version090512Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Version090512Response", Namespace="http://tempuri.org/", Order=0)]
        public LicenseServiceWCF.Version090512ResponseBody Body;
        
        public Version090512Response() {
        }
        
        public Version090512Response(LicenseServiceWCF.Version090512ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class Version090512ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Version090512Result;
        
        public Version090512ResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateLicenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateLicense", Namespace="http://tempuri.org/", Order=0)]
        public LicenseServiceWCF.ValidateLicenseRequestBody Body;
        
        public ValidateLicenseRequest() {
        }
        
        public ValidateLicenseRequest(LicenseServiceWCF.ValidateLicenseRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateLicenseRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LicInfo;
        
        public ValidateLicenseRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateLicenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateLicenseResponse", Namespace="http://tempuri.org/", Order=0)]
        public LicenseServiceWCF.ValidateLicenseResponseBody Body;
        
        public ValidateLicenseResponse() {
        }
        
        public ValidateLicenseResponse(LicenseServiceWCF.ValidateLicenseResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateLicenseResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ValidateLicenseResult;
        
        public ValidateLicenseResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWorkCodePermittedUserCountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWorkCodePermittedUserCount", Namespace="http://tempuri.org/", Order=0)]
        public LicenseServiceWCF.GetWorkCodePermittedUserCountRequestBody Body;
        
        public GetWorkCodePermittedUserCountRequest() {
        }
        
        public GetWorkCodePermittedUserCountRequest(LicenseServiceWCF.GetWorkCodePermittedUserCountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetWorkCodePermittedUserCountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string licenseCode;
        
        public GetWorkCodePermittedUserCountRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWorkCodePermittedUserCountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWorkCodePermittedUserCountResponse", Namespace="http://tempuri.org/", Order=0)]
        public LicenseServiceWCF.GetWorkCodePermittedUserCountResponseBody Body;
        
        public GetWorkCodePermittedUserCountResponse() {
        }
        
        public GetWorkCodePermittedUserCountResponse(LicenseServiceWCF.GetWorkCodePermittedUserCountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetWorkCodePermittedUserCountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int GetWorkCodePermittedUserCountResult;
        
        public GetWorkCodePermittedUserCountResponseBody() {
        }
    }
}
