using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ModuleMBusinessProcess
{
    [ServiceContract]
    public interface IModuleMBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_ModuleEntity>
    {
    }
}
