using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.JA.NORSAVAN;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.ListingDataMaps;
using System.Web;
using System.Web.Mvc;
using ListingVM = NORSAVAN.ListingViewModel.ListingVM;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public class AB_ListingController : AB_BusinessObjectEntityBaseController<ListingEntity, ListingVM, ListingMaps>
    {
        public AB_ListingController()
        {
            ap_ExternalDetailType = "WPF.Listing.ListingDetail, WPF.Listing";
        }

        // Main/Index renders a listing module's record (a style that is not a listing) by its Detail, with the record's key as keyStack;
        // Main's Create and Edit (the parent's ViewBag.Style) get the Create and Edit forms, the other styles the Detail view.
        [HttpGet]
        public virtual ActionResult Detail(string modulenum, string keyStack)
        {
            string style = ControllerContext.ParentActionViewContext?.ViewBag.Style as string;
            if (style != "Create" && style != "Edit") return Edit(modulenum, keyStack);

            var form = (PartialViewResult)(style == "Create" ? Create(modulenum) : Edit(modulenum, keyStack));
            if (string.IsNullOrEmpty(form.ViewName)) form.ViewName = style; // RecordNotFound keeps its own view
            return form;
        }

        protected override AB_SelectInputArgs am_CustomizeSelectInputArgs(AB_BusinessObjectEntityBaseController<ListingEntity, ListingVM, ListingMaps>.SelectSearchMode mode, AB_SelectInputArgs inArgs, AB_ModuleEntity module, string dbView, string category, int? maxCount, string pagingEntityKey, AB_SearchMethods searchMethod, AB_BusinessObjectEntityBase searchEntity, ListingEntity expBarSearchEntity)
        {
            if (inArgs.ap_Query == null) inArgs.ap_Query = inArgs.ap_InputEntity.am_BuildDefaultQuery();

            inArgs.ap_Query.am_AddWhereClause(ListingEntity.ModuleIdProperty, "=", module.ModuleNumber, true);
            inArgs.ap_Query.am_AddOrderBy(ListingEntity.StartDateProperty, Sequence.Ascending);

            return inArgs;
        }
    }
}
