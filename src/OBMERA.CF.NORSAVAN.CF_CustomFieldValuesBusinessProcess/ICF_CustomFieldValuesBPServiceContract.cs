using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesBusinessProcess
{
    [ServiceContract]
    public interface ICF_CustomFieldValuesBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<CF_CustomFieldValuesEntity>
    {
    }
}
