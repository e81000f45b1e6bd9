using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobPostBusinessProcess
{
    [ServiceContract]
    public interface IJA_JobPostBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_JobPostEntity>
    {
    }
}
