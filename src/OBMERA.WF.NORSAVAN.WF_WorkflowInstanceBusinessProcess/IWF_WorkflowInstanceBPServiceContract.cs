using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceBusinessProcess
{
    [ServiceContract]
    public interface IWF_WorkflowInstanceBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<WF_WorkflowInstanceEntity>
    {
    }
}
