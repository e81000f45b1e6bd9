using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.CommandExtensionDataEntity;

namespace NORSAVAN.CommandExtensionBusinessProcess
{
    [ServiceContract]
    public interface ICommandExtensionBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<CommandExtensionEntity>
    {
    }
}
