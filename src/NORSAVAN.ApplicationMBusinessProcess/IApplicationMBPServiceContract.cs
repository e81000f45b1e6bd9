using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ApplicationMBusinessProcess
{
    [ServiceContract]
    public interface IApplicationMBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_ApplicationEntity>
    {
    }
}
