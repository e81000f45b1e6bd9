using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_EEOLogBusinessProcess
{
    [ServiceContract]
    public interface IJA_EEOLogBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<JA_EEOLogEntity>
    {
    }
}
