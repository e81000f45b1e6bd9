namespace NORSAVAN.PropCodeValueViewModel.ServiceProxy
{
    /// <summary>
    /// This interface acts as a partial BP contract for the PropCodeValue entity
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IPropCodeValueBPServiceContract")]
    public interface IPropCodeValueBPServiceContract
    {
        /// <summary>
        /// Insert a PropCodeValueEntity to the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Batch insert PropCodeValueEntity records to the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Fetch a PropCodeValueEntity from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Delete a PropCodeValueEntity from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/DeleteResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Batch delete PropCodeValueEntity records from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Softly delete a PropCodeValueEntity from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/SoftDeleteResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Batch soft delete PropCodeValueEntity records from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Restore a soft deleted PropCodeValueEntity from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/RestoreSoftDeleteResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Restore a soft deleted collection of PropCodeValueEntity record from
        /// the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Select one or more PropCodeValueEntity records from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Update a PropCodeValueEntity record from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Batch update one or more PropCodeValueEntity records from the database.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Process a custom request
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> InputArgs);

        /// <summary>
        /// Get Title of for the given Collection of Context Keys and Data entitytype
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        /// <summary>
        /// Get MessageText of for the given Collection of Context Keys and Data
        /// entitytype
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropCodeVa" +
            "lueEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
