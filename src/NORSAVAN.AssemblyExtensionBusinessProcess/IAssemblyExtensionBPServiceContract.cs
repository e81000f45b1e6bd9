using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.AssemblyExtensionBusinessProcess
{
    [ServiceContract]
    public interface IAssemblyExtensionBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_AssemblyExtensionEntity>
    {
    }
}
