using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_JobDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_JobDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_JobEntity>
    {
    }
}
