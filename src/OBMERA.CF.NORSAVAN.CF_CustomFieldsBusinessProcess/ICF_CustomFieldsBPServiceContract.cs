using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsBusinessProcess
{
    [ServiceContract]
    public interface ICF_CustomFieldsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<CF_CustomFieldsEntity>
    {
    }
}
