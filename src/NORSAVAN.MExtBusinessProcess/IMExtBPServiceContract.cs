using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MExtDataEntity;

namespace NORSAVAN.MExtBusinessProcess
{
    [ServiceContract]
    public interface IMExtBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<MExtEntity>
    {
    }
}
