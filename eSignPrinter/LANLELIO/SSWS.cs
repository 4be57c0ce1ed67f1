namespace eSignPrinter.LANLELIO {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActionLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Document))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SigningSessionView))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Signer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SigningSession))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Client))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemUser))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://signing-service.example/ws/")]
    public partial class BaseEntity {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://signing-service.example/ws/")]
    public partial class SystemUser : BaseEntity {
        
        private System.Guid systemUserIdField;
        
        private System.Guid userTypeIdField;
        
        private string fullNameField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string companyField;
        
        private string usernameField;
        
        private string passwordField;
        
        private string passwordTextField;
        
        private string sitePinField;
        
        private string regionField;
        
        private int accountLockedField;
        
        private int retryAttemptsField;
        
        private System.DateTime lockUntilField;
        
        private System.DateTime lastLoginField;
        
        private System.DateTime createdOnField;
        
        private System.Guid createdByField;
        
        private System.DateTime modifiedOnField;
        
        private System.Guid modifiedByField;
        
        private int stateCodeField;
        
        private int statusCodeField;
        
        private int deletionStateCodeField;
        
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        public System.Guid UserTypeId {
            get {
                return this.userTypeIdField;
            }
            set {
                this.userTypeIdField = value;
            }
        }
        
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string PasswordText {
            get {
                return this.passwordTextField;
            }
            set {
                this.passwordTextField = value;
            }
        }
        
        public string SitePin {
            get {
                return this.sitePinField;
            }
            set {
                this.sitePinField = value;
            }
        }
        
        public string Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        public int AccountLocked {
            get {
                return this.accountLockedField;
            }
            set {
                this.accountLockedField = value;
            }
        }
        
        public int RetryAttempts {
            get {
                return this.retryAttemptsField;
            }
            set {
                this.retryAttemptsField = value;
            }
        }
        
        public System.DateTime LockUntil {
            get {
                return this.lockUntilField;
            }
            set {
                this.lockUntilField = value;
            }
        }
        
        public System.DateTime LastLogin {
            get {
                return this.lastLoginField;
            }
            set {
                this.lastLoginField = value;
            }
        }
        
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        public System.Guid CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        public System.DateTime ModifiedOn {
            get {
                return this.modifiedOnField;
            }
            set {
                this.modifiedOnField = value;
            }
        }
        
        public System.Guid ModifiedBy {
            get {
                return this.modifiedByField;
            }
            set {
                this.modifiedByField = value;
            }
        }
        
        public int StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public int DeletionStateCode {
            get {
                return this.deletionStateCodeField;
            }
            set {
                this.deletionStateCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://signing-service.example/ws/")]
    public partial class ActionLog : BaseEntity {
        
        private System.DateTime actionDateField;
        
        private string ipAddressField;
        
        private string descriptionField;
        
        public System.DateTime ActionDate {
            get {
                return this.actionDateField;
            }
            set {
                this.actionDateField = value;
            }
        }
        
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://signing-service.example/ws/")]
    public partial class Signer : BaseEntity {
        
        private string fullnameField;
        
        private string emailAddressField;
        
        private System.DateTime startDateField;
        
        private string statusField;
        
        private string seqField;
        
        public string Fullname {
            get {
                return this.fullnameField;
            }
            set {
                this.fullnameField = value;
            }
        }
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string Seq {
            get {
                return this.seqField;
            }
            set {
                this.seqField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://signing-service.example/ws/")]
    public partial class SigningSession : BaseEntity {
        
        private System.Guid signingSessionIdField;
        
        private System.Guid clientIdField;
        
        private System.Guid ownerIdField;
        
        private string transactionIdField;
        
        private string titleField;
        
        private string descriptionField;
        
        private string copyToField;
        
        private int emailOptionsField;
        
        private int currentStepField;
        
        private int maxStepField;
        
        private int firstSignerField;
        
        private string passwordField;
        
        private string returnLocationField;
        
        private string welcomeMessageField;
        
        private bool allowDelegationField;
        
        private bool notifySignersField;
        
        private bool expiresField;
        
        private System.DateTime expiresOnField;
        
        private System.DateTime createdOnField;
        
        private System.Guid createdByField;
        
        private System.DateTime modifiedOnField;
        
        private System.Guid modifiedByField;
        
        private System.Guid organizationIdField;
        
        private int stateCodeField;
        
        private int statusCodeField;
        
        private int deletionStateCodeField;
        
        public System.Guid SigningSessionId {
            get {
                return this.signingSessionIdField;
            }
            set {
                this.signingSessionIdField = value;
            }
        }
        
        public System.Guid ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public System.Guid OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
            }
        }
        
        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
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
        
        public string CopyTo {
            get {
                return this.copyToField;
            }
            set {
                this.copyToField = value;
            }
        }
        
        public int EmailOptions {
            get {
                return this.emailOptionsField;
            }
            set {
                this.emailOptionsField = value;
            }
        }
        
        public int CurrentStep {
            get {
                return this.currentStepField;
            }
            set {
                this.currentStepField = value;
            }
        }
        
        public int MaxStep {
            get {
                return this.maxStepField;
            }
            set {
                this.maxStepField = value;
            }
        }
        
        public int FirstSigner {
            get {
                return this.firstSignerField;
            }
            set {
                this.firstSignerField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string ReturnLocation {
            get {
                return this.returnLocationField;
            }
            set {
                this.returnLocationField = value;
            }
        }
        
        public string WelcomeMessage {
            get {
                return this.welcomeMessageField;
            }
            set {
                this.welcomeMessageField = value;
            }
        }
        
        public bool AllowDelegation {
            get {
                return this.allowDelegationField;
            }
            set {
                this.allowDelegationField = value;
            }
        }
        
        public bool NotifySigners {
            get {
                return this.notifySignersField;
            }
            set {
                this.notifySignersField = value;
            }
        }
        
        public bool Expires {
            get {
                return this.expiresField;
            }
            set {
                this.expiresField = value;
            }
        }
        
        public System.DateTime ExpiresOn {
            get {
                return this.expiresOnField;
            }
            set {
                this.expiresOnField = value;
            }
        }
        
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        public System.Guid CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        public System.DateTime ModifiedOn {
            get {
                return this.modifiedOnField;
            }
            set {
                this.modifiedOnField = value;
            }
        }
        
        public System.Guid ModifiedBy {
            get {
                return this.modifiedByField;
            }
            set {
                this.modifiedByField = value;
            }
        }
        
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        public int StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public int DeletionStateCode {
            get {
                return this.deletionStateCodeField;
            }
            set {
                this.deletionStateCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://signing-service.example/ws/")]
    public partial class Document : BaseEntity {
        
        private System.Guid documentIdField;
        
        private System.Guid signingSessionIdField;
        
        private string titleField;
        
        private string descriptionField;
        
        private int sequenceField;
        
        private string fileNameField;
        
        private byte[] fileBytesField;
        
        private int fileSizeField;
        
        private string fileExtField;
        
        private int statusCodeField;
        
        private int pagesField;
        
        private int locationsField;
        
        private int versionNumberField;
        
        private int syncStatusField;
        
        public System.Guid DocumentId {
            get {
                return this.documentIdField;
            }
            set {
                this.documentIdField = value;
            }
        }
        
        public System.Guid SigningSessionId {
            get {
                return this.signingSessionIdField;
            }
            set {
                this.signingSessionIdField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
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
        
        public int Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FileBytes {
            get {
                return this.fileBytesField;
            }
            set {
                this.fileBytesField = value;
            }
        }
        
        public int FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        public string FileExt {
            get {
                return this.fileExtField;
            }
            set {
                this.fileExtField = value;
            }
        }
        
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public int Pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
            }
        }
        
        public int Locations {
            get {
                return this.locationsField;
            }
            set {
                this.locationsField = value;
            }
        }
        
        public int VersionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        public int SyncStatus {
            get {
                return this.syncStatusField;
            }
            set {
                this.syncStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://signing-service.example/ws/")]
    public partial class SigningSessionView : BaseEntity {
        
        private System.Guid signingSessionIdField;
        
        private string titleField;
        
        private string transactionIdField;
        
        private int documentCountField;
        
        private int pgCountField;
        
        private string statusCodeTextField;
        
        private int statusCodeField;
        
        public System.Guid SigningSessionId {
            get {
                return this.signingSessionIdField;
            }
            set {
                this.signingSessionIdField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        public int DocumentCount {
            get {
                return this.documentCountField;
            }
            set {
                this.documentCountField = value;
            }
        }
        
        public int PgCount {
            get {
                return this.pgCountField;
            }
            set {
                this.pgCountField = value;
            }
        }
        
        public string StatusCodeText {
            get {
                return this.statusCodeTextField;
            }
            set {
                this.statusCodeTextField = value;
            }
        }
        
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://signing-service.example/ws/")]
    public partial class Client : BaseEntity {
        
        private System.Guid clientIdField;
        
        private System.Guid affiliateIdField;
        
        private string aPIKeyField;
        
        private string displayNameField;
        
        private string legalNameField;
        
        private int allowDelegationField;
        
        private System.DateTime createdOnField;
        
        private System.Guid createdByField;
        
        private System.DateTime modifiedOnField;
        
        private System.Guid modifiedByField;
        
        private System.Guid organizationIdField;
        
        private int stateCodeField;
        
        private int statusCodeField;
        
        private int deletionStateCodeField;
        
        private System.Guid msrepl_tran_versionField;
        
        public System.Guid ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public System.Guid AffiliateId {
            get {
                return this.affiliateIdField;
            }
            set {
                this.affiliateIdField = value;
            }
        }
        
        public string APIKey {
            get {
                return this.aPIKeyField;
            }
            set {
                this.aPIKeyField = value;
            }
        }
        
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        public string LegalName {
            get {
                return this.legalNameField;
            }
            set {
                this.legalNameField = value;
            }
        }
        
        public int AllowDelegation {
            get {
                return this.allowDelegationField;
            }
            set {
                this.allowDelegationField = value;
            }
        }
        
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        public System.Guid CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        public System.DateTime ModifiedOn {
            get {
                return this.modifiedOnField;
            }
            set {
                this.modifiedOnField = value;
            }
        }
        
        public System.Guid ModifiedBy {
            get {
                return this.modifiedByField;
            }
            set {
                this.modifiedByField = value;
            }
        }
        
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        public int StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public int DeletionStateCode {
            get {
                return this.deletionStateCodeField;
            }
            set {
                this.deletionStateCodeField = value;
            }
        }
        
        public System.Guid msrepl_tran_version {
            get {
                return this.msrepl_tran_versionField;
            }
            set {
                this.msrepl_tran_versionField = value;
            }
        }
    }
}
