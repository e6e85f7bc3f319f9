namespace Dalrivex.LicenseKeyRegisterWizard.com.dalrivex.www {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LicenseRequestSoap", Namespace="http://www.dalrivex.com/ExternalService/LicenseRequest.asmx")]
    public class LicenseRequest : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RequestLicenseOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public LicenseRequest() {
            this.Url = "http://www.dalrivex.com/ExternalServices/LicenseRequest.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event RequestLicenseCompletedEventHandler RequestLicenseCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dalrivex.com/ExternalService/LicenseRequest.asmx/RequestLicense", RequestNamespace="http://www.dalrivex.com/ExternalService/LicenseRequest.asmx", ResponseNamespace="http://www.dalrivex.com/ExternalService/LicenseRequest.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LicenseKeyRequestResult RequestLicense(string email, string passwordMD5Hash, int productID, int componentID, int version, bool requestTrial) {
            object[] results = this.Invoke("RequestLicense", new object[] {
                        email,
                        passwordMD5Hash,
                        productID,
                        componentID,
                        version,
                        requestTrial});
            return ((LicenseKeyRequestResult)(results[0]));
        }
        
        public System.IAsyncResult BeginRequestLicense(string email, string passwordMD5Hash, int productID, int componentID, int version, bool requestTrial, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RequestLicense", new object[] {
                        email,
                        passwordMD5Hash,
                        productID,
                        componentID,
                        version,
                        requestTrial}, callback, asyncState);
        }
        
        public LicenseKeyRequestResult EndRequestLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LicenseKeyRequestResult)(results[0]));
        }
        
        public void RequestLicenseAsync(string email, string passwordMD5Hash, int productID, int componentID, int version, bool requestTrial) {
            this.RequestLicenseAsync(email, passwordMD5Hash, productID, componentID, version, requestTrial, null);
        }
        
        public void RequestLicenseAsync(string email, string passwordMD5Hash, int productID, int componentID, int version, bool requestTrial, object userState) {
            if ((this.RequestLicenseOperationCompleted == null)) {
                this.RequestLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestLicenseOperationCompleted);
            }
            this.InvokeAsync("RequestLicense", new object[] {
                        email,
                        passwordMD5Hash,
                        productID,
                        componentID,
                        version,
                        requestTrial}, this.RequestLicenseOperationCompleted, userState);
        }
        
        private void OnRequestLicenseOperationCompleted(object arg) {
            if ((this.RequestLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RequestLicenseCompleted(this, new RequestLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalrivex.com/ExternalService/LicenseRequest.asmx")]
    public class LicenseKeyRequestResult {
        
        private LicenseKey[] licensesField;
        
        private string messageTextField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public LicenseKey[] Licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
            }
        }
        
        public string MessageText {
            get {
                return this.messageTextField;
            }
            set {
                this.messageTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalrivex.com/ExternalService/LicenseRequest.asmx")]
    public class LicenseKey {
        
        private string keyField;
        
        private string descriptionField;
        
        private System.DateTime expDateField;
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public System.DateTime ExpDate {
            get {
                return this.expDateField;
            }
            set {
                this.expDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void RequestLicenseCompletedEventHandler(object sender, RequestLicenseCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RequestLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RequestLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LicenseKeyRequestResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LicenseKeyRequestResult)(this.results[0]));
            }
        }
    }
}
