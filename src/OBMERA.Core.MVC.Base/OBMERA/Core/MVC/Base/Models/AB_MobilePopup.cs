using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Models
{
    /// <summary>
    /// iOS-style popup
    /// see http://view.jquerymobile.com/master/demos/widgets/popup/
    /// </summary>
    public class AB_MobilePopupModel : AB_MobileElementBase
    {
        /// <summary>
        /// Whether the popup creates a history item that can be reached by back button
        /// Default false
        /// </summary>
        public bool CreatesHistoryItem
        {
            get;
            set;
        }

        /// <summary>
        /// Shows fuzzy corners (see http://view.jquerymobile.com/master/demos/widgets/popup/#popup-shadow-and-corners) if true
        /// Default false
        /// </summary>
        public bool ShowCorners
        {
            get;
            set;
        }
    }

    public class AB_MobileActionsPopup : AB_MobilePopupModel
    {
        /// <summary>
        /// How many actions appear in each row; indicates 'no special requirement' if null
        /// Default null
        /// </summary>
        public int? ActionsPerRow
        {
            get;
            set;
        }

        public List<MvcHtmlString> ActionsAsHTML
        {
            get;
            protected set;
        }

        public AB_MobileActionsPopup()
        {
            ActionsAsHTML = new List<MvcHtmlString>();
        }
    }
}
