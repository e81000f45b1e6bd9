/*
 * Declares whether a command bar is shown as a menu bar or a toolbar.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Controllers.Module;
using OBMERA.Core.MVC.Base.Models;

namespace OBMERA.Core.MVC.Base.Models
{
	public enum AB_CommandBarType { MENUBAR, TOOLBAR }

}
