namespace dradario.licensing.client.WebLicensingService {
    using System;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WebLicensingSoapClient : System.ServiceModel.ClientBase<WebLicensingSoap>, WebLicensingSoap {
        
        private BeginOperationDelegate onBeginechoDelegate;
        
        private EndOperationDelegate onEndechoDelegate;
        
        private System.Threading.SendOrPostCallback onechoCompletedDelegate;
        
        private BeginOperationDelegate onBegingetMOTDDelegate;
        
        private EndOperationDelegate onEndgetMOTDDelegate;
        
        private System.Threading.SendOrPostCallback ongetMOTDCompletedDelegate;
        
        private BeginOperationDelegate onBeginConfirmRegistrationDelegate;
        
        private EndOperationDelegate onEndConfirmRegistrationDelegate;
        
        private System.Threading.SendOrPostCallback onConfirmRegistrationCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterLicenseDelegate;
        
        private EndOperationDelegate onEndRegisterLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterLicenseCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetMasterLicenseStateDelegate;
        
        private EndOperationDelegate onEndSetMasterLicenseStateDelegate;
        
        private System.Threading.SendOrPostCallback onSetMasterLicenseStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateMasterLicenseDelegate;
        
        private EndOperationDelegate onEndCreateMasterLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onCreateMasterLicenseCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateAccountDelegate;
        
        private EndOperationDelegate onEndCreateAccountDelegate;
        
        private System.Threading.SendOrPostCallback onCreateAccountCompletedDelegate;
        
        public WebLicensingSoapClient() {
        }
        
        public WebLicensingSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebLicensingSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebLicensingSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebLicensingSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<echoCompletedEventArgs> echoCompleted;
        
        public event System.EventHandler<getMOTDCompletedEventArgs> getMOTDCompleted;
        
        public event System.EventHandler<ConfirmRegistrationCompletedEventArgs> ConfirmRegistrationCompleted;
        
        public event System.EventHandler<RegisterLicenseCompletedEventArgs> RegisterLicenseCompleted;
        
        public event System.EventHandler<SetMasterLicenseStateCompletedEventArgs> SetMasterLicenseStateCompleted;
        
        public event System.EventHandler<CreateMasterLicenseCompletedEventArgs> CreateMasterLicenseCompleted;
        
        public event System.EventHandler<CreateAccountCompletedEventArgs> CreateAccountCompleted;
        
        // echo
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        echoResponse WebLicensingSoap.echo(echoRequest request) {
            return base.Channel.echo(request);
        }
        
        public string echo(string txt) {
            echoRequest request = new echoRequest();
            request.Body = new echoRequestBody();
            request.Body.txt = txt;
            echoResponse response = ((WebLicensingSoap)(this)).echo(request);
            return response.Body.echoResult;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebLicensingSoap.Beginecho(echoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginecho(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginecho(string txt, System.AsyncCallback callback, object asyncState) {
            echoRequest request = new echoRequest();
            request.Body = new echoRequestBody();
            request.Body.txt = txt;
            return ((WebLicensingSoap)(this)).Beginecho(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        echoResponse WebLicensingSoap.Endecho(System.IAsyncResult result) {
            return base.Channel.Endecho(result);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Endecho(System.IAsyncResult result) {
            echoResponse response = ((WebLicensingSoap)(this)).Endecho(result);
            return response.Body.echoResult;
        }
        
        private System.IAsyncResult OnBeginecho(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string txt = ((string)(inValues[0]));
            return this.Beginecho(txt, callback, asyncState);
        }
        
        private object[] OnEndecho(System.IAsyncResult result) {
            string echoResult = this.Endecho(result);
            return new object[] {
                    echoResult};
        }
        
        private void OnechoCompleted(object state) {
            if ((this.echoCompleted != null)) {
                InvokeAsyncCompletedEventArgs completedArgs = ((InvokeAsyncCompletedEventArgs)(state));
                this.echoCompleted(this, new echoCompletedEventArgs(completedArgs.Results, completedArgs.Error, completedArgs.Cancelled, completedArgs.UserState));
            }
        }
        
        public void echoAsync(string txt) {
            this.echoAsync(txt, null);
        }
        
        public void echoAsync(string txt, object userState) {
            if ((this.onBeginechoDelegate == null)) {
                this.onBeginechoDelegate = new BeginOperationDelegate(this.OnBeginecho);
            }
            if ((this.onEndechoDelegate == null)) {
                this.onEndechoDelegate = new EndOperationDelegate(this.OnEndecho);
            }
            if ((this.onechoCompletedDelegate == null)) {
                this.onechoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnechoCompleted);
            }
            base.InvokeAsync(this.onBeginechoDelegate, new object[] {
                        txt}, this.onEndechoDelegate, this.onechoCompletedDelegate, userState);
        }
        
        // getMOTD
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getMOTDResponse WebLicensingSoap.getMOTD(getMOTDRequest request) {
            return base.Channel.getMOTD(request);
        }
        
        public System.Xml.Linq.XElement getMOTD() {
            getMOTDRequest request = new getMOTDRequest();
            request.Body = new getMOTDRequestBody();
            getMOTDResponse response = ((WebLicensingSoap)(this)).getMOTD(request);
            return response.Body.getMOTDResult;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebLicensingSoap.BegingetMOTD(getMOTDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetMOTD(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetMOTD(System.AsyncCallback callback, object asyncState) {
            getMOTDRequest request = new getMOTDRequest();
            request.Body = new getMOTDRequestBody();
            return ((WebLicensingSoap)(this)).BegingetMOTD(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getMOTDResponse WebLicensingSoap.EndgetMOTD(System.IAsyncResult result) {
            return base.Channel.EndgetMOTD(result);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.Xml.Linq.XElement EndgetMOTD(System.IAsyncResult result) {
            getMOTDResponse response = ((WebLicensingSoap)(this)).EndgetMOTD(result);
            return response.Body.getMOTDResult;
        }
        
        private System.IAsyncResult OnBegingetMOTD(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BegingetMOTD(callback, asyncState);
        }
        
        private object[] OnEndgetMOTD(System.IAsyncResult result) {
            System.Xml.Linq.XElement motdResult = this.EndgetMOTD(result);
            return new object[] {
                    motdResult};
        }
        
        private void OngetMOTDCompleted(object state) {
            if ((this.getMOTDCompleted != null)) {
                InvokeAsyncCompletedEventArgs completedArgs = ((InvokeAsyncCompletedEventArgs)(state));
                this.getMOTDCompleted(this, new getMOTDCompletedEventArgs(completedArgs.Results, completedArgs.Error, completedArgs.Cancelled, completedArgs.UserState));
            }
        }
        
        public void getMOTDAsync() {
            this.getMOTDAsync(null);
        }
        
        public void getMOTDAsync(object userState) {
            if ((this.onBegingetMOTDDelegate == null)) {
                this.onBegingetMOTDDelegate = new BeginOperationDelegate(this.OnBegingetMOTD);
            }
            if ((this.onEndgetMOTDDelegate == null)) {
                this.onEndgetMOTDDelegate = new EndOperationDelegate(this.OnEndgetMOTD);
            }
            if ((this.ongetMOTDCompletedDelegate == null)) {
                this.ongetMOTDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetMOTDCompleted);
            }
            base.InvokeAsync(this.onBegingetMOTDDelegate, null, this.onEndgetMOTDDelegate, this.ongetMOTDCompletedDelegate, userState);
        }
        
        // ConfirmRegistration
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ConfirmRegistrationResponse WebLicensingSoap.ConfirmRegistration(ConfirmRegistrationRequest request) {
            return base.Channel.ConfirmRegistration(request);
        }
        
        public System.Xml.Linq.XElement ConfirmRegistration(System.Guid MasterID, System.Guid ChildLicID, int softwareId, string version) {
            ConfirmRegistrationRequest request = new ConfirmRegistrationRequest();
            request.Body = new ConfirmRegistrationRequestBody();
            request.Body.MasterID = MasterID;
            request.Body.ChildLicID = ChildLicID;
            request.Body.softwareId = softwareId;
            request.Body.softwareVersion = version;
            ConfirmRegistrationResponse response = ((WebLicensingSoap)(this)).ConfirmRegistration(request);
            return response.Body.ConfirmRegistrationResult;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebLicensingSoap.BeginConfirmRegistration(ConfirmRegistrationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfirmRegistration(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConfirmRegistration(System.Guid MasterID, System.Guid ChildLicID, System.AsyncCallback callback, object asyncState) {
            ConfirmRegistrationRequest request = new ConfirmRegistrationRequest();
            request.Body = new ConfirmRegistrationRequestBody();
            request.Body.MasterID = MasterID;
            request.Body.ChildLicID = ChildLicID;
            return ((WebLicensingSoap)(this)).BeginConfirmRegistration(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ConfirmRegistrationResponse WebLicensingSoap.EndConfirmRegistration(System.IAsyncResult result) {
            return base.Channel.EndConfirmRegistration(result);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.Xml.Linq.XElement EndConfirmRegistration(System.IAsyncResult result) {
            ConfirmRegistrationResponse response = ((WebLicensingSoap)(this)).EndConfirmRegistration(result);
            return response.Body.ConfirmRegistrationResult;
        }
        
        private System.IAsyncResult OnBeginConfirmRegistration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid masterId = ((System.Guid)(inValues[0]));
            System.Guid childLicId = ((System.Guid)(inValues[1]));
            return this.BeginConfirmRegistration(masterId, childLicId, callback, asyncState);
        }
        
        private object[] OnEndConfirmRegistration(System.IAsyncResult result) {
            System.Xml.Linq.XElement confirmResult = this.EndConfirmRegistration(result);
            return new object[] {
                    confirmResult};
        }
        
        private void OnConfirmRegistrationCompleted(object state) {
            if ((this.ConfirmRegistrationCompleted != null)) {
                InvokeAsyncCompletedEventArgs completedArgs = ((InvokeAsyncCompletedEventArgs)(state));
                this.ConfirmRegistrationCompleted(this, new ConfirmRegistrationCompletedEventArgs(completedArgs.Results, completedArgs.Error, completedArgs.Cancelled, completedArgs.UserState));
            }
        }
        
        public void ConfirmRegistrationAsync(System.Guid MasterID, System.Guid ChildLicID) {
            this.ConfirmRegistrationAsync(MasterID, ChildLicID, null);
        }
        
        public void ConfirmRegistrationAsync(System.Guid MasterID, System.Guid ChildLicID, object userState) {
            if ((this.onBeginConfirmRegistrationDelegate == null)) {
                this.onBeginConfirmRegistrationDelegate = new BeginOperationDelegate(this.OnBeginConfirmRegistration);
            }
            if ((this.onEndConfirmRegistrationDelegate == null)) {
                this.onEndConfirmRegistrationDelegate = new EndOperationDelegate(this.OnEndConfirmRegistration);
            }
            if ((this.onConfirmRegistrationCompletedDelegate == null)) {
                this.onConfirmRegistrationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConfirmRegistrationCompleted);
            }
            base.InvokeAsync(this.onBeginConfirmRegistrationDelegate, new object[] {
                        MasterID,
                        ChildLicID}, this.onEndConfirmRegistrationDelegate, this.onConfirmRegistrationCompletedDelegate, userState);
        }
        
        // RegisterLicense
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        RegisterLicenseResponse WebLicensingSoap.RegisterLicense(RegisterLicenseRequest request) {
            return base.Channel.RegisterLicense(request);
        }
        
        public System.Xml.Linq.XElement RegisterLicense(System.Guid MasterID, string machinename, int softwareId) {
            RegisterLicenseRequest request = new RegisterLicenseRequest();
            request.Body = new RegisterLicenseRequestBody();
            request.Body.MasterID = MasterID;
            request.Body.machinename = machinename;
            request.Body.softwareId = softwareId;
            RegisterLicenseResponse response = ((WebLicensingSoap)(this)).RegisterLicense(request);
            return response.Body.RegisterLicenseResult;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebLicensingSoap.BeginRegisterLicense(RegisterLicenseRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterLicense(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterLicense(System.Guid MasterID, string machinename, System.AsyncCallback callback, object asyncState) {
            RegisterLicenseRequest request = new RegisterLicenseRequest();
            request.Body = new RegisterLicenseRequestBody();
            request.Body.MasterID = MasterID;
            request.Body.machinename = machinename;
            return ((WebLicensingSoap)(this)).BeginRegisterLicense(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        RegisterLicenseResponse WebLicensingSoap.EndRegisterLicense(System.IAsyncResult result) {
            return base.Channel.EndRegisterLicense(result);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.Xml.Linq.XElement EndRegisterLicense(System.IAsyncResult result) {
            RegisterLicenseResponse response = ((WebLicensingSoap)(this)).EndRegisterLicense(result);
            return response.Body.RegisterLicenseResult;
        }
        
        private System.IAsyncResult OnBeginRegisterLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid masterId = ((System.Guid)(inValues[0]));
            string machineName = ((string)(inValues[1]));
            return this.BeginRegisterLicense(masterId, machineName, callback, asyncState);
        }
        
        private object[] OnEndRegisterLicense(System.IAsyncResult result) {
            System.Xml.Linq.XElement registerResult = this.EndRegisterLicense(result);
            return new object[] {
                    registerResult};
        }
        
        private void OnRegisterLicenseCompleted(object state) {
            if ((this.RegisterLicenseCompleted != null)) {
                InvokeAsyncCompletedEventArgs completedArgs = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterLicenseCompleted(this, new RegisterLicenseCompletedEventArgs(completedArgs.Results, completedArgs.Error, completedArgs.Cancelled, completedArgs.UserState));
            }
        }
        
        public void RegisterLicenseAsync(System.Guid MasterID, string machinename) {
            this.RegisterLicenseAsync(MasterID, machinename, null);
        }
        
        public void RegisterLicenseAsync(System.Guid MasterID, string machinename, object userState) {
            if ((this.onBeginRegisterLicenseDelegate == null)) {
                this.onBeginRegisterLicenseDelegate = new BeginOperationDelegate(this.OnBeginRegisterLicense);
            }
            if ((this.onEndRegisterLicenseDelegate == null)) {
                this.onEndRegisterLicenseDelegate = new EndOperationDelegate(this.OnEndRegisterLicense);
            }
            if ((this.onRegisterLicenseCompletedDelegate == null)) {
                this.onRegisterLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterLicenseCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterLicenseDelegate, new object[] {
                        MasterID,
                        machinename}, this.onEndRegisterLicenseDelegate, this.onRegisterLicenseCompletedDelegate, userState);
        }
        
        // SetMasterLicenseState
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetMasterLicenseStateResponse WebLicensingSoap.SetMasterLicenseState(SetMasterLicenseStateRequest request) {
            return base.Channel.SetMasterLicenseState(request);
        }
        
        public System.Xml.Linq.XElement SetMasterLicenseState(LicenseState mlstate, System.Guid MasterID) {
            SetMasterLicenseStateRequest request = new SetMasterLicenseStateRequest();
            request.Body = new SetMasterLicenseStateRequestBody();
            request.Body.mlstate = mlstate;
            request.Body.MasterID = MasterID;
            SetMasterLicenseStateResponse response = ((WebLicensingSoap)(this)).SetMasterLicenseState(request);
            return response.Body.SetMasterLicenseStateResult;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebLicensingSoap.BeginSetMasterLicenseState(SetMasterLicenseStateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMasterLicenseState(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMasterLicenseState(LicenseState mlstate, System.Guid MasterID, System.AsyncCallback callback, object asyncState) {
            SetMasterLicenseStateRequest request = new SetMasterLicenseStateRequest();
            request.Body = new SetMasterLicenseStateRequestBody();
            request.Body.mlstate = mlstate;
            request.Body.MasterID = MasterID;
            return ((WebLicensingSoap)(this)).BeginSetMasterLicenseState(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetMasterLicenseStateResponse WebLicensingSoap.EndSetMasterLicenseState(System.IAsyncResult result) {
            return base.Channel.EndSetMasterLicenseState(result);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.Xml.Linq.XElement EndSetMasterLicenseState(System.IAsyncResult result) {
            SetMasterLicenseStateResponse response = ((WebLicensingSoap)(this)).EndSetMasterLicenseState(result);
            return response.Body.SetMasterLicenseStateResult;
        }
        
        private System.IAsyncResult OnBeginSetMasterLicenseState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LicenseState licenseState = ((LicenseState)(inValues[0]));
            System.Guid masterId = ((System.Guid)(inValues[1]));
            return this.BeginSetMasterLicenseState(licenseState, masterId, callback, asyncState);
        }
        
        private object[] OnEndSetMasterLicenseState(System.IAsyncResult result) {
            System.Xml.Linq.XElement stateResult = this.EndSetMasterLicenseState(result);
            return new object[] {
                    stateResult};
        }
        
        private void OnSetMasterLicenseStateCompleted(object state) {
            if ((this.SetMasterLicenseStateCompleted != null)) {
                InvokeAsyncCompletedEventArgs completedArgs = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetMasterLicenseStateCompleted(this, new SetMasterLicenseStateCompletedEventArgs(completedArgs.Results, completedArgs.Error, completedArgs.Cancelled, completedArgs.UserState));
            }
        }
        
        public void SetMasterLicenseStateAsync(LicenseState mlstate, System.Guid MasterID) {
            this.SetMasterLicenseStateAsync(mlstate, MasterID, null);
        }
        
        public void SetMasterLicenseStateAsync(LicenseState mlstate, System.Guid MasterID, object userState) {
            if ((this.onBeginSetMasterLicenseStateDelegate == null)) {
                this.onBeginSetMasterLicenseStateDelegate = new BeginOperationDelegate(this.OnBeginSetMasterLicenseState);
            }
            if ((this.onEndSetMasterLicenseStateDelegate == null)) {
                this.onEndSetMasterLicenseStateDelegate = new EndOperationDelegate(this.OnEndSetMasterLicenseState);
            }
            if ((this.onSetMasterLicenseStateCompletedDelegate == null)) {
                this.onSetMasterLicenseStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMasterLicenseStateCompleted);
            }
            base.InvokeAsync(this.onBeginSetMasterLicenseStateDelegate, new object[] {
                        mlstate,
                        MasterID}, this.onEndSetMasterLicenseStateDelegate, this.onSetMasterLicenseStateCompletedDelegate, userState);
        }
        
        // CreateMasterLicense
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateMasterLicenseResponse WebLicensingSoap.CreateMasterLicense(CreateMasterLicenseRequest request) {
            return base.Channel.CreateMasterLicense(request);
        }
        
        public System.Xml.Linq.XElement CreateMasterLicense(int accountid) {
            CreateMasterLicenseRequest request = new CreateMasterLicenseRequest();
            request.Body = new CreateMasterLicenseRequestBody();
            request.Body.accountid = accountid;
            CreateMasterLicenseResponse response = ((WebLicensingSoap)(this)).CreateMasterLicense(request);
            return response.Body.CreateMasterLicenseResult;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebLicensingSoap.BeginCreateMasterLicense(CreateMasterLicenseRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateMasterLicense(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateMasterLicense(int accountid, System.AsyncCallback callback, object asyncState) {
            CreateMasterLicenseRequest request = new CreateMasterLicenseRequest();
            request.Body = new CreateMasterLicenseRequestBody();
            request.Body.accountid = accountid;
            return ((WebLicensingSoap)(this)).BeginCreateMasterLicense(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateMasterLicenseResponse WebLicensingSoap.EndCreateMasterLicense(System.IAsyncResult result) {
            return base.Channel.EndCreateMasterLicense(result);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.Xml.Linq.XElement EndCreateMasterLicense(System.IAsyncResult result) {
            CreateMasterLicenseResponse response = ((WebLicensingSoap)(this)).EndCreateMasterLicense(result);
            return response.Body.CreateMasterLicenseResult;
        }
        
        private System.IAsyncResult OnBeginCreateMasterLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int accountId = ((int)(inValues[0]));
            return this.BeginCreateMasterLicense(accountId, callback, asyncState);
        }
        
        private object[] OnEndCreateMasterLicense(System.IAsyncResult result) {
            System.Xml.Linq.XElement masterLicenseResult = this.EndCreateMasterLicense(result);
            return new object[] {
                    masterLicenseResult};
        }
        
        private void OnCreateMasterLicenseCompleted(object state) {
            if ((this.CreateMasterLicenseCompleted != null)) {
                InvokeAsyncCompletedEventArgs completedArgs = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateMasterLicenseCompleted(this, new CreateMasterLicenseCompletedEventArgs(completedArgs.Results, completedArgs.Error, completedArgs.Cancelled, completedArgs.UserState));
            }
        }
        
        public void CreateMasterLicenseAsync(int accountid) {
            this.CreateMasterLicenseAsync(accountid, null);
        }
        
        public void CreateMasterLicenseAsync(int accountid, object userState) {
            if ((this.onBeginCreateMasterLicenseDelegate == null)) {
                this.onBeginCreateMasterLicenseDelegate = new BeginOperationDelegate(this.OnBeginCreateMasterLicense);
            }
            if ((this.onEndCreateMasterLicenseDelegate == null)) {
                this.onEndCreateMasterLicenseDelegate = new EndOperationDelegate(this.OnEndCreateMasterLicense);
            }
            if ((this.onCreateMasterLicenseCompletedDelegate == null)) {
                this.onCreateMasterLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateMasterLicenseCompleted);
            }
            base.InvokeAsync(this.onBeginCreateMasterLicenseDelegate, new object[] {
                        accountid}, this.onEndCreateMasterLicenseDelegate, this.onCreateMasterLicenseCompletedDelegate, userState);
        }
        
        // CreateAccount
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateAccountResponse WebLicensingSoap.CreateAccount(CreateAccountRequest request) {
            return base.Channel.CreateAccount(request);
        }
        
        public int CreateAccount(System.Xml.Linq.XElement xmlNode) {
            CreateAccountRequest request = new CreateAccountRequest();
            request.Body = new CreateAccountRequestBody();
            request.Body.xmlNode = xmlNode;
            CreateAccountResponse response = ((WebLicensingSoap)(this)).CreateAccount(request);
            return response.Body.CreateAccountResult;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebLicensingSoap.BeginCreateAccount(CreateAccountRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateAccount(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateAccount(System.Xml.Linq.XElement xmlNode, System.AsyncCallback callback, object asyncState) {
            CreateAccountRequest request = new CreateAccountRequest();
            request.Body = new CreateAccountRequestBody();
            request.Body.xmlNode = xmlNode;
            return ((WebLicensingSoap)(this)).BeginCreateAccount(request, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateAccountResponse WebLicensingSoap.EndCreateAccount(System.IAsyncResult result) {
            return base.Channel.EndCreateAccount(result);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int EndCreateAccount(System.IAsyncResult result) {
            CreateAccountResponse response = ((WebLicensingSoap)(this)).EndCreateAccount(result);
            return response.Body.CreateAccountResult;
        }
        
        private System.IAsyncResult OnBeginCreateAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Xml.Linq.XElement accountNode = ((System.Xml.Linq.XElement)(inValues[0]));
            return this.BeginCreateAccount(accountNode, callback, asyncState);
        }
        
        private object[] OnEndCreateAccount(System.IAsyncResult result) {
            int accountResult = this.EndCreateAccount(result);
            return new object[] {
                    accountResult};
        }
        
        private void OnCreateAccountCompleted(object state) {
            if ((this.CreateAccountCompleted != null)) {
                InvokeAsyncCompletedEventArgs completedArgs = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateAccountCompleted(this, new CreateAccountCompletedEventArgs(completedArgs.Results, completedArgs.Error, completedArgs.Cancelled, completedArgs.UserState));
            }
        }
        
        public void CreateAccountAsync(System.Xml.Linq.XElement xmlNode) {
            this.CreateAccountAsync(xmlNode, null);
        }
        
        public void CreateAccountAsync(System.Xml.Linq.XElement xmlNode, object userState) {
            if ((this.onBeginCreateAccountDelegate == null)) {
                this.onBeginCreateAccountDelegate = new BeginOperationDelegate(this.OnBeginCreateAccount);
            }
            if ((this.onEndCreateAccountDelegate == null)) {
                this.onEndCreateAccountDelegate = new EndOperationDelegate(this.OnEndCreateAccount);
            }
            if ((this.onCreateAccountCompletedDelegate == null)) {
                this.onCreateAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateAccountCompleted);
            }
            base.InvokeAsync(this.onBeginCreateAccountDelegate, new object[] {
                        xmlNode}, this.onEndCreateAccountDelegate, this.onCreateAccountCompletedDelegate, userState);
        }
    }
}
