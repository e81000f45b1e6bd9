using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.JobsDataEntity;

namespace NORSAVAN.JobsDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJobsDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JobsEntity>
    {
    }
}
