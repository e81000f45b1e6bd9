using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserJobLogBusinessProcess
{
    [ServiceContract]
    public interface IUserJobLogBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_UserJobLogEntity>
    {
    }
}
