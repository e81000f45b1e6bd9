/*
 * Lets a refreshable model hold its current sort choice.
 */
namespace OBMERA.Core.MVC.CMS.Infrastructure
{
    public interface AB_ISortableModel : AB_IRefreshableModel
    {
        string ap_SortBy { get; set; }

    }
}
