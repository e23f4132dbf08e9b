namespace Misazo.MeldeVan.Infrastructure.LicenseServiceWCF {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LicenseServiceWCF.Version090512Response LicenseServiceWCF.ServiceSoap.Version090512(LicenseServiceWCF.Version090512Request request) {
            return base.Channel.Version090512(request);
        }
        
        public string Version090512() {
            LicenseServiceWCF.Version090512Request inValue = new LicenseServiceWCF.Version090512Request();
            inValue.Body = new LicenseServiceWCF.Version090512RequestBody();
            LicenseServiceWCF.Version090512Response retVal = ((LicenseServiceWCF.ServiceSoap)(this)).Version090512(inValue);
            return retVal.Body.Version090512Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LicenseServiceWCF.Version090512Response> LicenseServiceWCF.ServiceSoap.Version090512Async(LicenseServiceWCF.Version090512Request request) {
            return base.Channel.Version090512Async(request);
        }
        
        public System.Threading.Tasks.Task<LicenseServiceWCF.Version090512Response> Version090512Async() {
            LicenseServiceWCF.Version090512Request inValue = new LicenseServiceWCF.Version090512Request();
            inValue.Body = new LicenseServiceWCF.Version090512RequestBody();
            return ((LicenseServiceWCF.ServiceSoap)(this)).Version090512Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LicenseServiceWCF.ValidateLicenseResponse LicenseServiceWCF.ServiceSoap.ValidateLicense(LicenseServiceWCF.ValidateLicenseRequest request) {
            return base.Channel.ValidateLicense(request);
        }
        
        public string ValidateLicense(string LicInfo) {
            LicenseServiceWCF.ValidateLicenseRequest inValue = new LicenseServiceWCF.ValidateLicenseRequest();
            inValue.Body = new LicenseServiceWCF.ValidateLicenseRequestBody();
            inValue.Body.LicInfo = LicInfo;
            LicenseServiceWCF.ValidateLicenseResponse retVal = ((LicenseServiceWCF.ServiceSoap)(this)).ValidateLicense(inValue);
            return retVal.Body.ValidateLicenseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LicenseServiceWCF.ValidateLicenseResponse> LicenseServiceWCF.ServiceSoap.ValidateLicenseAsync(LicenseServiceWCF.ValidateLicenseRequest request) {
            return base.Channel.ValidateLicenseAsync(request);
        }
        
        public System.Threading.Tasks.Task<LicenseServiceWCF.ValidateLicenseResponse> ValidateLicenseAsync(string LicInfo) {
            LicenseServiceWCF.ValidateLicenseRequest inValue = new LicenseServiceWCF.ValidateLicenseRequest();
            inValue.Body = new LicenseServiceWCF.ValidateLicenseRequestBody();
            inValue.Body.LicInfo = LicInfo;
            return ((LicenseServiceWCF.ServiceSoap)(this)).ValidateLicenseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LicenseServiceWCF.GetWorkCodePermittedUserCountResponse LicenseServiceWCF.ServiceSoap.GetWorkCodePermittedUserCount(LicenseServiceWCF.GetWorkCodePermittedUserCountRequest request) {
            return base.Channel.GetWorkCodePermittedUserCount(request);
        }
        
        public int GetWorkCodePermittedUserCount(string licenseCode) {
            LicenseServiceWCF.GetWorkCodePermittedUserCountRequest inValue = new LicenseServiceWCF.GetWorkCodePermittedUserCountRequest();
            inValue.Body = new LicenseServiceWCF.GetWorkCodePermittedUserCountRequestBody();
            inValue.Body.licenseCode = licenseCode;
            LicenseServiceWCF.GetWorkCodePermittedUserCountResponse retVal = ((LicenseServiceWCF.ServiceSoap)(this)).GetWorkCodePermittedUserCount(inValue);
            return retVal.Body.GetWorkCodePermittedUserCountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LicenseServiceWCF.GetWorkCodePermittedUserCountResponse> LicenseServiceWCF.ServiceSoap.GetWorkCodePermittedUserCountAsync(LicenseServiceWCF.GetWorkCodePermittedUserCountRequest request) {
            return base.Channel.GetWorkCodePermittedUserCountAsync(request);
        }
        
        public System.Threading.Tasks.Task<LicenseServiceWCF.GetWorkCodePermittedUserCountResponse> GetWorkCodePermittedUserCountAsync(string licenseCode) {
            LicenseServiceWCF.GetWorkCodePermittedUserCountRequest inValue = new LicenseServiceWCF.GetWorkCodePermittedUserCountRequest();
            inValue.Body = new LicenseServiceWCF.GetWorkCodePermittedUserCountRequestBody();
            inValue.Body.licenseCode = licenseCode;
            return ((LicenseServiceWCF.ServiceSoap)(this)).GetWorkCodePermittedUserCountAsync(inValue);
        }
    }
}
