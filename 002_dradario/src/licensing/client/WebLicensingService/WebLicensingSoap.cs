namespace dradario.licensing.client.WebLicensingService
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "LicenseState", Namespace = "http://licensing.example/")]
    public enum LicenseState : int
    {
        [System.Runtime.Serialization.EnumMember]
        NONE = 0,
        [System.Runtime.Serialization.EnumMember]
        Pending = 1,
        [System.Runtime.Serialization.EnumMember]
        Active = 2,
        [System.Runtime.Serialization.EnumMember]
        Canceled = 3,
        [System.Runtime.Serialization.EnumMember]
        Full = 4,
        [System.Runtime.Serialization.EnumMember]
        NewEUA = 5,
        [System.Runtime.Serialization.EnumMember]
        PendingPayment = 6,
    }

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContract(Namespace = "http://licensing.example/", ConfigurationName = "WebLicensingService.WebLicensingSoap")]
    public interface WebLicensingSoap
    {
        [System.ServiceModel.OperationContract(Action = "http://licensing.example/echo", ReplyAction = "*")]
        echoResponse echo(echoRequest request);

        [System.ServiceModel.OperationContract(AsyncPattern = true, Action = "http://licensing.example/echo", ReplyAction = "*")]
        System.IAsyncResult Beginecho(echoRequest request, System.AsyncCallback callback, object asyncState);

        echoResponse Endecho(System.IAsyncResult result);

        [System.ServiceModel.OperationContract(Action = "http://licensing.example/getMOTD", ReplyAction = "*")]
        getMOTDResponse getMOTD(getMOTDRequest request);

        [System.ServiceModel.OperationContract(AsyncPattern = true, Action = "http://licensing.example/getMOTD", ReplyAction = "*")]
        System.IAsyncResult BegingetMOTD(getMOTDRequest request, System.AsyncCallback callback, object asyncState);

        getMOTDResponse EndgetMOTD(System.IAsyncResult result);

        [System.ServiceModel.OperationContract(Action = "http://licensing.example/ConfirmRegistration", ReplyAction = "*")]
        ConfirmRegistrationResponse ConfirmRegistration(ConfirmRegistrationRequest request);

        [System.ServiceModel.OperationContract(AsyncPattern = true, Action = "http://licensing.example/ConfirmRegistration", ReplyAction = "*")]
        System.IAsyncResult BeginConfirmRegistration(ConfirmRegistrationRequest request, System.AsyncCallback callback, object asyncState);

        ConfirmRegistrationResponse EndConfirmRegistration(System.IAsyncResult result);

        [System.ServiceModel.OperationContract(Action = "http://licensing.example/RegisterLicense", ReplyAction = "*")]
        RegisterLicenseResponse RegisterLicense(RegisterLicenseRequest request);

        [System.ServiceModel.OperationContract(AsyncPattern = true, Action = "http://licensing.example/RegisterLicense", ReplyAction = "*")]
        System.IAsyncResult BeginRegisterLicense(RegisterLicenseRequest request, System.AsyncCallback callback, object asyncState);

        RegisterLicenseResponse EndRegisterLicense(System.IAsyncResult result);

        [System.ServiceModel.OperationContract(Action = "http://licensing.example/SetMasterLicenseState", ReplyAction = "*")]
        SetMasterLicenseStateResponse SetMasterLicenseState(SetMasterLicenseStateRequest request);

        [System.ServiceModel.OperationContract(AsyncPattern = true, Action = "http://licensing.example/SetMasterLicenseState", ReplyAction = "*")]
        System.IAsyncResult BeginSetMasterLicenseState(SetMasterLicenseStateRequest request, System.AsyncCallback callback, object asyncState);

        SetMasterLicenseStateResponse EndSetMasterLicenseState(System.IAsyncResult result);

        [System.ServiceModel.OperationContract(Action = "http://licensing.example/CreateMasterLicense", ReplyAction = "*")]
        CreateMasterLicenseResponse CreateMasterLicense(CreateMasterLicenseRequest request);

        [System.ServiceModel.OperationContract(AsyncPattern = true, Action = "http://licensing.example/CreateMasterLicense", ReplyAction = "*")]
        System.IAsyncResult BeginCreateMasterLicense(CreateMasterLicenseRequest request, System.AsyncCallback callback, object asyncState);

        CreateMasterLicenseResponse EndCreateMasterLicense(System.IAsyncResult result);

        [System.ServiceModel.OperationContract(Action = "http://licensing.example/CreateAccount", ReplyAction = "*")]
        CreateAccountResponse CreateAccount(CreateAccountRequest request);

        [System.ServiceModel.OperationContract(AsyncPattern = true, Action = "http://licensing.example/CreateAccount", ReplyAction = "*")]
        System.IAsyncResult BeginCreateAccount(CreateAccountRequest request, System.AsyncCallback callback, object asyncState);

        CreateAccountResponse EndCreateAccount(System.IAsyncResult result);
    }
}
