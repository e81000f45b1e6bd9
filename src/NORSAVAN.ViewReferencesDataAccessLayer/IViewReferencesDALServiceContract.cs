using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewReferencesDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IViewReferencesDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_ViewReferenceEntity>
    {
    }
}
