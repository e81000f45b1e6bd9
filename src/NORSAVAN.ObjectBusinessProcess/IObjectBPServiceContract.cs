using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ObjectDataEntity;

namespace NORSAVAN.ObjectBusinessProcess
{
    [ServiceContract]
    public interface IObjectBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<ObjectEntity>
    {
    }
}
