using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Web;

namespace OBMERA.Core.MVC.Shared
{
    /// <summary>
    /// Public VM class to hold data for a view option
    /// </summary>
	public class AB_ViewOption
    {
        /// <summary>
        /// Content displayed in Tab
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Source of content to be displayed in Tab
        /// It can be Url or Div or Partial view name
        /// </summary>        
        public string DataContext { get; set; }

        /// <summary>
        /// Determines if option is highlighted or not
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Determines if data context should be preloaded or not
        /// </summary>
        public bool AutoLoad { get; set; }

        /// <summary>
        /// Module explorer view entity associated with this option
        /// </summary>
        public AB_ModuleExplorerViewEntity ap_ModuleExplorerViewEntity
        {
            get;
            set;            
        }
    }
}
