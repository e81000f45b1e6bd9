/*
 * Lets a refreshable model list its view options and hold the selected view.
 */
using System.Collections.Generic;

namespace OBMERA.Core.MVC.CMS.Infrastructure
{
    public interface AB_IHasViewSelector : AB_IRefreshableModel
    {
        string ap_View { get; set; }

        IEnumerable<OBMERA.Core.MVC.Shared.AB_ViewOption> am_GetViews();
    }
}
