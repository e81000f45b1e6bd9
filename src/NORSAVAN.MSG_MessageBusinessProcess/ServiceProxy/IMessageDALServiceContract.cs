namespace NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IMessageDALServiceContract")]
    public interface IMessageDALServiceContract
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_FetchService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_FetchServiceResponse")]
        am_FetchServiceResponse am_FetchService(am_FetchServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_FetchService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_FetchServiceResponse")]
        System.Threading.Tasks.Task<am_FetchServiceResponse> am_FetchServiceAsync(am_FetchServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_InsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_InsertServiceResponse")]
        am_InsertServiceResponse am_InsertService(am_InsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_InsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_InsertServiceResponse")]
        System.Threading.Tasks.Task<am_InsertServiceResponse> am_InsertServiceAsync(am_InsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchInsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchInsertServiceResponse")]
        am_BatchInsertServiceResponse am_BatchInsertService(am_BatchInsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchInsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchInsertServiceResponse")]
        System.Threading.Tasks.Task<am_BatchInsertServiceResponse> am_BatchInsertServiceAsync(am_BatchInsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_PermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_PermDeleteEntityServiceResponse")]
        am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_PermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_PermDeleteEntityServiceResponse")]
        System.Threading.Tasks.Task<am_PermDeleteEntityServiceResponse> am_PermDeleteEntityServiceAsync(am_PermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchPermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchPermDeleteEntityServiceResponse")]
        am_BatchPermDeleteEntityServiceResponse am_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchPermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchPermDeleteEntityServiceResponse")]
        System.Threading.Tasks.Task<am_BatchPermDeleteEntityServiceResponse> am_BatchPermDeleteEntityServiceAsync(am_BatchPermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_SelectService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_SelectServiceResponse")]
        am_SelectServiceResponse am_SelectService(am_SelectServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_SelectService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_SelectServiceResponse")]
        System.Threading.Tasks.Task<am_SelectServiceResponse> am_SelectServiceAsync(am_SelectServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_SoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_SoftDeleteEntityServiceResponse")]
        am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_SoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_SoftDeleteEntityServiceResponse")]
        System.Threading.Tasks.Task<am_SoftDeleteEntityServiceResponse> am_SoftDeleteEntityServiceAsync(am_SoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchSoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchSoftDeleteEntityServiceResponse")]
        am_BatchSoftDeleteEntityServiceResponse am_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchSoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchSoftDeleteEntityServiceResponse")]
        System.Threading.Tasks.Task<am_BatchSoftDeleteEntityServiceResponse> am_BatchSoftDeleteEntityServiceAsync(am_BatchSoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_UpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_UpdateServiceResponse")]
        am_UpdateServiceResponse am_UpdateService(am_UpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_UpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_UpdateServiceResponse")]
        System.Threading.Tasks.Task<am_UpdateServiceResponse> am_UpdateServiceAsync(am_UpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchUpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchUpdateServiceResponse")]
        am_BatchUpdateServiceResponse am_BatchUpdateService(am_BatchUpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchUpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_BatchUpdateServiceResponse")]
        System.Threading.Tasks.Task<am_BatchUpdateServiceResponse> am_BatchUpdateServiceAsync(am_BatchUpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_ProcessRequestService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_ProcessRequestServiceResponse")]
        am_ProcessRequestServiceResponse am_ProcessRequestService(am_ProcessRequestServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_ProcessRequestService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_ProcessRequestServiceResponse")]
        System.Threading.Tasks.Task<am_ProcessRequestServiceResponse> am_ProcessRequestServiceAsync(am_ProcessRequestServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_GetTitleService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_GetTitleServiceResponse")]
        am_GetTitleServiceResponse am_GetTitleService(am_GetTitleServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_GetTitleService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<am_GetTitleServiceResponse> am_GetTitleServiceAsync(am_GetTitleServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_GetMessageTextForRecordServiceResponse")]
        am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<am_GetMessageTextForRecordServiceResponse> am_GetMessageTextForRecordServiceAsync(am_GetMessageTextForRecordServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_PopulateEntityFromXMLService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_PopulateEntityFromXMLServiceResponse")]
        am_PopulateEntityFromXMLServiceResponse am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_PopulateEntityFromXMLService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractO" +
            "f_MSG_MessageEntity/am_PopulateEntityFromXMLServiceResponse")]
        System.Threading.Tasks.Task<am_PopulateEntityFromXMLServiceResponse> am_PopulateEntityFromXMLServiceAsync(am_PopulateEntityFromXMLServiceRequest request);
    }
}
