using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.PropCodeValueDataEntity;

namespace NORSAVAN.PropCodeValueBusinessProcess
{
    [ServiceContract]
    public interface IPropCodeValueBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<PropCodeValueEntity>
    {
    }
}
