using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.CommandBarElementsDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ICommandBarElementsDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_CommandBarElementEntity>
    {
    }
}
