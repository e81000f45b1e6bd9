using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.MVC.Base.Controllers
{
    
    public abstract class AB_BusinessObjectEntityBaseController : AB_BaseController
    {
        /// <summary>
        /// Used to retrieve information for an external detail display (e.g. show right detail when using LayoutShowExternalLink on grid)
        /// </summary>
        /// <param name="entityBase"></param>
        /// <returns></returns>
        internal abstract AB_BusinessObjectEntityBase am_FetchFromExternal(AB_BusinessObjectEntityBase entityBase);

        /// <summary>
        /// Type of external detail display, if any
        /// </summary>
        public string ap_ExternalDetailType {get;set;}
    }
}
