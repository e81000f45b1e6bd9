using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionUserValueDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IOptionUserValueDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_OptionUserValueEntity>
    {
    }
}
