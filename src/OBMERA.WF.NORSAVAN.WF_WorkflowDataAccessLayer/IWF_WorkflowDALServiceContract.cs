using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IWF_WorkflowDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<WF_WorkflowEntity>
    {
    }
}
