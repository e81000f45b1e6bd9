using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.TypeReferenceDataEntity;

namespace NORSAVAN.TypeReferenceDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ITypeReferenceDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<TypeReferenceEntity>
    {
    }
}
