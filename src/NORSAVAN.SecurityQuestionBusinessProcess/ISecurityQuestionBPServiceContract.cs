using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SecurityQuestionBusinessProcess
{
    [ServiceContract]
    public interface ISecurityQuestionBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_SecurityQuestionEntity>
    {
    }
}
