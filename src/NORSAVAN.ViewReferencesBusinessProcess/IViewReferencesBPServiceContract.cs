using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewReferencesBusinessProcess
{
    [ServiceContract]
    public interface IViewReferencesBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_ViewReferenceEntity>
    {
    }
}
