using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.PropCodeTableDataEntity;

namespace NORSAVAN.PropCodeTableDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IPropCodeTableDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<PropCodeTableEntity>
    {
    }
}
