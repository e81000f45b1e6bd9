using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.PropTypeDataEntity;

namespace NORSAVAN.PropTypeBusinessProcess
{
    [ServiceContract]
    public interface IPropTypeBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<PropTypeEntity>
    {
    }
}
