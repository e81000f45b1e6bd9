namespace NORSAVAN.UserRecordLockBusinessProcess.ServiceProxy
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="NORSAVAN.UserRecordLockBusinessProcess.ServiceProxy.IUserRecordLockDALServiceContract" +
        "")]
    public interface IUserRecordLockDALServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_FetchService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_A" +
            "B_UserRecordLockEntity/am_FetchServiceResponse")]
        am_FetchServiceResponse am_FetchService(am_FetchServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_InsertService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_A" +
            "B_UserRecordLockEntity/am_InsertServiceResponse")]
        am_InsertServiceResponse am_InsertService(am_InsertServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_PermDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContra" +
            "ctOf_AB_UserRecordLockEntity/am_PermDeleteEntityServiceResponse")]
        am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_SelectService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_A" +
            "B_UserRecordLockEntity/am_SelectServiceResponse")]
        am_SelectServiceResponse am_SelectService(am_SelectServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_SoftDeleteEntityService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContra" +
            "ctOf_AB_UserRecordLockEntity/am_SoftDeleteEntityServiceResponse")]
        am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_UpdateService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_A" +
            "B_UserRecordLockEntity/am_UpdateServiceResponse")]
        am_UpdateServiceResponse am_UpdateService(am_UpdateServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_ProcessRequestService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_A" +
            "B_UserRecordLockEntity/am_ProcessRequestServiceResponse")]
        am_ProcessRequestServiceResponse am_ProcessRequestService(am_ProcessRequestServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_SelectViewColumnsWithTranslatedFieldNamesService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceC" +
            "ontractOf_AB_UserRecordLockEntity/am_SelectViewColumnsWithTranslatedFieldNamesServiceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_InputArgsBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_RecordMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_DalType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_ReturnArgsBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_SearchMethods))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_Query))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_Join[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_Join))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_JoinCondition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_JoinCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.SqlOpperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_QueryOrderBy[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_QueryOrderBy))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.Sequence))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_QueryWhereClause[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_QueryWhereClause))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_GetTitleModes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArg>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ViewColumnEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CachedFrameworkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.DataController.AB_Message[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.DataController.AB_Message))]
        am_SelectViewColumnsWithTranslatedFieldNamesServiceResponse am_SelectViewColumnsWithTranslatedFieldNamesService(am_SelectViewColumnsWithTranslatedFieldNamesServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_GetTitleService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_A" +
            "B_UserRecordLockEntity/am_GetTitleServiceResponse")]
        am_GetTitleServiceResponse am_GetTitleService(am_GetTitleServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_AB_U" +
            "serRecordLockEntity/am_GetMessageTextForRecordService", ReplyAction="http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContra" +
            "ctOf_AB_UserRecordLockEntity/am_GetMessageTextForRecordServiceResponse")]
        am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request);
    }
}
