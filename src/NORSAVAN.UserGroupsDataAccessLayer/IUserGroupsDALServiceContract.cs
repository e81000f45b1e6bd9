using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.UserGroupsDataEntity;

namespace NORSAVAN.UserGroupsDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IUserGroupsDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<UserGroupsEntity>
    {
    }
}
