/*
 * Navigator models that hold a module list and a creation date, in favorites and recent forms. A
 * new-tab model wraps both and exposes one return code and one message string.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_NavigatorModelBase : AB_FrameworkModelBase
    {               
        public List<AB_ModuleEntity> ap_Modules { get; set; }

        public DateTime ap_CreateDate { get; set; }
    }

    public class AB_NavigatorFavoritesModel : AB_NavigatorModelBase
    {

    }

    public class AB_NavigatorRecentModel : AB_NavigatorModelBase
    {

    }

    public class AB_ModuleExplorerNewTabModel
    {
        public AB_NavigatorFavoritesModel ap_NavigatorFavoritesModel { get; set; }

        public AB_NavigatorRecentModel ap_NavigatorRecentModel { get; set; }        

        /// <summary>
        /// Uses the favorites model if it is set, otherwise the recent model; when both are null it
        /// returns "ER".
        /// </summary>
        public string ap_ReturnCode
        {
            get
            {
                if (ap_NavigatorFavoritesModel != null)
                {
                    return ap_NavigatorFavoritesModel.ap_ReturnCode;
                }
                else if (ap_NavigatorRecentModel != null)
                {
                    return ap_NavigatorRecentModel.ap_ReturnCode;
                }
                else return "ER";                
            }
        }

        /// <summary>
        /// Checks in the same order as ap_ReturnCode, but returns null instead of "ER" when both
        /// models are missing.
        /// </summary>
        public string ap_MessageString 
        {
            get
            {
                if (ap_NavigatorFavoritesModel != null)
                {
                    return ap_NavigatorFavoritesModel.ap_MessageString;
                }
                else if (ap_NavigatorRecentModel != null)
                {
                    return ap_NavigatorRecentModel.ap_MessageString;
                }
                else return null;
            }
        }
    }
}
