using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MExtDataEntity;

namespace NORSAVAN.MExtDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IMExtDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<MExtEntity>
    {
    }
}
