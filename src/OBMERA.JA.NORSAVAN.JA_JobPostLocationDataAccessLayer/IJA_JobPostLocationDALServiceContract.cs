using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_JobPostLocationDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_JobPostLocationEntity>
    {
    }
}
