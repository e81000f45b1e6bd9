using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserSecurityQuestionDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IUserSecurityQuestionDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_UserSecurityQuestionEntity>
    {
    }
}
