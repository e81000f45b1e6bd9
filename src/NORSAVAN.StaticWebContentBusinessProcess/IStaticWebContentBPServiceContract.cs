using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.StaticWebContentBusinessProcess
{
    [ServiceContract]
    public interface IStaticWebContentBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_StaticWebContentEntity>
    {
    }
}
