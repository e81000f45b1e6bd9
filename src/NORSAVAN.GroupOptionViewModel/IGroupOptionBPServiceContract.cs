namespace NORSAVAN.GroupOptionViewModel.ServiceProxy
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Defines the <see cref="IGroupOptionBPServiceContract" />
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ServiceProxy.IGroupOptionBPServiceContract")]
    public interface IGroupOptionBPServiceContract
    {
        
        /// <summary>
        /// The Insert
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/In" +
            "sertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The InsertAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/In" +
            "sertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchInsert
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchInsertAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The Fetch
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Fe" +
            "tch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Fe" +
            "tchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The FetchAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Fe" +
            "tch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Fe" +
            "tchResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The Delete
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/De" +
            "lete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/De" +
            "leteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The DeleteAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/De" +
            "lete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/De" +
            "leteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchDelete
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchDeleteAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The SoftDelete
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/So" +
            "ftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/So" +
            "ftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The SoftDeleteAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/So" +
            "ftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/So" +
            "ftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchSoftDelete
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchSoftDeleteAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The RestoreSoftDelete
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Re" +
            "storeSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Re" +
            "storeSoftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The RestoreSoftDeleteAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Re" +
            "storeSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Re" +
            "storeSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchRestoreSoftDelete
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchRestoreSoftDeleteAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The Select
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Se" +
            "lect", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Se" +
            "lectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The SelectAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Se" +
            "lect", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Se" +
            "lectResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The Update
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Up" +
            "date", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Up" +
            "dateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The UpdateAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Up" +
            "date", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Up" +
            "dateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchUpdate
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The BatchUpdateAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Ba" +
            "tchUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The ProcessRequest
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Pr" +
            "ocessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Pr" +
            "ocessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The ProcessRequestAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs{OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity}}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Pr" +
            "ocessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/Pr" +
            "ocessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GroupOptionEntity> InputArgs);
        
        /// <summary>
        /// The am_GetTitleService
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/am" +
            "_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/am" +
            "_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        /// <summary>
        /// The am_GetTitleServiceAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/am" +
            "_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/am" +
            "_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        /// <summary>
        /// The am_GetMessageTextForRecordService
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs"/></param>
        /// <returns>The <see cref="OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/am" +
            "_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/am" +
            "_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        /// <summary>
        /// The am_GetMessageTextForRecordServiceAsync
        /// </summary>
        /// <param name="InputArgs">The InputArgs<see cref="OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs"/></param>
        /// <returns>The <see cref="Task{OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs}"/></returns>
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/am" +
            "_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_GroupOptionEntity/am" +
            "_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
