using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ExcludeSystemReferenceDataEntity;

namespace NORSAVAN.ExcludeSystemReferenceBusinessProcess
{
    [ServiceContract]
    public interface IExcludeSystemReferenceBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<ExcludeSystemReferenceEntity>
    {
    }
}
