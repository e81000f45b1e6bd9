using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_ApplicantEducationDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_ApplicantEducationEntity>
    {
    }
}
