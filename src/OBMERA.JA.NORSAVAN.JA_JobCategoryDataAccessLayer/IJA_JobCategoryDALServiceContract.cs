using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_JobCategoryDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_JobCategoryEntity>
    {
    }
}
