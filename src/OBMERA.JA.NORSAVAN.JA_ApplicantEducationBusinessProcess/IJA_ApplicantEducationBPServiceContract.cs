using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationBusinessProcess
{
    [ServiceContract]
    public interface IJA_ApplicantEducationBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_ApplicantEducationEntity>
    {
    }
}
