using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_EEOLogDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IJA_EEOLogDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<JA_EEOLogEntity>
    {
    }
}
