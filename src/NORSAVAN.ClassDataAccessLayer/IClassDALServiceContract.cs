using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.ClassDataEntity;

namespace NORSAVAN.ClassDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IClassDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<ClassEntity>
    {
    }
}
