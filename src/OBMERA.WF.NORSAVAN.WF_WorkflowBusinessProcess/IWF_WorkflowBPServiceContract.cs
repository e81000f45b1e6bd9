using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowBusinessProcess
{
    [ServiceContract]
    public interface IWF_WorkflowBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<WF_WorkflowEntity>
    {
    }
}
