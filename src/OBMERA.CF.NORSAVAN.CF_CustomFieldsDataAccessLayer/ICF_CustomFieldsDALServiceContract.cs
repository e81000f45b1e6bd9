using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ICF_CustomFieldsDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<CF_CustomFieldsEntity>
    {
    }
}
