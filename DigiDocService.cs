using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="DigiDocService", Namespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl")]
public class DigiDocService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    private System.Threading.SendOrPostCallback StartSessionOperationCompleted;
    
    private System.Threading.SendOrPostCallback CloseSessionOperationCompleted;
    
    private System.Threading.SendOrPostCallback AddDataFileOperationCompleted;
    
    private System.Threading.SendOrPostCallback RemoveDataFileOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetSignedDocOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNotaryOperationCompleted;
    
    private System.Threading.SendOrPostCallback MobileSignOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetStatusInfoOperationCompleted;
    
    private System.Threading.SendOrPostCallback MobileAuthenticateOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetMobileAuthenticateStatusOperationCompleted;
    
    private System.Threading.SendOrPostCallback MobileCreateSignatureOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetMobileCreateSignatureStatusOperationCompleted;
    
    private System.Threading.SendOrPostCallback CreateSignedDocOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetSignedDocInfoOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetDataFileOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetSignersCertificateOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNotarysCertificateOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetTSACertificateOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetTimestampOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetCRLOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetSignatureModulesOperationCompleted;
    
    private System.Threading.SendOrPostCallback PrepareSignatureOperationCompleted;
    
    private System.Threading.SendOrPostCallback FinalizeSignatureOperationCompleted;
    
    private System.Threading.SendOrPostCallback RemoveSignatureOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetVersionOperationCompleted;

    /// <remarks/>
    public DigiDocService() {
        this.Url = "https://www.openxades.org:8443/DigiDocService";
    }
    
    /// <remarks/>
    public event StartSessionCompletedEventHandler StartSessionCompleted;

    /// <remarks/>
    public event CloseSessionCompletedEventHandler CloseSessionCompleted;
    
    /// <remarks/>
    public event AddDataFileCompletedEventHandler AddDataFileCompleted;
    
    /// <remarks/>
    public event RemoveDataFileCompletedEventHandler RemoveDataFileCompleted;
    
    /// <remarks/>
    public event GetSignedDocCompletedEventHandler GetSignedDocCompleted;
    
    /// <remarks/>
    public event GetNotaryCompletedEventHandler GetNotaryCompleted;
    
    /// <remarks/>
    public event MobileSignCompletedEventHandler MobileSignCompleted;
    
    /// <remarks/>
    public event GetStatusInfoCompletedEventHandler GetStatusInfoCompleted;
    
    /// <remarks/>
    public event MobileAuthenticateCompletedEventHandler MobileAuthenticateCompleted;
    
    /// <remarks/>
    public event GetMobileAuthenticateStatusCompletedEventHandler GetMobileAuthenticateStatusCompleted;
    
    /// <remarks/>
    public event MobileCreateSignatureCompletedEventHandler MobileCreateSignatureCompleted;
    
    /// <remarks/>
    public event GetMobileCreateSignatureStatusCompletedEventHandler GetMobileCreateSignatureStatusCompleted;
    
    /// <remarks/>
    public event CreateSignedDocCompletedEventHandler CreateSignedDocCompleted;
    
    /// <remarks/>
    public event GetSignedDocInfoCompletedEventHandler GetSignedDocInfoCompleted;
    
    /// <remarks/>
    public event GetDataFileCompletedEventHandler GetDataFileCompleted;
    
    /// <remarks/>
    public event GetSignersCertificateCompletedEventHandler GetSignersCertificateCompleted;
    
    /// <remarks/>
    public event GetNotarysCertificateCompletedEventHandler GetNotarysCertificateCompleted;
    
    /// <remarks/>
    public event GetTSACertificateCompletedEventHandler GetTSACertificateCompleted;
    
    /// <remarks/>
    public event GetTimestampCompletedEventHandler GetTimestampCompleted;
    
    /// <remarks/>
    public event GetCRLCompletedEventHandler GetCRLCompleted;
    
    /// <remarks/>
    public event GetSignatureModulesCompletedEventHandler GetSignatureModulesCompleted;
    
    /// <remarks/>
    public event PrepareSignatureCompletedEventHandler PrepareSignatureCompleted;
    
    /// <remarks/>
    public event FinalizeSignatureCompletedEventHandler FinalizeSignatureCompleted;
    
    /// <remarks/>
    public event RemoveSignatureCompletedEventHandler RemoveSignatureCompleted;
    
    /// <remarks/>
    public event GetVersionCompletedEventHandler GetVersionCompleted;

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string StartSession([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SigningProfile, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SigDocXML, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool bHoldSession, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DataFileData datafile, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignedDocInfo SignedDocInfo) {
        object[] results = this.Invoke("StartSession", new object[] {
                    SigningProfile,
                    SigDocXML,
                    bHoldSession,
                    datafile});
        Sesscode = ((int)(results[1]));
        SignedDocInfo = ((SignedDocInfo)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginStartSession(string SigningProfile, string SigDocXML, bool bHoldSession, DataFileData datafile, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("StartSession", new object[] {
                    SigningProfile,
                    SigDocXML,
                    bHoldSession,
                    datafile}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndStartSession(System.IAsyncResult asyncResult, out int Sesscode, out SignedDocInfo SignedDocInfo) {
        object[] results = this.EndInvoke(asyncResult);
        Sesscode = ((int)(results[1]));
        SignedDocInfo = ((SignedDocInfo)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void StartSessionAsync(string SigningProfile, string SigDocXML, bool bHoldSession, DataFileData datafile) {
        this.StartSessionAsync(SigningProfile, SigDocXML, bHoldSession, datafile, null);
    }
    
    /// <remarks/>
    public void StartSessionAsync(string SigningProfile, string SigDocXML, bool bHoldSession, DataFileData datafile, object userState) {
        if ((this.StartSessionOperationCompleted == null)) {
            this.StartSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartSessionOperationCompleted);
        }
        this.InvokeAsync("StartSession", new object[] {
                    SigningProfile,
                    SigDocXML,
                    bHoldSession,
                    datafile}, this.StartSessionOperationCompleted, userState);
    }
    
    private void OnStartSessionOperationCompleted(object arg) {
        if ((this.StartSessionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.StartSessionCompleted(this, new StartSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string CloseSession([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode) {
        object[] results = this.Invoke("CloseSession", new object[] {
                    Sesscode});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginCloseSession(int Sesscode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CloseSession", new object[] {
                    Sesscode}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndCloseSession(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void CloseSessionAsync(int Sesscode) {
        this.CloseSessionAsync(Sesscode, null);
    }
    
    /// <remarks/>
    public void CloseSessionAsync(int Sesscode, object userState) {
        if ((this.CloseSessionOperationCompleted == null)) {
            this.CloseSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseSessionOperationCompleted);
        }
        this.InvokeAsync("CloseSession", new object[] {
                    Sesscode}, this.CloseSessionOperationCompleted, userState);
    }
    
    private void OnCloseSessionOperationCompleted(object arg) {
        if ((this.CloseSessionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CloseSessionCompleted(this, new CloseSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string AddDataFile([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string FileName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string MimeType, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string ContentType, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Size, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DigestType, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DigestValue, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Content, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignedDocInfo SignedDocInfo) {
        object[] results = this.Invoke("AddDataFile", new object[] {
                    Sesscode,
                    FileName,
                    MimeType,
                    ContentType,
                    Size,
                    DigestType,
                    DigestValue,
                    Content});
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginAddDataFile(int Sesscode, string FileName, string MimeType, string ContentType, int Size, string DigestType, string DigestValue, string Content, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("AddDataFile", new object[] {
                    Sesscode,
                    FileName,
                    MimeType,
                    ContentType,
                    Size,
                    DigestType,
                    DigestValue,
                    Content}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndAddDataFile(System.IAsyncResult asyncResult, out SignedDocInfo SignedDocInfo) {
        object[] results = this.EndInvoke(asyncResult);
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void AddDataFileAsync(int Sesscode, string FileName, string MimeType, string ContentType, int Size, string DigestType, string DigestValue, string Content) {
        this.AddDataFileAsync(Sesscode, FileName, MimeType, ContentType, Size, DigestType, DigestValue, Content, null);
    }
    
    /// <remarks/>
    public void AddDataFileAsync(int Sesscode, string FileName, string MimeType, string ContentType, int Size, string DigestType, string DigestValue, string Content, object userState) {
        if ((this.AddDataFileOperationCompleted == null)) {
            this.AddDataFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDataFileOperationCompleted);
        }
        this.InvokeAsync("AddDataFile", new object[] {
                    Sesscode,
                    FileName,
                    MimeType,
                    ContentType,
                    Size,
                    DigestType,
                    DigestValue,
                    Content}, this.AddDataFileOperationCompleted, userState);
    }
    
    private void OnAddDataFileOperationCompleted(object arg) {
        if ((this.AddDataFileCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.AddDataFileCompleted(this, new AddDataFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RemoveDataFile([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DataFileId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignedDocInfo SignedDocInfo) {
        object[] results = this.Invoke("RemoveDataFile", new object[] {
                    Sesscode,
                    DataFileId});
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRemoveDataFile(int Sesscode, string DataFileId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("RemoveDataFile", new object[] {
                    Sesscode,
                    DataFileId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndRemoveDataFile(System.IAsyncResult asyncResult, out SignedDocInfo SignedDocInfo) {
        object[] results = this.EndInvoke(asyncResult);
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void RemoveDataFileAsync(int Sesscode, string DataFileId) {
        this.RemoveDataFileAsync(Sesscode, DataFileId, null);
    }
    
    /// <remarks/>
    public void RemoveDataFileAsync(int Sesscode, string DataFileId, object userState) {
        if ((this.RemoveDataFileOperationCompleted == null)) {
            this.RemoveDataFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveDataFileOperationCompleted);
        }
        this.InvokeAsync("RemoveDataFile", new object[] {
                    Sesscode,
                    DataFileId}, this.RemoveDataFileOperationCompleted, userState);
    }
    
    private void OnRemoveDataFileOperationCompleted(object arg) {
        if ((this.RemoveDataFileCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RemoveDataFileCompleted(this, new RemoveDataFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetSignedDoc([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string SignedDocData) {
        object[] results = this.Invoke("GetSignedDoc", new object[] {
                    Sesscode});
        SignedDocData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetSignedDoc(int Sesscode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetSignedDoc", new object[] {
                    Sesscode}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetSignedDoc(System.IAsyncResult asyncResult, out string SignedDocData) {
        object[] results = this.EndInvoke(asyncResult);
        SignedDocData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetSignedDocAsync(int Sesscode) {
        this.GetSignedDocAsync(Sesscode, null);
    }
    
    /// <remarks/>
    public void GetSignedDocAsync(int Sesscode, object userState) {
        if ((this.GetSignedDocOperationCompleted == null)) {
            this.GetSignedDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignedDocOperationCompleted);
        }
        this.InvokeAsync("GetSignedDoc", new object[] {
                    Sesscode}, this.GetSignedDocOperationCompleted, userState);
    }
    
    private void OnGetSignedDocOperationCompleted(object arg) {
        if ((this.GetSignedDocCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetSignedDocCompleted(this, new GetSignedDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetNotary([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignatureId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string OcspData) {
        object[] results = this.Invoke("GetNotary", new object[] {
                    Sesscode,
                    SignatureId});
        OcspData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetNotary(int Sesscode, string SignatureId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetNotary", new object[] {
                    Sesscode,
                    SignatureId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetNotary(System.IAsyncResult asyncResult, out string OcspData) {
        object[] results = this.EndInvoke(asyncResult);
        OcspData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetNotaryAsync(int Sesscode, string SignatureId) {
        this.GetNotaryAsync(Sesscode, SignatureId, null);
    }
    
    /// <remarks/>
    public void GetNotaryAsync(int Sesscode, string SignatureId, object userState) {
        if ((this.GetNotaryOperationCompleted == null)) {
            this.GetNotaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNotaryOperationCompleted);
        }
        this.InvokeAsync("GetNotary", new object[] {
                    Sesscode,
                    SignatureId}, this.GetNotaryOperationCompleted, userState);
    }
    
    private void OnGetNotaryOperationCompleted(object arg) {
        if ((this.GetNotaryCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNotaryCompleted(this, new GetNotaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MobileSign([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignerIDCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignersCountry, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignerPhoneNo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string ServiceName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string AdditionalDataToBeDisplayed, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Language, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Role, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string City, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string StateOrProvince, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string PostalCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string CountryName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SigningProfile, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string MessagingMode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int AsyncConfiguration, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool ReturnDocInfo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool ReturnDocData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string StatusCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string ChallengeID) {
        object[] results = this.Invoke("MobileSign", new object[] {
                    Sesscode,
                    SignerIDCode,
                    SignersCountry,
                    SignerPhoneNo,
                    ServiceName,
                    AdditionalDataToBeDisplayed,
                    Language,
                    Role,
                    City,
                    StateOrProvince,
                    PostalCode,
                    CountryName,
                    SigningProfile,
                    MessagingMode,
                    AsyncConfiguration,
                    ReturnDocInfo,
                    ReturnDocData});
        StatusCode = ((string)(results[1]));
        ChallengeID = ((string)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginMobileSign(int Sesscode, string SignerIDCode, string SignersCountry, string SignerPhoneNo, string ServiceName, string AdditionalDataToBeDisplayed, string Language, string Role, string City, string StateOrProvince, string PostalCode, string CountryName, string SigningProfile, string MessagingMode, int AsyncConfiguration, bool ReturnDocInfo, bool ReturnDocData, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("MobileSign", new object[] {
                    Sesscode,
                    SignerIDCode,
                    SignersCountry,
                    SignerPhoneNo,
                    ServiceName,
                    AdditionalDataToBeDisplayed,
                    Language,
                    Role,
                    City,
                    StateOrProvince,
                    PostalCode,
                    CountryName,
                    SigningProfile,
                    MessagingMode,
                    AsyncConfiguration,
                    ReturnDocInfo,
                    ReturnDocData}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndMobileSign(System.IAsyncResult asyncResult, out string StatusCode, out string ChallengeID) {
        object[] results = this.EndInvoke(asyncResult);
        StatusCode = ((string)(results[1]));
        ChallengeID = ((string)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void MobileSignAsync(int Sesscode, string SignerIDCode, string SignersCountry, string SignerPhoneNo, string ServiceName, string AdditionalDataToBeDisplayed, string Language, string Role, string City, string StateOrProvince, string PostalCode, string CountryName, string SigningProfile, string MessagingMode, int AsyncConfiguration, bool ReturnDocInfo, bool ReturnDocData) {
        this.MobileSignAsync(Sesscode, SignerIDCode, SignersCountry, SignerPhoneNo, ServiceName, AdditionalDataToBeDisplayed, Language, Role, City, StateOrProvince, PostalCode, CountryName, SigningProfile, MessagingMode, AsyncConfiguration, ReturnDocInfo, ReturnDocData, null);
    }
    
    /// <remarks/>
    public void MobileSignAsync(int Sesscode, string SignerIDCode, string SignersCountry, string SignerPhoneNo, string ServiceName, string AdditionalDataToBeDisplayed, string Language, string Role, string City, string StateOrProvince, string PostalCode, string CountryName, string SigningProfile, string MessagingMode, int AsyncConfiguration, bool ReturnDocInfo, bool ReturnDocData, object userState) {
        if ((this.MobileSignOperationCompleted == null)) {
            this.MobileSignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMobileSignOperationCompleted);
        }
        this.InvokeAsync("MobileSign", new object[] {
                    Sesscode,
                    SignerIDCode,
                    SignersCountry,
                    SignerPhoneNo,
                    ServiceName,
                    AdditionalDataToBeDisplayed,
                    Language,
                    Role,
                    City,
                    StateOrProvince,
                    PostalCode,
                    CountryName,
                    SigningProfile,
                    MessagingMode,
                    AsyncConfiguration,
                    ReturnDocInfo,
                    ReturnDocData}, this.MobileSignOperationCompleted, userState);
    }
    
    private void OnMobileSignOperationCompleted(object arg) {
        if ((this.MobileSignCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.MobileSignCompleted(this, new MobileSignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetStatusInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool ReturnDocInfo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool WaitSignature, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string StatusCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignedDocInfo SignedDocInfo) {
        object[] results = this.Invoke("GetStatusInfo", new object[] {
                    Sesscode,
                    ReturnDocInfo,
                    WaitSignature});
        StatusCode = ((string)(results[1]));
        SignedDocInfo = ((SignedDocInfo)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetStatusInfo(int Sesscode, bool ReturnDocInfo, bool WaitSignature, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetStatusInfo", new object[] {
                    Sesscode,
                    ReturnDocInfo,
                    WaitSignature}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetStatusInfo(System.IAsyncResult asyncResult, out string StatusCode, out SignedDocInfo SignedDocInfo) {
        object[] results = this.EndInvoke(asyncResult);
        StatusCode = ((string)(results[1]));
        SignedDocInfo = ((SignedDocInfo)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetStatusInfoAsync(int Sesscode, bool ReturnDocInfo, bool WaitSignature) {
        this.GetStatusInfoAsync(Sesscode, ReturnDocInfo, WaitSignature, null);
    }
    
    /// <remarks/>
    public void GetStatusInfoAsync(int Sesscode, bool ReturnDocInfo, bool WaitSignature, object userState) {
        if ((this.GetStatusInfoOperationCompleted == null)) {
            this.GetStatusInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusInfoOperationCompleted);
        }
        this.InvokeAsync("GetStatusInfo", new object[] {
                    Sesscode,
                    ReturnDocInfo,
                    WaitSignature}, this.GetStatusInfoOperationCompleted, userState);
    }
    
    private void OnGetStatusInfoOperationCompleted(object arg) {
        if ((this.GetStatusInfoCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetStatusInfoCompleted(this, new GetStatusInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Sesscode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int MobileAuthenticate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IDCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string CountryCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string PhoneNo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Language, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string ServiceName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string MessageToDisplay, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SPChallenge, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string MessagingMode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int AsyncConfiguration, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool ReturnCertData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool ReturnRevocationData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string Status, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string UserIDCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string UserGivenname, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string UserSurname, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string UserCountry, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string UserCN, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string CertificateData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string ChallengeID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string Challenge, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string RevocationData) {
        object[] results = this.Invoke("MobileAuthenticate", new object[] {
                    IDCode,
                    CountryCode,
                    PhoneNo,
                    Language,
                    ServiceName,
                    MessageToDisplay,
                    SPChallenge,
                    MessagingMode,
                    AsyncConfiguration,
                    ReturnCertData,
                    ReturnRevocationData});
        Status = ((string)(results[1]));
        UserIDCode = ((string)(results[2]));
        UserGivenname = ((string)(results[3]));
        UserSurname = ((string)(results[4]));
        UserCountry = ((string)(results[5]));
        UserCN = ((string)(results[6]));
        CertificateData = ((string)(results[7]));
        ChallengeID = ((string)(results[8]));
        Challenge = ((string)(results[9]));
        RevocationData = ((string)(results[10]));
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginMobileAuthenticate(string IDCode, string CountryCode, string PhoneNo, string Language, string ServiceName, string MessageToDisplay, string SPChallenge, string MessagingMode, int AsyncConfiguration, bool ReturnCertData, bool ReturnRevocationData, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("MobileAuthenticate", new object[] {
                    IDCode,
                    CountryCode,
                    PhoneNo,
                    Language,
                    ServiceName,
                    MessageToDisplay,
                    SPChallenge,
                    MessagingMode,
                    AsyncConfiguration,
                    ReturnCertData,
                    ReturnRevocationData}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndMobileAuthenticate(System.IAsyncResult asyncResult, out string Status, out string UserIDCode, out string UserGivenname, out string UserSurname, out string UserCountry, out string UserCN, out string CertificateData, out string ChallengeID, out string Challenge, out string RevocationData) {
        object[] results = this.EndInvoke(asyncResult);
        Status = ((string)(results[1]));
        UserIDCode = ((string)(results[2]));
        UserGivenname = ((string)(results[3]));
        UserSurname = ((string)(results[4]));
        UserCountry = ((string)(results[5]));
        UserCN = ((string)(results[6]));
        CertificateData = ((string)(results[7]));
        ChallengeID = ((string)(results[8]));
        Challenge = ((string)(results[9]));
        RevocationData = ((string)(results[10]));
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public void MobileAuthenticateAsync(string IDCode, string CountryCode, string PhoneNo, string Language, string ServiceName, string MessageToDisplay, string SPChallenge, string MessagingMode, int AsyncConfiguration, bool ReturnCertData, bool ReturnRevocationData) {
        this.MobileAuthenticateAsync(IDCode, CountryCode, PhoneNo, Language, ServiceName, MessageToDisplay, SPChallenge, MessagingMode, AsyncConfiguration, ReturnCertData, ReturnRevocationData, null);
    }
    
    /// <remarks/>
    public void MobileAuthenticateAsync(string IDCode, string CountryCode, string PhoneNo, string Language, string ServiceName, string MessageToDisplay, string SPChallenge, string MessagingMode, int AsyncConfiguration, bool ReturnCertData, bool ReturnRevocationData, object userState) {
        if ((this.MobileAuthenticateOperationCompleted == null)) {
            this.MobileAuthenticateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMobileAuthenticateOperationCompleted);
        }
        this.InvokeAsync("MobileAuthenticate", new object[] {
                    IDCode,
                    CountryCode,
                    PhoneNo,
                    Language,
                    ServiceName,
                    MessageToDisplay,
                    SPChallenge,
                    MessagingMode,
                    AsyncConfiguration,
                    ReturnCertData,
                    ReturnRevocationData}, this.MobileAuthenticateOperationCompleted, userState);
    }
    
    private void OnMobileAuthenticateOperationCompleted(object arg) {
        if ((this.MobileAuthenticateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.MobileAuthenticateCompleted(this, new MobileAuthenticateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetMobileAuthenticateStatus([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool WaitSignature, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string Signature) {
        object[] results = this.Invoke("GetMobileAuthenticateStatus", new object[] {
                    Sesscode,
                    WaitSignature});
        Signature = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetMobileAuthenticateStatus(int Sesscode, bool WaitSignature, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetMobileAuthenticateStatus", new object[] {
                    Sesscode,
                    WaitSignature}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetMobileAuthenticateStatus(System.IAsyncResult asyncResult, out string Signature) {
        object[] results = this.EndInvoke(asyncResult);
        Signature = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetMobileAuthenticateStatusAsync(int Sesscode, bool WaitSignature) {
        this.GetMobileAuthenticateStatusAsync(Sesscode, WaitSignature, null);
    }
    
    /// <remarks/>
    public void GetMobileAuthenticateStatusAsync(int Sesscode, bool WaitSignature, object userState) {
        if ((this.GetMobileAuthenticateStatusOperationCompleted == null)) {
            this.GetMobileAuthenticateStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMobileAuthenticateStatusOperationCompleted);
        }
        this.InvokeAsync("GetMobileAuthenticateStatus", new object[] {
                    Sesscode,
                    WaitSignature}, this.GetMobileAuthenticateStatusOperationCompleted, userState);
    }
    
    private void OnGetMobileAuthenticateStatusOperationCompleted(object arg) {
        if ((this.GetMobileAuthenticateStatusCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetMobileAuthenticateStatusCompleted(this, new GetMobileAuthenticateStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Sesscode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int MobileCreateSignature([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IDCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignersCountry, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string PhoneNo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Language, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string ServiceName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string MessageToDisplay, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Role, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string City, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string StateOrProvince, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string PostalCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string CountryName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SigningProfile, [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DataFileDigest[] DataFiles, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Format, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Version, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignatureID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string MessagingMode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int AsyncConfiguration, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string ChallengeID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string Status) {
        object[] results = this.Invoke("MobileCreateSignature", new object[] {
                    IDCode,
                    SignersCountry,
                    PhoneNo,
                    Language,
                    ServiceName,
                    MessageToDisplay,
                    Role,
                    City,
                    StateOrProvince,
                    PostalCode,
                    CountryName,
                    SigningProfile,
                    DataFiles,
                    Format,
                    Version,
                    SignatureID,
                    MessagingMode,
                    AsyncConfiguration});
        ChallengeID = ((string)(results[1]));
        Status = ((string)(results[2]));
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginMobileCreateSignature(string IDCode, string SignersCountry, string PhoneNo, string Language, string ServiceName, string MessageToDisplay, string Role, string City, string StateOrProvince, string PostalCode, string CountryName, string SigningProfile, DataFileDigest[] DataFiles, string Format, string Version, string SignatureID, string MessagingMode, int AsyncConfiguration, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("MobileCreateSignature", new object[] {
                    IDCode,
                    SignersCountry,
                    PhoneNo,
                    Language,
                    ServiceName,
                    MessageToDisplay,
                    Role,
                    City,
                    StateOrProvince,
                    PostalCode,
                    CountryName,
                    SigningProfile,
                    DataFiles,
                    Format,
                    Version,
                    SignatureID,
                    MessagingMode,
                    AsyncConfiguration}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndMobileCreateSignature(System.IAsyncResult asyncResult, out string ChallengeID, out string Status) {
        object[] results = this.EndInvoke(asyncResult);
        ChallengeID = ((string)(results[1]));
        Status = ((string)(results[2]));
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public void MobileCreateSignatureAsync(string IDCode, string SignersCountry, string PhoneNo, string Language, string ServiceName, string MessageToDisplay, string Role, string City, string StateOrProvince, string PostalCode, string CountryName, string SigningProfile, DataFileDigest[] DataFiles, string Format, string Version, string SignatureID, string MessagingMode, int AsyncConfiguration) {
        this.MobileCreateSignatureAsync(IDCode, SignersCountry, PhoneNo, Language, ServiceName, MessageToDisplay, Role, City, StateOrProvince, PostalCode, CountryName, SigningProfile, DataFiles, Format, Version, SignatureID, MessagingMode, AsyncConfiguration, null);
    }
    
    /// <remarks/>
    public void MobileCreateSignatureAsync(string IDCode, string SignersCountry, string PhoneNo, string Language, string ServiceName, string MessageToDisplay, string Role, string City, string StateOrProvince, string PostalCode, string CountryName, string SigningProfile, DataFileDigest[] DataFiles, string Format, string Version, string SignatureID, string MessagingMode, int AsyncConfiguration, object userState) {
        if ((this.MobileCreateSignatureOperationCompleted == null)) {
            this.MobileCreateSignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMobileCreateSignatureOperationCompleted);
        }
        this.InvokeAsync("MobileCreateSignature", new object[] {
                    IDCode,
                    SignersCountry,
                    PhoneNo,
                    Language,
                    ServiceName,
                    MessageToDisplay,
                    Role,
                    City,
                    StateOrProvince,
                    PostalCode,
                    CountryName,
                    SigningProfile,
                    DataFiles,
                    Format,
                    Version,
                    SignatureID,
                    MessagingMode,
                    AsyncConfiguration}, this.MobileCreateSignatureOperationCompleted, userState);
    }
    
    private void OnMobileCreateSignatureOperationCompleted(object arg) {
        if ((this.MobileCreateSignatureCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.MobileCreateSignatureCompleted(this, new MobileCreateSignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetMobileCreateSignatureStatus([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool WaitSignature, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string Signature) {
        object[] results = this.Invoke("GetMobileCreateSignatureStatus", new object[] {
                    Sesscode,
                    WaitSignature});
        Sesscode = ((int)(results[1]));
        Signature = ((string)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetMobileCreateSignatureStatus(int Sesscode, bool WaitSignature, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetMobileCreateSignatureStatus", new object[] {
                    Sesscode,
                    WaitSignature}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetMobileCreateSignatureStatus(System.IAsyncResult asyncResult, out int Sesscode, out string Signature) {
        object[] results = this.EndInvoke(asyncResult);
        Sesscode = ((int)(results[1]));
        Signature = ((string)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetMobileCreateSignatureStatusAsync(int Sesscode, bool WaitSignature) {
        this.GetMobileCreateSignatureStatusAsync(Sesscode, WaitSignature, null);
    }
    
    /// <remarks/>
    public void GetMobileCreateSignatureStatusAsync(int Sesscode, bool WaitSignature, object userState) {
        if ((this.GetMobileCreateSignatureStatusOperationCompleted == null)) {
            this.GetMobileCreateSignatureStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMobileCreateSignatureStatusOperationCompleted);
        }
        this.InvokeAsync("GetMobileCreateSignatureStatus", new object[] {
                    Sesscode,
                    WaitSignature}, this.GetMobileCreateSignatureStatusOperationCompleted, userState);
    }
    
    private void OnGetMobileCreateSignatureStatusOperationCompleted(object arg) {
        if ((this.GetMobileCreateSignatureStatusCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetMobileCreateSignatureStatusCompleted(this, new GetMobileCreateSignatureStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string CreateSignedDoc([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Format, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Version, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignedDocInfo SignedDocInfo) {
        object[] results = this.Invoke("CreateSignedDoc", new object[] {
                    Sesscode,
                    Format,
                    Version});
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginCreateSignedDoc(int Sesscode, string Format, string Version, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CreateSignedDoc", new object[] {
                    Sesscode,
                    Format,
                    Version}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndCreateSignedDoc(System.IAsyncResult asyncResult, out SignedDocInfo SignedDocInfo) {
        object[] results = this.EndInvoke(asyncResult);
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void CreateSignedDocAsync(int Sesscode, string Format, string Version) {
        this.CreateSignedDocAsync(Sesscode, Format, Version, null);
    }
    
    /// <remarks/>
    public void CreateSignedDocAsync(int Sesscode, string Format, string Version, object userState) {
        if ((this.CreateSignedDocOperationCompleted == null)) {
            this.CreateSignedDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSignedDocOperationCompleted);
        }
        this.InvokeAsync("CreateSignedDoc", new object[] {
                    Sesscode,
                    Format,
                    Version}, this.CreateSignedDocOperationCompleted, userState);
    }
    
    private void OnCreateSignedDocOperationCompleted(object arg) {
        if ((this.CreateSignedDocCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreateSignedDocCompleted(this, new CreateSignedDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetSignedDocInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignedDocInfo SignedDocInfo) {
        object[] results = this.Invoke("GetSignedDocInfo", new object[] {
                    Sesscode});
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetSignedDocInfo(int Sesscode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetSignedDocInfo", new object[] {
                    Sesscode}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetSignedDocInfo(System.IAsyncResult asyncResult, out SignedDocInfo SignedDocInfo) {
        object[] results = this.EndInvoke(asyncResult);
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetSignedDocInfoAsync(int Sesscode) {
        this.GetSignedDocInfoAsync(Sesscode, null);
    }
    
    /// <remarks/>
    public void GetSignedDocInfoAsync(int Sesscode, object userState) {
        if ((this.GetSignedDocInfoOperationCompleted == null)) {
            this.GetSignedDocInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignedDocInfoOperationCompleted);
        }
        this.InvokeAsync("GetSignedDocInfo", new object[] {
                    Sesscode}, this.GetSignedDocInfoOperationCompleted, userState);
    }
    
    private void OnGetSignedDocInfoOperationCompleted(object arg) {
        if ((this.GetSignedDocInfoCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetSignedDocInfoCompleted(this, new GetSignedDocInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetDataFile([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DataFileId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out DataFileData DataFileData) {
        object[] results = this.Invoke("GetDataFile", new object[] {
                    Sesscode,
                    DataFileId});
        DataFileData = ((DataFileData)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetDataFile(int Sesscode, string DataFileId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetDataFile", new object[] {
                    Sesscode,
                    DataFileId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetDataFile(System.IAsyncResult asyncResult, out DataFileData DataFileData) {
        object[] results = this.EndInvoke(asyncResult);
        DataFileData = ((DataFileData)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetDataFileAsync(int Sesscode, string DataFileId) {
        this.GetDataFileAsync(Sesscode, DataFileId, null);
    }
    
    /// <remarks/>
    public void GetDataFileAsync(int Sesscode, string DataFileId, object userState) {
        if ((this.GetDataFileOperationCompleted == null)) {
            this.GetDataFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataFileOperationCompleted);
        }
        this.InvokeAsync("GetDataFile", new object[] {
                    Sesscode,
                    DataFileId}, this.GetDataFileOperationCompleted, userState);
    }
    
    private void OnGetDataFileOperationCompleted(object arg) {
        if ((this.GetDataFileCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetDataFileCompleted(this, new GetDataFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetSignersCertificate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignatureId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string CertificateData) {
        object[] results = this.Invoke("GetSignersCertificate", new object[] {
                    Sesscode,
                    SignatureId});
        CertificateData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetSignersCertificate(int Sesscode, string SignatureId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetSignersCertificate", new object[] {
                    Sesscode,
                    SignatureId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetSignersCertificate(System.IAsyncResult asyncResult, out string CertificateData) {
        object[] results = this.EndInvoke(asyncResult);
        CertificateData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetSignersCertificateAsync(int Sesscode, string SignatureId) {
        this.GetSignersCertificateAsync(Sesscode, SignatureId, null);
    }
    
    /// <remarks/>
    public void GetSignersCertificateAsync(int Sesscode, string SignatureId, object userState) {
        if ((this.GetSignersCertificateOperationCompleted == null)) {
            this.GetSignersCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignersCertificateOperationCompleted);
        }
        this.InvokeAsync("GetSignersCertificate", new object[] {
                    Sesscode,
                    SignatureId}, this.GetSignersCertificateOperationCompleted, userState);
    }
    
    private void OnGetSignersCertificateOperationCompleted(object arg) {
        if ((this.GetSignersCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetSignersCertificateCompleted(this, new GetSignersCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetNotarysCertificate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignatureId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string CertificateData) {
        object[] results = this.Invoke("GetNotarysCertificate", new object[] {
                    Sesscode,
                    SignatureId});
        CertificateData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetNotarysCertificate(int Sesscode, string SignatureId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetNotarysCertificate", new object[] {
                    Sesscode,
                    SignatureId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetNotarysCertificate(System.IAsyncResult asyncResult, out string CertificateData) {
        object[] results = this.EndInvoke(asyncResult);
        CertificateData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetNotarysCertificateAsync(int Sesscode, string SignatureId) {
        this.GetNotarysCertificateAsync(Sesscode, SignatureId, null);
    }
    
    /// <remarks/>
    public void GetNotarysCertificateAsync(int Sesscode, string SignatureId, object userState) {
        if ((this.GetNotarysCertificateOperationCompleted == null)) {
            this.GetNotarysCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNotarysCertificateOperationCompleted);
        }
        this.InvokeAsync("GetNotarysCertificate", new object[] {
                    Sesscode,
                    SignatureId}, this.GetNotarysCertificateOperationCompleted, userState);
    }
    
    private void OnGetNotarysCertificateOperationCompleted(object arg) {
        if ((this.GetNotarysCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNotarysCertificateCompleted(this, new GetNotarysCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetTSACertificate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string TimestampId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string CertificateData) {
        object[] results = this.Invoke("GetTSACertificate", new object[] {
                    Sesscode,
                    TimestampId});
        CertificateData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetTSACertificate(int Sesscode, string TimestampId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetTSACertificate", new object[] {
                    Sesscode,
                    TimestampId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetTSACertificate(System.IAsyncResult asyncResult, out string CertificateData) {
        object[] results = this.EndInvoke(asyncResult);
        CertificateData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetTSACertificateAsync(int Sesscode, string TimestampId) {
        this.GetTSACertificateAsync(Sesscode, TimestampId, null);
    }
    
    /// <remarks/>
    public void GetTSACertificateAsync(int Sesscode, string TimestampId, object userState) {
        if ((this.GetTSACertificateOperationCompleted == null)) {
            this.GetTSACertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTSACertificateOperationCompleted);
        }
        this.InvokeAsync("GetTSACertificate", new object[] {
                    Sesscode,
                    TimestampId}, this.GetTSACertificateOperationCompleted, userState);
    }
    
    private void OnGetTSACertificateOperationCompleted(object arg) {
        if ((this.GetTSACertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetTSACertificateCompleted(this, new GetTSACertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetTimestamp([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string TimestampId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string TimestampData) {
        object[] results = this.Invoke("GetTimestamp", new object[] {
                    Sesscode,
                    TimestampId});
        TimestampData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetTimestamp(int Sesscode, string TimestampId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetTimestamp", new object[] {
                    Sesscode,
                    TimestampId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetTimestamp(System.IAsyncResult asyncResult, out string TimestampData) {
        object[] results = this.EndInvoke(asyncResult);
        TimestampData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetTimestampAsync(int Sesscode, string TimestampId) {
        this.GetTimestampAsync(Sesscode, TimestampId, null);
    }
    
    /// <remarks/>
    public void GetTimestampAsync(int Sesscode, string TimestampId, object userState) {
        if ((this.GetTimestampOperationCompleted == null)) {
            this.GetTimestampOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTimestampOperationCompleted);
        }
        this.InvokeAsync("GetTimestamp", new object[] {
                    Sesscode,
                    TimestampId}, this.GetTimestampOperationCompleted, userState);
    }
    
    private void OnGetTimestampOperationCompleted(object arg) {
        if ((this.GetTimestampCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetTimestampCompleted(this, new GetTimestampCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetCRL([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignatureId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string CRLData) {
        object[] results = this.Invoke("GetCRL", new object[] {
                    Sesscode,
                    SignatureId});
        CRLData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetCRL(int Sesscode, string SignatureId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCRL", new object[] {
                    Sesscode,
                    SignatureId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetCRL(System.IAsyncResult asyncResult, out string CRLData) {
        object[] results = this.EndInvoke(asyncResult);
        CRLData = ((string)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetCRLAsync(int Sesscode, string SignatureId) {
        this.GetCRLAsync(Sesscode, SignatureId, null);
    }
    
    /// <remarks/>
    public void GetCRLAsync(int Sesscode, string SignatureId, object userState) {
        if ((this.GetCRLOperationCompleted == null)) {
            this.GetCRLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCRLOperationCompleted);
        }
        this.InvokeAsync("GetCRL", new object[] {
                    Sesscode,
                    SignatureId}, this.GetCRLOperationCompleted, userState);
    }
    
    private void OnGetCRLOperationCompleted(object arg) {
        if ((this.GetCRLCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCRLCompleted(this, new GetCRLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GetSignatureModules([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Platform, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Phase, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Type, [System.Xml.Serialization.XmlArrayItemAttribute("Modules", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignatureModule[] Modules) {
        object[] results = this.Invoke("GetSignatureModules", new object[] {
                    Sesscode,
                    Platform,
                    Phase,
                    Type});
        Modules = ((SignatureModule[])(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetSignatureModules(int Sesscode, string Platform, string Phase, string Type, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetSignatureModules", new object[] {
                    Sesscode,
                    Platform,
                    Phase,
                    Type}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndGetSignatureModules(System.IAsyncResult asyncResult, out SignatureModule[] Modules) {
        object[] results = this.EndInvoke(asyncResult);
        Modules = ((SignatureModule[])(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetSignatureModulesAsync(int Sesscode, string Platform, string Phase, string Type) {
        this.GetSignatureModulesAsync(Sesscode, Platform, Phase, Type, null);
    }
    
    /// <remarks/>
    public void GetSignatureModulesAsync(int Sesscode, string Platform, string Phase, string Type, object userState) {
        if ((this.GetSignatureModulesOperationCompleted == null)) {
            this.GetSignatureModulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignatureModulesOperationCompleted);
        }
        this.InvokeAsync("GetSignatureModules", new object[] {
                    Sesscode,
                    Platform,
                    Phase,
                    Type}, this.GetSignatureModulesOperationCompleted, userState);
    }
    
    private void OnGetSignatureModulesOperationCompleted(object arg) {
        if ((this.GetSignatureModulesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetSignatureModulesCompleted(this, new GetSignatureModulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string PrepareSignature([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignersCertificate, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignersTokenId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Role, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string City, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string State, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string PostalCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string Country, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SigningProfile, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string SignatureId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string SignedInfoDigest) {
        object[] results = this.Invoke("PrepareSignature", new object[] {
                    Sesscode,
                    SignersCertificate,
                    SignersTokenId,
                    Role,
                    City,
                    State,
                    PostalCode,
                    Country,
                    SigningProfile});
        SignatureId = ((string)(results[1]));
        SignedInfoDigest = ((string)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginPrepareSignature(int Sesscode, string SignersCertificate, string SignersTokenId, string Role, string City, string State, string PostalCode, string Country, string SigningProfile, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("PrepareSignature", new object[] {
                    Sesscode,
                    SignersCertificate,
                    SignersTokenId,
                    Role,
                    City,
                    State,
                    PostalCode,
                    Country,
                    SigningProfile}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndPrepareSignature(System.IAsyncResult asyncResult, out string SignatureId, out string SignedInfoDigest) {
        object[] results = this.EndInvoke(asyncResult);
        SignatureId = ((string)(results[1]));
        SignedInfoDigest = ((string)(results[2]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void PrepareSignatureAsync(int Sesscode, string SignersCertificate, string SignersTokenId, string Role, string City, string State, string PostalCode, string Country, string SigningProfile) {
        this.PrepareSignatureAsync(Sesscode, SignersCertificate, SignersTokenId, Role, City, State, PostalCode, Country, SigningProfile, null);
    }
    
    /// <remarks/>
    public void PrepareSignatureAsync(int Sesscode, string SignersCertificate, string SignersTokenId, string Role, string City, string State, string PostalCode, string Country, string SigningProfile, object userState) {
        if ((this.PrepareSignatureOperationCompleted == null)) {
            this.PrepareSignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareSignatureOperationCompleted);
        }
        this.InvokeAsync("PrepareSignature", new object[] {
                    Sesscode,
                    SignersCertificate,
                    SignersTokenId,
                    Role,
                    City,
                    State,
                    PostalCode,
                    Country,
                    SigningProfile}, this.PrepareSignatureOperationCompleted, userState);
    }
    
    private void OnPrepareSignatureOperationCompleted(object arg) {
        if ((this.PrepareSignatureCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.PrepareSignatureCompleted(this, new PrepareSignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string FinalizeSignature([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignatureId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignatureValue, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignedDocInfo SignedDocInfo) {
        object[] results = this.Invoke("FinalizeSignature", new object[] {
                    Sesscode,
                    SignatureId,
                    SignatureValue});
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginFinalizeSignature(int Sesscode, string SignatureId, string SignatureValue, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("FinalizeSignature", new object[] {
                    Sesscode,
                    SignatureId,
                    SignatureValue}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndFinalizeSignature(System.IAsyncResult asyncResult, out SignedDocInfo SignedDocInfo) {
        object[] results = this.EndInvoke(asyncResult);
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void FinalizeSignatureAsync(int Sesscode, string SignatureId, string SignatureValue) {
        this.FinalizeSignatureAsync(Sesscode, SignatureId, SignatureValue, null);
    }
    
    /// <remarks/>
    public void FinalizeSignatureAsync(int Sesscode, string SignatureId, string SignatureValue, object userState) {
        if ((this.FinalizeSignatureOperationCompleted == null)) {
            this.FinalizeSignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFinalizeSignatureOperationCompleted);
        }
        this.InvokeAsync("FinalizeSignature", new object[] {
                    Sesscode,
                    SignatureId,
                    SignatureValue}, this.FinalizeSignatureOperationCompleted, userState);
    }
    
    private void OnFinalizeSignatureOperationCompleted(object arg) {
        if ((this.FinalizeSignatureCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.FinalizeSignatureCompleted(this, new FinalizeSignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", ResponseNamespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RemoveSignature([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int Sesscode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string SignatureId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out SignedDocInfo SignedDocInfo) {
        object[] results = this.Invoke("RemoveSignature", new object[] {
                    Sesscode,
                    SignatureId});
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRemoveSignature(int Sesscode, string SignatureId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("RemoveSignature", new object[] {
                    Sesscode,
                    SignatureId}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndRemoveSignature(System.IAsyncResult asyncResult, out SignedDocInfo SignedDocInfo) {
        object[] results = this.EndInvoke(asyncResult);
        SignedDocInfo = ((SignedDocInfo)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void RemoveSignatureAsync(int Sesscode, string SignatureId) {
        this.RemoveSignatureAsync(Sesscode, SignatureId, null);
    }
    
    /// <remarks/>
    public void RemoveSignatureAsync(int Sesscode, string SignatureId, object userState) {
        if ((this.RemoveSignatureOperationCompleted == null)) {
            this.RemoveSignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveSignatureOperationCompleted);
        }
        this.InvokeAsync("RemoveSignature", new object[] {
                    Sesscode,
                    SignatureId}, this.RemoveSignatureOperationCompleted, userState);
    }
    
    private void OnRemoveSignatureOperationCompleted(object arg) {
        if ((this.RemoveSignatureCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RemoveSignatureCompleted(this, new RemoveSignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
    [return: System.Xml.Serialization.XmlElementAttribute("GetVersionResponse", Namespace="http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl")]
    public GetVersionResponse GetVersion() {
        object[] results = this.Invoke("GetVersion", new object[0]);
        return ((GetVersionResponse)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetVersion", new object[0], callback, asyncState);
    }
    
    /// <remarks/>
    public GetVersionResponse EndGetVersion(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((GetVersionResponse)(results[0]));
    }
    
    /// <remarks/>
    public void GetVersionAsync() {
        this.GetVersionAsync(null);
    }
    
    /// <remarks/>
    public void GetVersionAsync(object userState) {
        if ((this.GetVersionOperationCompleted == null)) {
            this.GetVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionOperationCompleted);
        }
        this.InvokeAsync("GetVersion", new object[0], this.GetVersionOperationCompleted, userState);
    }
    
    private void OnGetVersionOperationCompleted(object arg) {
        if ((this.GetVersionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetVersionCompleted(this, new GetVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}
