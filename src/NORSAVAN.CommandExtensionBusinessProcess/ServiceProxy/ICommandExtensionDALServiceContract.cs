namespace NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy {
    using System.ServiceModel;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract")]
    public interface ICommandExtensionDALServiceContract {
        
        // CODEGEN: Generating message contract since the wrapper name (am_FetchServiceRequest) of message am_FetchServiceRequest does not match the default value (am_FetchService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_FetchService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_FetchServiceResponse")]
        am_FetchServiceResponse am_FetchService(am_FetchServiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (am_InsertServiceRequest) of message am_InsertServiceRequest does not match the default value (am_InsertService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_InsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_InsertServiceResponse")]
        am_InsertServiceResponse am_InsertService(am_InsertServiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (am_PermDeleteEntityServiceRequest) of message am_PermDeleteEntityServiceRequest does not match the default value (am_PermDeleteEntityService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_PermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_PermDeleteEntityServiceResponse")]
        am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (am_SelectServiceRequest) of message am_SelectServiceRequest does not match the default value (am_SelectService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_SelectService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_SelectServiceResponse")]
        am_SelectServiceResponse am_SelectService(am_SelectServiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (am_SoftDeleteEntityServiceRequest) of message am_SoftDeleteEntityServiceRequest does not match the default value (am_SoftDeleteEntityService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_SoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_SoftDeleteEntityServiceResponse")]
        am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (am_UpdateServiceRequest) of message am_UpdateServiceRequest does not match the default value (am_UpdateService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_UpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_UpdateServiceResponse")]
        am_UpdateServiceResponse am_UpdateService(am_UpdateServiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (am_ProcessRequestServiceRequest) of message am_ProcessRequestServiceRequest does not match the default value (am_ProcessRequestService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_ProcessRequestService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_ProcessRequestServiceResponse")]
        am_ProcessRequestServiceResponse am_ProcessRequestService(am_ProcessRequestServiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (am_GetTitleServiceRequest) of message am_GetTitleServiceRequest does not match the default value (am_GetTitleService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_GetTitleService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_GetTitleServiceResponse")]
        am_GetTitleServiceResponse am_GetTitleService(am_GetTitleServiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (am_GetMessageTextForRecordServiceRequest) of message am_GetMessageTextForRecordServiceRequest does not match the default value (am_GetMessageTextForRecordService)
        [OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_Comman" +
            "dExtensionEntity/am_GetMessageTextForRecordServiceResponse")]
        am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request);
    }
}
