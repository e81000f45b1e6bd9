using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

// The service contracts the framework DALs implement (declared nowhere in the repo; the FrameworkBusinessProcess copies
// are WCF client proxies with message contracts, which a DAL cannot implement).
namespace OBMERA.Core.NORSAVAN.FrameworkDalServiceContract
{
    [ServiceContract]
    public interface AB_IAttachmentServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_AttachmentEntity>
    {
    }

    [ServiceContract]
    public interface AB_IFoldersFavoritesServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_FoldersFavoritesEntity>
    {
    }
}

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    [ServiceContract]
    public interface AB_IHistoryServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_HistoryEntity>
    {
    }

    [ServiceContract]
    public interface AB_IHotListServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_HotListEntity>
    {
    }

    [ServiceContract]
    public interface AB_ISecurityQuestionDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_SecurityQuestionEntity>
    {
    }

    [ServiceContract]
    public interface AB_IUserSecurityQuestionDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_UserSecurityQuestionEntity>
    {
    }

    [ServiceContract]
    public interface AB_IUserDALWsContract : AB_IBusinessObjectDALBaseServiceContract<AB_UserEntity>
    {
    }
}
