#pragma warning disable 1591

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_AttachmentDALService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AB_AttachmentDALService.AB_IAttachmentServiceContract")]
    public interface AB_IAttachmentServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_FetchService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_FetchServiceResponse")]
        am_FetchServiceResponse am_FetchService(am_FetchServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_InsertService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_InsertServiceResponse")]
        am_InsertServiceResponse am_InsertService(am_InsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_BatchInsertService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_BatchInsertServiceResponse")]
        am_BatchInsertServiceResponse am_BatchInsertService(am_BatchInsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_PermDeleteEntityService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_PermDeleteEntityServiceResponse")]
        am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_BatchPermDeleteEntityService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_BatchPermDeleteEntityServiceResponse")]
        am_BatchPermDeleteEntityServiceResponse am_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_SelectService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_SelectServiceResponse")]
        am_SelectServiceResponse am_SelectService(am_SelectServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_SoftDeleteEntityService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_SoftDeleteEntityServiceResponse")]
        am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_BatchSoftDeleteEntityService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_BatchSoftDeleteEntityServiceResponse")]
        am_BatchSoftDeleteEntityServiceResponse am_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_UpdateService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_UpdateServiceResponse")]
        am_UpdateServiceResponse am_UpdateService(am_UpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_BatchUpdateService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_BatchUpdateServiceResponse")]
        am_BatchUpdateServiceResponse am_BatchUpdateService(am_BatchUpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_ProcessRequestService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_ProcessRequestServiceResponse")]
        am_ProcessRequestServiceResponse am_ProcessRequestService(am_ProcessRequestServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_GetTitleService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_GetTitleServiceResponse")]
        am_GetTitleServiceResponse am_GetTitleService(am_GetTitleServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_GetMessageTextForRecordServiceResponse")]
        am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_PopulateEntityFromXMLService", ReplyAction="http://www.PelriTro.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "AttachmentEntity/am_PopulateEntityFromXMLServiceResponse")]
        am_PopulateEntityFromXMLServiceResponse am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request);
    }
}
#pragma warning restore 1591
