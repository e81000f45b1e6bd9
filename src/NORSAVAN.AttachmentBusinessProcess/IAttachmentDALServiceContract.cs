namespace NORSAVAN.AttachmentBusinessProcess.ServiceProxy
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="NORSAVAN.AttachmentBusinessProcess.ServiceProxy.IAttachmentDALServiceContract")]
    public interface IAttachmentDALServiceContract
    {
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_FetchService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_FetchServiceResponse")]
        am_FetchServiceResponse am_FetchService(am_FetchServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_InsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_InsertServiceResponse")]
        am_InsertServiceResponse am_InsertService(am_InsertServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_PermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_PermDeleteEntityServiceResponse")]
        am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_SelectService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_SelectServiceResponse")]
        am_SelectServiceResponse am_SelectService(am_SelectServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_SoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_SoftDeleteEntityServiceResponse")]
        am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_UpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_UpdateServiceResponse")]
        am_UpdateServiceResponse am_UpdateService(am_UpdateServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_ProcessRequestService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_ProcessRequestServiceResponse")]
        am_ProcessRequestServiceResponse am_ProcessRequestService(am_ProcessRequestServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_GetTitleService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_GetTitleServiceResponse")]
        am_GetTitleServiceResponse am_GetTitleService(am_GetTitleServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_GetMessageTextForRecordService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_GetMessageTextForRecordServiceResponse")]
        am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request);
        
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_PopulateEntityFromXMLService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_AttachmentEntity" +
            "/am_PopulateEntityFromXMLServiceResponse")]
        am_PopulateEntityFromXMLServiceResponse am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request);
    }
}
