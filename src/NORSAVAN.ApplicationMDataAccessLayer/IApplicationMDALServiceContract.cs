using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ApplicationMDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IApplicationMDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_ApplicationEntity>
    {
    }
}
