using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantBusinessProcess
{
    [ServiceContract]
    public interface IJA_ApplicantBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_ApplicantEntity>
    {
    }
}
