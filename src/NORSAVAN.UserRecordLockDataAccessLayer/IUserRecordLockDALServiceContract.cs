using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserRecordLockDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IUserRecordLockDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_UserRecordLockEntity>
    {
    }
}
