using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_ApplicantDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_ApplicantEntity>
    {
    }
}
