using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IWF_WorkflowInstanceDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<WF_WorkflowInstanceEntity>
    {
    }
}
