using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ClassDataEntity;
using System.ServiceModel;

namespace NORSAVAN.ClassViewModel.ServiceProxy
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ClassBPServiceContractClient : System.ServiceModel.ClientBase<IClassBPServiceContract>, IClassBPServiceContract
    {
        public ClassBPServiceContractClient()
        {
        }

        public ClassBPServiceContractClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public ClassBPServiceContractClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ClassBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ClassBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<ClassEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<ClassEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<ClassEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<ClassEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<ClassEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<ClassEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<ClassEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<ClassEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleService(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
    }

}
