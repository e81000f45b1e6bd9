using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SecurityQuestionDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ISecurityQuestionDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_SecurityQuestionEntity>
    {
    }
}
