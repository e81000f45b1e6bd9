using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobApplicationDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_JobApplicationDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_JobApplicationEntity>
    {
    }
}
