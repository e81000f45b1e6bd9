using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.RemarkNotesDataEntity;

namespace NORSAVAN.RemarkNotesDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IRemarkNotesDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<RemarkNotesEntity>
    {
    }
}
