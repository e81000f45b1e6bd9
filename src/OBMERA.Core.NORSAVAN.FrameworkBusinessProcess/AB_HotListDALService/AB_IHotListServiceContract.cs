#pragma warning disable 1591

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AB_HotListDALService.AB_IHotListServiceContract")]
    public interface AB_IHotListServiceContract {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_FetchService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_FetchServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_FetchServiceResponse am_FetchService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_FetchServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_FetchService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_FetchServiceResponse")]
        System.IAsyncResult Beginam_FetchService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_FetchServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_FetchServiceResponse Endam_FetchService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_InsertService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_InsertServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_InsertServiceResponse am_InsertService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_InsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_InsertService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_InsertServiceResponse")]
        System.IAsyncResult Beginam_InsertService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_InsertServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_InsertServiceResponse Endam_InsertService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchInsertService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchInsertServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchInsertServiceResponse am_BatchInsertService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchInsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchInsertService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchInsertServiceResponse")]
        System.IAsyncResult Beginam_BatchInsertService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchInsertServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchInsertServiceResponse Endam_BatchInsertService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_PermDeleteEntityService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_PermDeleteEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_PermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_PermDeleteEntityService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_PermDeleteEntityServiceResponse")]
        System.IAsyncResult Beginam_PermDeleteEntityService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_PermDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_PermDeleteEntityServiceResponse Endam_PermDeleteEntityService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchPermDeleteEntityService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchPermDeleteEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchPermDeleteEntityServiceResponse am_BatchPermDeleteEntityService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchPermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchPermDeleteEntityService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchPermDeleteEntityServiceResponse")]
        System.IAsyncResult Beginam_BatchPermDeleteEntityService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchPermDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchPermDeleteEntityServiceResponse Endam_BatchPermDeleteEntityService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_SelectService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_SelectServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_SelectServiceResponse am_SelectService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_SelectServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_SelectService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_SelectServiceResponse")]
        System.IAsyncResult Beginam_SelectService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_SelectServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_SelectServiceResponse Endam_SelectService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_SoftDeleteEntityService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_SoftDeleteEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_SoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_SoftDeleteEntityService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_SoftDeleteEntityServiceResponse")]
        System.IAsyncResult Beginam_SoftDeleteEntityService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_SoftDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_SoftDeleteEntityServiceResponse Endam_SoftDeleteEntityService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchSoftDeleteEntityService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchSoftDeleteEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchSoftDeleteEntityServiceResponse am_BatchSoftDeleteEntityService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchSoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchSoftDeleteEntityService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchSoftDeleteEntityServiceResponse")]
        System.IAsyncResult Beginam_BatchSoftDeleteEntityService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchSoftDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchSoftDeleteEntityServiceResponse Endam_BatchSoftDeleteEntityService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_UpdateService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_UpdateServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_UpdateServiceResponse am_UpdateService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_UpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_UpdateService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_UpdateServiceResponse")]
        System.IAsyncResult Beginam_UpdateService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_UpdateServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_UpdateServiceResponse Endam_UpdateService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchUpdateService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchUpdateServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchUpdateServiceResponse am_BatchUpdateService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchUpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchUpdateService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_BatchUpdateServiceResponse")]
        System.IAsyncResult Beginam_BatchUpdateService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchUpdateServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_BatchUpdateServiceResponse Endam_BatchUpdateService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_ProcessRequestService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_ProcessRequestServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_ProcessRequestServiceResponse am_ProcessRequestService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_ProcessRequestServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_ProcessRequestService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_ProcessRequestServiceResponse")]
        System.IAsyncResult Beginam_ProcessRequestService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_ProcessRequestServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_ProcessRequestServiceResponse Endam_ProcessRequestService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_GetTitleService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_GetTitleServiceResponse am_GetTitleService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_GetTitleServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_GetTitleService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_GetTitleServiceResponse")]
        System.IAsyncResult Beginam_GetTitleService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_GetTitleServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_GetTitleServiceResponse Endam_GetTitleService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_GetMessageTextForRecordServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_GetMessageTextForRecordServiceResponse")]
        System.IAsyncResult Beginam_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_GetMessageTextForRecordServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_GetMessageTextForRecordServiceResponse Endam_GetMessageTextForRecordService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_PopulateEntityFromXMLService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_PopulateEntityFromXMLServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_PopulateEntityFromXMLServiceResponse am_PopulateEntityFromXMLService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_PopulateEntityFromXMLServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_PopulateEntityFromXMLService", ReplyAction="http://www.dal-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_" +
            "HotListEntity/am_PopulateEntityFromXMLServiceResponse")]
        System.IAsyncResult Beginam_PopulateEntityFromXMLService(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_PopulateEntityFromXMLServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService.am_PopulateEntityFromXMLServiceResponse Endam_PopulateEntityFromXMLService(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
