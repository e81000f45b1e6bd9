using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserRecordLockBusinessProcess
{
    [ServiceContract]
    public interface IUserRecordLockBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_UserRecordLockEntity>
    {
    }
}
