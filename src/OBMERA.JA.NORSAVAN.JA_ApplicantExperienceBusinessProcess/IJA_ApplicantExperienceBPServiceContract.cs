using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceBusinessProcess
{
    [ServiceContract]
    public interface IJA_ApplicantExperienceBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_ApplicantExperienceEntity>
    {
    }
}
