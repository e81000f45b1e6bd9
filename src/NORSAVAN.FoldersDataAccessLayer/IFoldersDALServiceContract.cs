using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.FoldersDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IFoldersDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_FoldersFavoritesEntity>
    {
    }
}
