using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.NextIDNumberDataEntity;

namespace NORSAVAN.NextIDNumberDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface INextIDNumberDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<NextIDNumberEntity>
    {
    }
}
