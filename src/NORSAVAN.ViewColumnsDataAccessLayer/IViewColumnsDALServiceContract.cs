using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewColumnsDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IViewColumnsDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_ViewColumnEntity>
    {
    }
}
