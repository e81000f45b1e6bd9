using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ICF_CustomFieldValuesDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<CF_CustomFieldValuesEntity>
    {
    }
}
