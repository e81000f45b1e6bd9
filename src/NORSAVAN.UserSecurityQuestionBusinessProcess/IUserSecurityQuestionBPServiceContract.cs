using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserSecurityQuestionBusinessProcess
{
    [ServiceContract]
    public interface IUserSecurityQuestionBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_UserSecurityQuestionEntity>
    {
    }
}
