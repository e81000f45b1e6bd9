using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SBInterfaceBusinessProcess
{
    [ServiceContract]
    public interface ISBInterfaceBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_StandardBaseInterfaceEntity>
    {
    }
}
