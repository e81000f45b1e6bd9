using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.NetAssemblyExtDataEntity;

namespace NORSAVAN.NetAssemblyExtDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    /// <seealso cref="NORSAVAN.NetAssemblyExtDataEntity.NetAssemblyExtEntity" />
    /// <seealso cref="OBMERA.Core.NORSAVAN.Base.AB_IBusinessObjectDALBaseServiceContract" />
    [ServiceContract]
    public interface INetAssemblyExtDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<NetAssemblyExtEntity>
    {
    }
}
