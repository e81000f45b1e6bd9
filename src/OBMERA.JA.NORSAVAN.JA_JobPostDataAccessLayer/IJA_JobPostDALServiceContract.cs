using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobPostDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_JobPostDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_JobPostEntity>
    {
    }
}
