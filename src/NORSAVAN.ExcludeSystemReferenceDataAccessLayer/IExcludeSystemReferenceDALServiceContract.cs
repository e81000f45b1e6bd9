using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.ExcludeSystemReferenceDataEntity;

namespace NORSAVAN.ExcludeSystemReferenceDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IExcludeSystemReferenceDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<ExcludeSystemReferenceEntity>
    {
    }
}
