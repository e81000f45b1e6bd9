using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationBusinessProcess
{
    [ServiceContract]
    public interface IJA_JobPostLocationBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_JobPostLocationEntity>
    {
    }
}
