using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_ApplicantReferenceDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_ApplicantReferenceEntity>
    {
    }
}
