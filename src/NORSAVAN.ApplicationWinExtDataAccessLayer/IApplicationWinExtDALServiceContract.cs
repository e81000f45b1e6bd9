using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.ApplicationWinExtDataEntity;

namespace NORSAVAN.ApplicationWinExtDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IApplicationWinExtDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<ApplicationWinExtEntity>
    {
    }
}
