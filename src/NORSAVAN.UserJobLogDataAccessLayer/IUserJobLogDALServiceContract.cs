using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserJobLogDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IUserJobLogDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_UserJobLogEntity>
    {
    }
}
