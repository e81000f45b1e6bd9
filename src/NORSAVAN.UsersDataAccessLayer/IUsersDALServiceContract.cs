using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.UsersDataEntity;

namespace NORSAVAN.UsersDataAccessLayer
{
    // The same contract is declared at the top of UsersDALForDALTAVO.cs, which stays out of the build while
    // AB_BusinessObjectDALBaseForDALTAVO is not built; when that file joins, this one leaves the build.
    [ServiceContract]
    public interface IUsersDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<UsersEntity>
    {
    }
}
