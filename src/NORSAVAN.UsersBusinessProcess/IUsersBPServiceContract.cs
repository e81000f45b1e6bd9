using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.UsersDataEntity;

namespace NORSAVAN.UsersBusinessProcess
{
    [ServiceContract]
    public interface IUsersBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<UsersEntity>
    {
    }
}
