/*
 * Base for navigator models: holds the module list, current module and element ID, and gives
 * subclasses the current HTTP session.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Base.Models.NavigatorControls {
    public abstract class AB_NavigatorBase {
        /// <summary>
        /// Null outside an HTTP request, so callers check it before use.
        /// </summary>
        protected HttpSessionState ap_Session => HttpContext.Current == null ? null : HttpContext.Current.Session;
	
        // modules will already be in proper order
        public IEnumerable<AB_ModuleEntity> ap_ModuleList { get; protected set; }
        public AB_ModuleEntity ap_CurrentModule { get; set; }
        public string ap_ElementID { get; set; }
    }
}
