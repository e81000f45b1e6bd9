using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_ApplicantExperienceDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_ApplicantExperienceEntity>
    {
    }
}
