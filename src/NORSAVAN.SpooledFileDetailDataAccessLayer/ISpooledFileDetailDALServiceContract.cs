using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.SpooledFileDetailDataEntity;

namespace NORSAVAN.SpooledFileDetailDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ISpooledFileDetailDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<SpooledFileDetailEntity>
    {
    }
}
