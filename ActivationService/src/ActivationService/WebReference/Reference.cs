namespace ActivationService.WebReference {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://www.activation-vendor.example/activation")]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CheckActivationOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckLicenseKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistTrialOperationCompleted;
        
        /// <remarks/>
        public Service1() {
            this.Url = global::ActivationService.Properties.Settings.Default.ActivationService_WebReference_Service1;
        }
        
        /// <remarks/>
        public event CheckActivationCompletedEventHandler CheckActivationCompleted;
        
        /// <remarks/>
        public event CheckLicenseKeyCompletedEventHandler CheckLicenseKeyCompleted;
        
        /// <remarks/>
        public event RegistTrialCompletedEventHandler RegistTrialCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.activation-vendor.example/activation/CheckActivation", RequestNamespace="http://www.activation-vendor.example/activation", ResponseNamespace="http://www.activation-vendor.example/activation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResult CheckActivation(string key) {
            object[] results = this.Invoke("CheckActivation", new object[] {
                        key});
            return ((ActivationResult)(results[0]));
        }
        
        /// <remarks/>
        public void CheckActivationAsync(string key) {
            this.CheckActivationAsync(key, null);
        }
        
        /// <remarks/>
        public void CheckActivationAsync(string key, object userState) {
            if ((this.CheckActivationOperationCompleted == null)) {
                this.CheckActivationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckActivationOperationCompleted);
            }
            this.InvokeAsync("CheckActivation", new object[] {
                        key}, this.CheckActivationOperationCompleted, userState);
        }
        
        private void OnCheckActivationOperationCompleted(object arg) {
            if ((this.CheckActivationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckActivationCompleted(this, new CheckActivationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.activation-vendor.example/activation/CheckLicenseKey", RequestNamespace="http://www.activation-vendor.example/activation", ResponseNamespace="http://www.activation-vendor.example/activation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResult CheckLicenseKey(string key) {
            object[] results = this.Invoke("CheckLicenseKey", new object[] {
                        key});
            return ((ActivationResult)(results[0]));
        }
        
        /// <remarks/>
        public void CheckLicenseKeyAsync(string key) {
            this.CheckLicenseKeyAsync(key, null);
        }
        
        /// <remarks/>
        public void CheckLicenseKeyAsync(string key, object userState) {
            if ((this.CheckLicenseKeyOperationCompleted == null)) {
                this.CheckLicenseKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckLicenseKeyOperationCompleted);
            }
            this.InvokeAsync("CheckLicenseKey", new object[] {
                        key}, this.CheckLicenseKeyOperationCompleted, userState);
        }
        
        private void OnCheckLicenseKeyOperationCompleted(object arg) {
            if ((this.CheckLicenseKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckLicenseKeyCompleted(this, new CheckLicenseKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.activation-vendor.example/activation/RegistTrial", RequestNamespace="http://www.activation-vendor.example/activation", ResponseNamespace="http://www.activation-vendor.example/activation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResult RegistTrial(string username) {
            object[] results = this.Invoke("RegistTrial", new object[] {
                        username});
            return ((ActivationResult)(results[0]));
        }
        
        /// <remarks/>
        public void RegistTrialAsync(string username) {
            this.RegistTrialAsync(username, null);
        }
        
        /// <remarks/>
        public void RegistTrialAsync(string username, object userState) {
            if ((this.RegistTrialOperationCompleted == null)) {
                this.RegistTrialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistTrialOperationCompleted);
            }
            this.InvokeAsync("RegistTrial", new object[] {
                        username}, this.RegistTrialOperationCompleted, userState);
        }
        
        private void OnRegistTrialOperationCompleted(object arg) {
            if ((this.RegistTrialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistTrialCompleted(this, new RegistTrialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.activation-vendor.example/activation")]
    public class ActivationResult {
        private string errorMessageField;
        
        private int errorIdField;
        
        private string keyField;
        
        private string buildMessageField;
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public int ErrorId {
            get {
                return this.errorIdField;
            }
            set {
                this.errorIdField = value;
            }
        }
        
        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string BuildMessage {
            get {
                return this.buildMessageField;
            }
            set {
                this.buildMessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CheckActivationCompletedEventHandler(object sender, CheckActivationCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckActivationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckActivationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ActivationResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ActivationResult)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CheckLicenseKeyCompletedEventHandler(object sender, CheckLicenseKeyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckLicenseKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckLicenseKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ActivationResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ActivationResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void RegistTrialCompletedEventHandler(object sender, RegistTrialCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RegistTrialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegistTrialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ActivationResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ActivationResult)(this.results[0]));
            }
        }
    }
}
