using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobApplicationBusinessProcess
{
    [ServiceContract]
    public interface IJA_JobApplicationBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_JobApplicationEntity>
    {
    }
}
