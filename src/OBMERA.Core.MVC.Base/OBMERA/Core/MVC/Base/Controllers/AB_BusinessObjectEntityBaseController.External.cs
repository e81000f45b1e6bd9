using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps>
    {
        /// <summary>
        /// The record of this controller's module that an external detail display (another module's grid) names by its key.
        /// </summary>
        [System.Web.Mvc.NonAction]
        public Tentity am_FetchByMatch(Tentity searchEntity)
        {
            AB_FetchReturnArgs retArgs = am_FetchByMatchWithRetArgs(searchEntity);
            return (retArgs != null && retArgs.ap_IsSuccess) ? retArgs.ap_OutputEntity as Tentity : null;
        }

        internal override AB_BusinessObjectEntityBase am_FetchFromExternal(AB_BusinessObjectEntityBase entityBase)
        {
            var searchEntity = entityBase as Tentity;
            if (searchEntity == null) return null;
            AB_FetchReturnArgs retArgs = am_FetchByMatchWithRetArgs(searchEntity);
            return (retArgs != null && retArgs.ap_IsSuccess) ? retArgs.ap_OutputEntity : null;
        }
    }
}
