using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.AssignmentRefDataEntity;

namespace NORSAVAN.AssignmentRefDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IAssignmentRefDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AssignmentRefEntity>
    {
    }
}
