using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.GroupOptionDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IGroupOptionDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_GroupOptionEntity>
    {
    }
}
