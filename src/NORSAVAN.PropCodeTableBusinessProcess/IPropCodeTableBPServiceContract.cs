using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.PropCodeTableDataEntity;

namespace NORSAVAN.PropCodeTableBusinessProcess
{
    [ServiceContract]
    public interface IPropCodeTableBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<PropCodeTableEntity>
    {
    }
}
