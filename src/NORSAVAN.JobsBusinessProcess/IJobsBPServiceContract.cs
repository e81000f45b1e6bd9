using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobsDataEntity;

namespace NORSAVAN.JobsBusinessProcess
{
    [ServiceContract]
    public interface IJobsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JobsEntity>
    {
    }
}
