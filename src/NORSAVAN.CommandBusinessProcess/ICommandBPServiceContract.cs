/*
 * Declares the WCF service contract for command entities, adding no operations beyond its
 * inherited base contract.
 */
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.CommandBusinessProcess
{
    [ServiceContract]
    public interface ICommandBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_CommandEntity>
    {
    }
}
