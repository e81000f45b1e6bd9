using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryBusinessProcess
{
    [ServiceContract]
    public interface IJA_JobCategoryBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_JobCategoryEntity>
    {
    }
}
