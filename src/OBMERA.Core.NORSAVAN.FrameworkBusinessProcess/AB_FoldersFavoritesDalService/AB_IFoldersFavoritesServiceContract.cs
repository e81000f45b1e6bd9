namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FoldersFavoritesDalService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AB_FoldersFavoritesDalService.AB_IFoldersFavoritesServiceContract")]
    public interface AB_IFoldersFavoritesServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_FetchService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_FetchServiceResponse")]
        am_FetchServiceResponse am_FetchService(am_FetchServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_FetchService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_FetchServiceResponse")]
        System.IAsyncResult Beginam_FetchService(am_FetchServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_FetchServiceResponse Endam_FetchService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_InsertService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_InsertServiceResponse")]
        am_InsertServiceResponse am_InsertService(am_InsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_InsertService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_InsertServiceResponse")]
        System.IAsyncResult Beginam_InsertService(am_InsertServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_InsertServiceResponse Endam_InsertService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchInsertService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchInsertServiceResponse")]
        am_BatchInsertServiceResponse am_BatchInsertService(am_BatchInsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchInsertService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchInsertServiceResponse")]
        System.IAsyncResult Beginam_BatchInsertService(am_BatchInsertServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_BatchInsertServiceResponse Endam_BatchInsertService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_PermDeleteEntityService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_PermDeleteEntityServiceResponse")]
        am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_PermDeleteEntityService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_PermDeleteEntityServiceResponse")]
        System.IAsyncResult Beginam_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_PermDeleteEntityServiceResponse Endam_PermDeleteEntityService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchPermDeleteEntityService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchPermDeleteEntityServiceResponse")]
        am_BatchPermDeleteEntityServiceResponse am_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchPermDeleteEntityService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchPermDeleteEntityServiceResponse")]
        System.IAsyncResult Beginam_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_BatchPermDeleteEntityServiceResponse Endam_BatchPermDeleteEntityService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_SelectService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_SelectServiceResponse")]
        am_SelectServiceResponse am_SelectService(am_SelectServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_SelectService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_SelectServiceResponse")]
        System.IAsyncResult Beginam_SelectService(am_SelectServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_SelectServiceResponse Endam_SelectService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_SoftDeleteEntityService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_SoftDeleteEntityServiceResponse")]
        am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_SoftDeleteEntityService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_SoftDeleteEntityServiceResponse")]
        System.IAsyncResult Beginam_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_SoftDeleteEntityServiceResponse Endam_SoftDeleteEntityService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchSoftDeleteEntityService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchSoftDeleteEntityServiceResponse")]
        am_BatchSoftDeleteEntityServiceResponse am_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchSoftDeleteEntityService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchSoftDeleteEntityServiceResponse")]
        System.IAsyncResult Beginam_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_BatchSoftDeleteEntityServiceResponse Endam_BatchSoftDeleteEntityService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_UpdateService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_UpdateServiceResponse")]
        am_UpdateServiceResponse am_UpdateService(am_UpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_UpdateService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_UpdateServiceResponse")]
        System.IAsyncResult Beginam_UpdateService(am_UpdateServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_UpdateServiceResponse Endam_UpdateService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchUpdateService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchUpdateServiceResponse")]
        am_BatchUpdateServiceResponse am_BatchUpdateService(am_BatchUpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchUpdateService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_BatchUpdateServiceResponse")]
        System.IAsyncResult Beginam_BatchUpdateService(am_BatchUpdateServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_BatchUpdateServiceResponse Endam_BatchUpdateService(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_ProcessRequestService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_ProcessRequestServiceResponse")]
        am_ProcessRequestServiceResponse am_ProcessRequestService(am_ProcessRequestServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_ProcessRequestService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_ProcessRequestServiceResponse")]
        System.IAsyncResult Beginam_ProcessRequestService(am_ProcessRequestServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_ProcessRequestServiceResponse Endam_ProcessRequestService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_GetTitleService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_GetTitleServiceResponse")]
        am_GetTitleServiceResponse am_GetTitleService(am_GetTitleServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_GetTitleService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_GetTitleServiceResponse")]
        System.IAsyncResult Beginam_GetTitleService(am_GetTitleServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_GetTitleServiceResponse Endam_GetTitleService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_GetMessageTextForRecordServiceResponse")]
        am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_GetMessageTextForRecordServiceResponse")]
        System.IAsyncResult Beginam_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_GetMessageTextForRecordServiceResponse Endam_GetMessageTextForRecordService(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_PopulateEntityFromXMLService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_PopulateEntityFromXMLServiceResponse")]
        am_PopulateEntityFromXMLServiceResponse am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_PopulateEntityFromXMLService", ReplyAction="http://www.vendor-services.example/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_FoldersF" +
            "avoritesEntity/am_PopulateEntityFromXMLServiceResponse")]
        System.IAsyncResult Beginam_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request, System.AsyncCallback callback, object asyncState);
        
        am_PopulateEntityFromXMLServiceResponse Endam_PopulateEntityFromXMLService(System.IAsyncResult result);
    }
}
