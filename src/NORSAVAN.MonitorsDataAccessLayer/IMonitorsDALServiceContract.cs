using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MonitorsDataEntity;

namespace NORSAVAN.MonitorsDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IMonitorsDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<MonitorsEntity>
    {
    }
}
