using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.EventLogDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IEventLogDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_EventLogEntity>
    {
    }
}
