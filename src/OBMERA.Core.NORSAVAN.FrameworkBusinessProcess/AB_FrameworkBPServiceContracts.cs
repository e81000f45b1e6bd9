// The service contracts of the four direct-access framework BPs of this folder (AB_HistoryBP, AB_HotListBP,
// AB_FoldersFavoritesBP, AB_SecurityQuestionBP), found nowhere: written from the BPs, in the form of AB_IUserBP.
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess
{
    [ServiceContract]
    public interface IAB_HistoryBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_HistoryEntity>
    {
    }

    [ServiceContract]
    public interface IAB_HotListBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_HotListEntity>
    {
    }

    [ServiceContract]
    public interface IAB_FoldersFavoritesBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_FoldersFavoritesEntity>
    {
    }

    [ServiceContract]
    public interface AB_ISecurityQuestionBP : AB_IBusinessObjectProcessBaseServiceContract<AB_SecurityQuestionEntity>
    {
    }
}
