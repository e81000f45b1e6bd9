using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.PropCodeValueDataEntity;

namespace NORSAVAN.PropCodeValueDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IPropCodeValueDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<PropCodeValueEntity>
    {
    }
}
