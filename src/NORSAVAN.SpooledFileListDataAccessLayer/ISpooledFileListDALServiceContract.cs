using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.SpooledFileListDataEntity;

namespace NORSAVAN.SpooledFileListDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ISpooledFileListDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<SpooledFileListEntity>
    {
    }
}
