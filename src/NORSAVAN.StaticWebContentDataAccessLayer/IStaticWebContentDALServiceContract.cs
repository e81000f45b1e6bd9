using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.StaticWebContentDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IStaticWebContentDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_StaticWebContentEntity>
    {
    }
}
