using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NORSAVAN.ClassViewModel.ServiceProxy
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_Message", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public class AB_Message : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompleteUniqueKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AB_MessageType MessageTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReturnCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueKeyField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompleteUniqueKey
        {
            get
            {
                return this.CompleteUniqueKeyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CompleteUniqueKeyField, value) != true))
                {
                    this.CompleteUniqueKeyField = value;
                    this.RaisePropertyChanged("CompleteUniqueKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageID
        {
            get
            {
                return this.MessageIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MessageIDField, value) != true))
                {
                    this.MessageIDField = value;
                    this.RaisePropertyChanged("MessageID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AB_MessageType MessageType
        {
            get
            {
                return this.MessageTypeField;
            }
            set
            {
                if ((this.MessageTypeField.Equals(value) != true))
                {
                    this.MessageTypeField = value;
                    this.RaisePropertyChanged("MessageType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnCode
        {
            get
            {
                return this.ReturnCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReturnCodeField, value) != true))
                {
                    this.ReturnCodeField = value;
                    this.RaisePropertyChanged("ReturnCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text
        {
            get
            {
                return this.TextField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TextField, value) != true))
                {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueKey
        {
            get
            {
                return this.UniqueKeyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UniqueKeyField, value) != true))
                {
                    this.UniqueKeyField = value;
                    this.RaisePropertyChanged("UniqueKey");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_MessageType", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public enum AB_MessageType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validation = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Informational = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
    }
}
