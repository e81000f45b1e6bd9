using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.TypeReferenceDataEntity;

namespace NORSAVAN.TypeReferenceBusinessProcess
{
    [ServiceContract]
    public interface ITypeReferenceBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<TypeReferenceEntity>
    {
    }
}
