using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SBInterfaceDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ISBInterfaceDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_StandardBaseInterfaceEntity>
    {
    }
}
