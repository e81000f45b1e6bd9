using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.GroupUsersDataEntity;

namespace NORSAVAN.GroupUsersDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IGroupUsersDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<GroupUsersEntity>
    {
    }
}
