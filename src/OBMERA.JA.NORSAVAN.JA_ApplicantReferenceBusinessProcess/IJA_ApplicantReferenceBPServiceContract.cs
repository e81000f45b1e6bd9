using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceBusinessProcess
{
    [ServiceContract]
    public interface IJA_ApplicantReferenceBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_ApplicantReferenceEntity>
    {
    }
}
