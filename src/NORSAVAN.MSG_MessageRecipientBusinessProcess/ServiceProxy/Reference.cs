namespace NORSAVAN.MSG_MessageRecipientBusinessProcess.ServiceProxy {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IMessageRecipientDALServiceContract")]
    public interface IMessageRecipientDALServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_FetchService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_FetchServiceResponse")]
        am_FetchServiceResponse am_FetchService(am_FetchServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_InsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_InsertServiceResponse")]
        am_InsertServiceResponse am_InsertService(am_InsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_BatchInsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_BatchInsertServiceResponse")]
        am_BatchInsertServiceResponse am_BatchInsertService(am_BatchInsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_PermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_PermDeleteEntityServiceResponse")]
        am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_BatchPermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_BatchPermDeleteEntityServiceResponse")]
        am_BatchPermDeleteEntityServiceResponse am_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_SelectService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_SelectServiceResponse")]
        am_SelectServiceResponse am_SelectService(am_SelectServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_SoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_SoftDeleteEntityServiceResponse")]
        am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_BatchSoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_BatchSoftDeleteEntityServiceResponse")]
        am_BatchSoftDeleteEntityServiceResponse am_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_UpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_UpdateServiceResponse")]
        am_UpdateServiceResponse am_UpdateService(am_UpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_BatchUpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_BatchUpdateServiceResponse")]
        am_BatchUpdateServiceResponse am_BatchUpdateService(am_BatchUpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_ProcessRequestService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_ProcessRequestServiceResponse")]
        am_ProcessRequestServiceResponse am_ProcessRequestService(am_ProcessRequestServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_GetTitleService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_GetTitleServiceResponse")]
        am_GetTitleServiceResponse am_GetTitleService(am_GetTitleServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_GetMessageTextForRecordServiceResponse")]
        am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_PopulateEntityFromXMLService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_MSG" +
            "_MessageRecipientEntity/am_PopulateEntityFromXMLServiceResponse")]
        am_PopulateEntityFromXMLServiceResponse am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MessageRecipientDALServiceContractClient : System.ServiceModel.ClientBase<IMessageRecipientDALServiceContract>, IMessageRecipientDALServiceContract {
        
        public MessageRecipientDALServiceContractClient() {
        }
        
        public MessageRecipientDALServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MessageRecipientDALServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MessageRecipientDALServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MessageRecipientDALServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_FetchServiceResponse IMessageRecipientDALServiceContract.am_FetchService(am_FetchServiceRequest request) {
            return base.Channel.am_FetchService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> am_FetchService(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_FetchServiceRequest inValue = new am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            am_FetchServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_FetchService(inValue);
            return retVal.am_FetchServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_InsertServiceResponse IMessageRecipientDALServiceContract.am_InsertService(am_InsertServiceRequest request) {
            return base.Channel.am_InsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> am_InsertService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_InsertServiceRequest inValue = new am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            am_InsertServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_InsertService(inValue);
            return retVal.am_InsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchInsertServiceResponse IMessageRecipientDALServiceContract.am_BatchInsertService(am_BatchInsertServiceRequest request) {
            return base.Channel.am_BatchInsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> am_BatchInsertService(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_BatchInsertServiceRequest inValue = new am_BatchInsertServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchInsertServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_BatchInsertService(inValue);
            return retVal.am_BatchInsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PermDeleteEntityServiceResponse IMessageRecipientDALServiceContract.am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request) {
            return base.Channel.am_PermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_PermDeleteEntityServiceRequest inValue = new am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_PermDeleteEntityServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_PermDeleteEntityService(inValue);
            return retVal.am_PermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchPermDeleteEntityServiceResponse IMessageRecipientDALServiceContract.am_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request) {
            return base.Channel.am_BatchPermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_BatchPermDeleteEntityServiceRequest inValue = new am_BatchPermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchPermDeleteEntityServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_BatchPermDeleteEntityService(inValue);
            return retVal.am_BatchPermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SelectServiceResponse IMessageRecipientDALServiceContract.am_SelectService(am_SelectServiceRequest request) {
            return base.Channel.am_SelectService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> am_SelectService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_SelectServiceRequest inValue = new am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SelectServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_SelectService(inValue);
            return retVal.am_SelectServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SoftDeleteEntityServiceResponse IMessageRecipientDALServiceContract.am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request) {
            return base.Channel.am_SoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_SoftDeleteEntityServiceRequest inValue = new am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SoftDeleteEntityServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_SoftDeleteEntityService(inValue);
            return retVal.am_SoftDeleteEntityServiceResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchSoftDeleteEntityServiceResponse IMessageRecipientDALServiceContract.am_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request) {
            return base.Channel.am_BatchSoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_BatchSoftDeleteEntityServiceRequest inValue = new am_BatchSoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchSoftDeleteEntityServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_BatchSoftDeleteEntityService(inValue);
            return retVal.am_BatchSoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_UpdateServiceResponse IMessageRecipientDALServiceContract.am_UpdateService(am_UpdateServiceRequest request) {
            return base.Channel.am_UpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> am_UpdateService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_UpdateServiceRequest inValue = new am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            am_UpdateServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_UpdateService(inValue);
            return retVal.am_UpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchUpdateServiceResponse IMessageRecipientDALServiceContract.am_BatchUpdateService(am_BatchUpdateServiceRequest request) {
            return base.Channel.am_BatchUpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> am_BatchUpdateService(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_BatchUpdateServiceRequest inValue = new am_BatchUpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchUpdateServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_BatchUpdateService(inValue);
            return retVal.am_BatchUpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_ProcessRequestServiceResponse IMessageRecipientDALServiceContract.am_ProcessRequestService(am_ProcessRequestServiceRequest request) {
            return base.Channel.am_ProcessRequestService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> am_ProcessRequestService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity> InputArgs) {
            am_ProcessRequestServiceRequest inValue = new am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            am_ProcessRequestServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_ProcessRequestService(inValue);
            return retVal.am_ProcessRequestServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetTitleServiceResponse IMessageRecipientDALServiceContract.am_GetTitleService(am_GetTitleServiceRequest request) {
            return base.Channel.am_GetTitleService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            am_GetTitleServiceRequest inValue = new am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetTitleServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_GetTitleService(inValue);
            return retVal.am_GetTitleServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetMessageTextForRecordServiceResponse IMessageRecipientDALServiceContract.am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request) {
            return base.Channel.am_GetMessageTextForRecordService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            am_GetMessageTextForRecordServiceRequest inValue = new am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetMessageTextForRecordServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_GetMessageTextForRecordService(inValue);
            return retVal.am_GetMessageTextForRecordServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PopulateEntityFromXMLServiceResponse IMessageRecipientDALServiceContract.am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request) {
            return base.Channel.am_PopulateEntityFromXMLService(request);
        }
        
        public NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity[] am_PopulateEntityFromXMLService(System.Xml.Linq.XElement XML) {
            am_PopulateEntityFromXMLServiceRequest inValue = new am_PopulateEntityFromXMLServiceRequest();
            inValue.XML = XML;
            am_PopulateEntityFromXMLServiceResponse retVal = ((IMessageRecipientDALServiceContract)(this)).am_PopulateEntityFromXMLService(inValue);
            return retVal.am_PopulateEntityFromXMLServiceResult;
        }
    }
}
