using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.CommandBarBusinessProcess
{
    [ServiceContract]
    public interface ICommandBarBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_CommandBarEntity>
    {
    }
}
