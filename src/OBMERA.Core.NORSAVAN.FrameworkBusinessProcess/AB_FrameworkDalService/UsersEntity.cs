#pragma warning disable 1591

using System;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UsersEntity", Namespace="http://schemas.datacontract.org/2004/07/NORSAVAN.UsersDataEntity")]
    [System.SerializableAttribute()]
    public class UsersEntity : OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLine1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLine2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ConcurrentLogOnsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CopyFromUserIDIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateJobField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateJobNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateSystemUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> CreateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePWWasLastChangedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateofBirthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DeleteChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeleteChangeJobField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeleteChangeJobNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeleteChangeSystemUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> DeleteChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeleteChangeUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeleteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> GroupUserClassIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> GroupUserUserGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> GroupUserUserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HashTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InvalidLoginCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JobTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastChangeJobField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastChangeJobNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastChangeSystemUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> LastChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastChangeUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastLoginDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastLoginSystemNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LastLoginSystemNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> LastLoginTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiddleNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ParentUserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordEncryptedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RunTriggerFlagYNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScopeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemExtensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> UserGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserIDAllCapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> UserIDIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserSecurityAnswerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserSecurityQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipCodeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveFlag {
            get {
                return this.ActiveFlagField;
            }
            set {
                this.ActiveFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine1 {
            get {
                return this.AddressLine1Field;
            }
            set {
                this.AddressLine1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine2 {
            get {
                return this.AddressLine2Field;
            }
            set {
                this.AddressLine2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassDescription {
            get {
                return this.ClassDescriptionField;
            }
            set {
                this.ClassDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassName {
            get {
                return this.ClassNameField;
            }
            set {
                this.ClassNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ConcurrentLogOns {
            get {
                return this.ConcurrentLogOnsField;
            }
            set {
                this.ConcurrentLogOnsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CopyFromUserIDID {
            get {
                return this.CopyFromUserIDIDField;
            }
            set {
                this.CopyFromUserIDIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                this.CountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                this.CreateDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateJob {
            get {
                return this.CreateJobField;
            }
            set {
                this.CreateJobField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateJobNumber {
            get {
                return this.CreateJobNumberField;
            }
            set {
                this.CreateJobNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateSystemUser {
            get {
                return this.CreateSystemUserField;
            }
            set {
                this.CreateSystemUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.TimeSpan> CreateTime {
            get {
                return this.CreateTimeField;
            }
            set {
                this.CreateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateUser {
            get {
                return this.CreateUserField;
            }
            set {
                this.CreateUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> DatePWWasLastChanged {
            get {
                return this.DatePWWasLastChangedField;
            }
            set {
                this.DatePWWasLastChangedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> DateofBirth {
            get {
                return this.DateofBirthField;
            }
            set {
                this.DateofBirthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> DeleteChangeDate {
            get {
                return this.DeleteChangeDateField;
            }
            set {
                this.DeleteChangeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeleteChangeJob {
            get {
                return this.DeleteChangeJobField;
            }
            set {
                this.DeleteChangeJobField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeleteChangeJobNumber {
            get {
                return this.DeleteChangeJobNumberField;
            }
            set {
                this.DeleteChangeJobNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeleteChangeSystemUser {
            get {
                return this.DeleteChangeSystemUserField;
            }
            set {
                this.DeleteChangeSystemUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.TimeSpan> DeleteChangeTime {
            get {
                return this.DeleteChangeTimeField;
            }
            set {
                this.DeleteChangeTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeleteChangeUser {
            get {
                return this.DeleteChangeUserField;
            }
            set {
                this.DeleteChangeUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeleteFlag {
            get {
                return this.DeleteFlagField;
            }
            set {
                this.DeleteFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fax {
            get {
                return this.FaxField;
            }
            set {
                this.FaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullName {
            get {
                return this.FullNameField;
            }
            set {
                this.FullNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> GroupUserClassID {
            get {
                return this.GroupUserClassIDField;
            }
            set {
                this.GroupUserClassIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> GroupUserUserGroupID {
            get {
                return this.GroupUserUserGroupIDField;
            }
            set {
                this.GroupUserUserGroupIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> GroupUserUserID {
            get {
                return this.GroupUserUserIDField;
            }
            set {
                this.GroupUserUserIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HashType {
            get {
                return this.HashTypeField;
            }
            set {
                this.HashTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> InvalidLoginCount {
            get {
                return this.InvalidLoginCountField;
            }
            set {
                this.InvalidLoginCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JobTitle {
            get {
                return this.JobTitleField;
            }
            set {
                this.JobTitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> LastChangeDate {
            get {
                return this.LastChangeDateField;
            }
            set {
                this.LastChangeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastChangeJob {
            get {
                return this.LastChangeJobField;
            }
            set {
                this.LastChangeJobField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastChangeJobNumber {
            get {
                return this.LastChangeJobNumberField;
            }
            set {
                this.LastChangeJobNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastChangeSystemUser {
            get {
                return this.LastChangeSystemUserField;
            }
            set {
                this.LastChangeSystemUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.TimeSpan> LastChangeTime {
            get {
                return this.LastChangeTimeField;
            }
            set {
                this.LastChangeTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastChangeUser {
            get {
                return this.LastChangeUserField;
            }
            set {
                this.LastChangeUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> LastLoginDate {
            get {
                return this.LastLoginDateField;
            }
            set {
                this.LastLoginDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastLoginSystemName {
            get {
                return this.LastLoginSystemNameField;
            }
            set {
                this.LastLoginSystemNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LastLoginSystemNum {
            get {
                return this.LastLoginSystemNumField;
            }
            set {
                this.LastLoginSystemNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.TimeSpan> LastLoginTime {
            get {
                return this.LastLoginTimeField;
            }
            set {
                this.LastLoginTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName {
            get {
                return this.MiddleNameField;
            }
            set {
                this.MiddleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ParentUserID {
            get {
                return this.ParentUserIDField;
            }
            set {
                this.ParentUserIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordEncrypted {
            get {
                return this.PasswordEncryptedField;
            }
            set {
                this.PasswordEncryptedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                this.PhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferenceKey {
            get {
                return this.ReferenceKeyField;
            }
            set {
                this.ReferenceKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferenceName {
            get {
                return this.ReferenceNameField;
            }
            set {
                this.ReferenceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RunTriggerFlagYN {
            get {
                return this.RunTriggerFlagYNField;
            }
            set {
                this.RunTriggerFlagYNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Scope {
            get {
                return this.ScopeField;
            }
            set {
                this.ScopeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemExtensionData {
            get {
                return this.SystemExtensionDataField;
            }
            set {
                this.SystemExtensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemFlag {
            get {
                return this.SystemFlagField;
            }
            set {
                this.SystemFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.Guid> UserGuid {
            get {
                return this.UserGuidField;
            }
            set {
                this.UserGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserIDAllCap {
            get {
                return this.UserIDAllCapField;
            }
            set {
                this.UserIDAllCapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> UserIDID {
            get {
                return this.UserIDIDField;
            }
            set {
                this.UserIDIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserSecurityAnswer {
            get {
                return this.UserSecurityAnswerField;
            }
            set {
                this.UserSecurityAnswerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserSecurityQuestion {
            get {
                return this.UserSecurityQuestionField;
            }
            set {
                this.UserSecurityQuestionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserType {
            get {
                return this.UserTypeField;
            }
            set {
                this.UserTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZipCode {
            get {
                return this.ZipCodeField;
            }
            set {
                this.ZipCodeField = value;
            }
        }
    }
}

#pragma warning restore 1591
