#pragma warning disable 1591

using System;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemarkEntity", Namespace="http://schemas.datacontract.org/2004/07/NORSAVAN.RemarkDataEntity")]
    [System.SerializableAttribute()]
    public class RemarkEntity : OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessObjectNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> CreateDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> CreateDate2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateJobField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateJobNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateSystemUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> CreateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileObjectKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileObjectNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> LastChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> LastChangeDate2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastChangeJobField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastChangeJobNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastChangeSystemUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> LastChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastChangeUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> RemarkIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkNotesRawField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<int> RemarkTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectUCField;
        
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
        public string BusinessObjectName {
            get {
                return this.BusinessObjectNameField;
            }
            set {
                this.BusinessObjectNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                this.CreateDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CreateDate2 {
            get {
                return this.CreateDate2Field;
            }
            set {
                this.CreateDate2Field = value;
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
        public Nullable<int> CreateTime {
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
        public string FileObjectKey {
            get {
                return this.FileObjectKeyField;
            }
            set {
                this.FileObjectKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileObjectName {
            get {
                return this.FileObjectNameField;
            }
            set {
                this.FileObjectNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LastChangeDate {
            get {
                return this.LastChangeDateField;
            }
            set {
                this.LastChangeDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LastChangeDate2 {
            get {
                return this.LastChangeDate2Field;
            }
            set {
                this.LastChangeDate2Field = value;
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
        public Nullable<int> LastChangeTime {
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
        public string RemarkDescription {
            get {
                return this.RemarkDescriptionField;
            }
            set {
                this.RemarkDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> RemarkID {
            get {
                return this.RemarkIDField;
            }
            set {
                this.RemarkIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemarkNotesRaw {
            get {
                return this.RemarkNotesRawField;
            }
            set {
                this.RemarkNotesRawField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemarkType {
            get {
                return this.RemarkTypeField;
            }
            set {
                this.RemarkTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> RemarkTypeID {
            get {
                return this.RemarkTypeIDField;
            }
            set {
                this.RemarkTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                this.SubjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectUC {
            get {
                return this.SubjectUCField;
            }
            set {
                this.SubjectUCField = value;
            }
        }
    }
}

#pragma warning restore 1591
