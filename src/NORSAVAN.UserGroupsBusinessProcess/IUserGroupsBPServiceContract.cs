using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.UserGroupsDataEntity;

namespace NORSAVAN.UserGroupsBusinessProcess
{
    [ServiceContract]
    public interface IUserGroupsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<UserGroupsEntity>
    {
    }
}
