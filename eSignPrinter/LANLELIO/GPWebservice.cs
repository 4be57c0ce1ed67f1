namespace eSignPrinter.LANLELIO {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GPWebserviceSoap", Namespace="http://signing-service.example/ws/")]
    public partial class GPWebservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EncryptStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTokenUserNamePasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartNeweSignPrinterSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLandingURLOperationCompleted;
        
        public event EncryptStringCompletedEventHandler EncryptStringCompleted;
        
        public event GetTokenUserNamePasswordCompletedEventHandler GetTokenUserNamePasswordCompleted;
        
        public event StartNeweSignPrinterSessionCompletedEventHandler StartNeweSignPrinterSessionCompleted;
        
        public event GetLandingURLCompletedEventHandler GetLandingURLCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://signing-service.example/ws/GetProcessQACode", RequestNamespace="http://signing-service.example/ws/", ResponseNamespace="http://signing-service.example/ws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetProcessQACode(string userName, string password, string saltKey) {
            object[] results = this.Invoke("GetProcessQACode", new object[] {
                        userName,
                        password,
                        saltKey});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://signing-service.example/ws/EncryptString", RequestNamespace="http://signing-service.example/ws/", ResponseNamespace="http://signing-service.example/ws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EncryptString(string text, string saltKey) {
            object[] results = this.Invoke("EncryptString", new object[] {
                        text,
                        saltKey});
            return ((string)(results[0]));
        }
        
        public void EncryptStringAsync(string text, string saltKey) {
            if ((this.EncryptStringOperationCompleted == null)) {
                this.EncryptStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEncryptStringOperationCompleted);
            }
            this.InvokeAsync("EncryptString", new object[] {
                        text,
                        saltKey}, this.EncryptStringOperationCompleted, null);
        }
        
        private void OnEncryptStringOperationCompleted(object arg) {
            if ((this.EncryptStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EncryptStringCompleted(this, new EncryptStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://signing-service.example/ws/GetTokenUserNamePassword", RequestNamespace="http://signing-service.example/ws/", ResponseNamespace="http://signing-service.example/ws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTokenUserNamePassword(string userName, string password, string saltKey) {
            object[] results = this.Invoke("GetTokenUserNamePassword", new object[] {
                        userName,
                        password,
                        saltKey});
            return ((string)(results[0]));
        }
        
        public void GetTokenUserNamePasswordAsync(string userName, string password, string saltKey) {
            if ((this.GetTokenUserNamePasswordOperationCompleted == null)) {
                this.GetTokenUserNamePasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTokenUserNamePasswordOperationCompleted);
            }
            this.InvokeAsync("GetTokenUserNamePassword", new object[] {
                        userName,
                        password,
                        saltKey}, this.GetTokenUserNamePasswordOperationCompleted, null);
        }
        
        private void OnGetTokenUserNamePasswordOperationCompleted(object arg) {
            if ((this.GetTokenUserNamePasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTokenUserNamePasswordCompleted(this, new GetTokenUserNamePasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://signing-service.example/ws/StartNeweSignPrinterSession", RequestNamespace="http://signing-service.example/ws/", ResponseNamespace="http://signing-service.example/ws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StartNeweSignPrinterSession(string token, string userName, string message, string title, byte[][] files, string[] fileNames, string[] formIds) {
            object[] results = this.Invoke("StartNeweSignPrinterSession", new object[] {
                        token,
                        userName,
                        message,
                        title,
                        files,
                        fileNames,
                        formIds});
            return ((string)(results[0]));
        }
        
        public void StartNeweSignPrinterSessionAsync(string token, string userName, string message, string title, byte[][] files, string[] fileNames, string[] formIds) {
            if ((this.StartNeweSignPrinterSessionOperationCompleted == null)) {
                this.StartNeweSignPrinterSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartNeweSignPrinterSessionOperationCompleted);
            }
            this.InvokeAsync("StartNeweSignPrinterSession", new object[] {
                        token,
                        userName,
                        message,
                        title,
                        files,
                        fileNames,
                        formIds}, this.StartNeweSignPrinterSessionOperationCompleted, null);
        }
        
        private void OnStartNeweSignPrinterSessionOperationCompleted(object arg) {
            if ((this.StartNeweSignPrinterSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartNeweSignPrinterSessionCompleted(this, new StartNeweSignPrinterSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://signing-service.example/ws/GetLandingURL", RequestNamespace="http://signing-service.example/ws/", ResponseNamespace="http://signing-service.example/ws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLandingURL(string userName, string password, string saltKey) {
            object[] results = this.Invoke("GetLandingURL", new object[] {
                        userName,
                        password,
                        saltKey});
            return ((string)(results[0]));
        }
        
        public void GetLandingURLAsync(string userName, string password, string saltKey) {
            if ((this.GetLandingURLOperationCompleted == null)) {
                this.GetLandingURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLandingURLOperationCompleted);
            }
            this.InvokeAsync("GetLandingURL", new object[] {
                        userName,
                        password,
                        saltKey}, this.GetLandingURLOperationCompleted, null);
        }
        
        private void OnGetLandingURLOperationCompleted(object arg) {
            if ((this.GetLandingURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLandingURLCompleted(this, new GetLandingURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void EncryptStringCompletedEventHandler(object sender, EncryptStringCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EncryptStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal EncryptStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetTokenUserNamePasswordCompletedEventHandler(object sender, GetTokenUserNamePasswordCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTokenUserNamePasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTokenUserNamePasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void StartNeweSignPrinterSessionCompletedEventHandler(object sender, StartNeweSignPrinterSessionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StartNeweSignPrinterSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal StartNeweSignPrinterSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetLandingURLCompletedEventHandler(object sender, GetLandingURLCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLandingURLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLandingURLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
