#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
// using OBMERA.Services.Interfaces; -- no file declares this namespace and nothing here uses it
using NORSAVAN.PropCodeValueDataEntity;

namespace NORSAVAN.PropCodeValueViewModel.ServiceProxy
{
    #region PropCodeValueBPServiceClient
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class PropCodeValueBPServiceContractClient : System.ServiceModel.ClientBase<IPropCodeValueBPServiceContract>, IPropCodeValueBPServiceContract
    {
    
        public PropCodeValueBPServiceContractClient()
        {
        }
        
    
        public PropCodeValueBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public PropCodeValueBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PropCodeValueBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PropCodeValueBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }


        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<PropCodeValueEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<PropCodeValueEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<PropCodeValueEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }


        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }


        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<PropCodeValueEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<PropCodeValueEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<PropCodeValueEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }


        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<PropCodeValueEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<PropCodeValueEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleService(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }




    }
    #endregion PropCodeValueBPServiceClient


	#region DataContracts
	#region AB_Message
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AB_Message", Namespace = "http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public class AB_Message : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string CompleteUniqueKeyField;

        [OptionalField]
        private string MessageIDField;

        [OptionalField]
        private AB_MessageType MessageTypeField;

        [OptionalField]
        private string ReturnCodeField;

        [OptionalField]
        private string TextField;

        [OptionalField]
        private string UniqueKeyField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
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

        [DataMember]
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

        [DataMember]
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

        [DataMember]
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

        [DataMember]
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

        [DataMember]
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

        [DataMember]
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

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
	#endregion AB_Message
	#endregion DataContracts


}

#pragma warning restore
