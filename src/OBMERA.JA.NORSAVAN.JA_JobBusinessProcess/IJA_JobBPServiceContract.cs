using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobBusinessProcess
{
    [ServiceContract]
    public interface IJA_JobBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_JobEntity>
    {
    }
}
