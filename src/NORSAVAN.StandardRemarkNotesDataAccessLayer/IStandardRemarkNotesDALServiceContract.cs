using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.StandardRemarkNotesDataEntity;

namespace NORSAVAN.StandardRemarkNotesDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IStandardRemarkNotesDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<StandardRemarkNotesEntity>
    {
    }
}
