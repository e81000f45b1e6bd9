/*
 * Renders and edits the navigator's favorites and recent-module lists, which are read and changed
 * through ap_FrameworkHelper. Child actions render the lists inside other views, and Favorites and
 * Recent render them as full views. The Ajax-only add and remove actions change favorites, then
 * return the updated list.
 */
using System;
using System.Web;
using System.Web.Mvc;

using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public class AB_NavigatorItemsController : AB_BaseController
    {
        [ChildActionOnly]
        public ActionResult GetFavorites()
        {
            return PartialView("_NavigatorFavorites", ap_FrameworkHelper.ap_NavigatorFavorites);
        }

        [AB_AjaxOnly]
        public ActionResult AddFavorite(Int32 appId, Int32 modId)
        {
            ap_FrameworkHelper.am_AddNavigatorFavorites(appId, modId);
            // Calling GetFavorites as a plain method returns the refreshed partial; its
            // ChildActionOnly filter does not apply to this call.
            return GetFavorites();
        }

        [AB_AjaxOnly]
        public ActionResult RemoveFavorite(Int32 appId, Int32 modId)
        {
            ap_FrameworkHelper.am_DeleteNavigatorFavorites(appId, modId);
            return GetFavorites();
        }

        [ChildActionOnly]
        public ActionResult GetRecent()
        {
            return PartialView("_NavigatorRecent", ap_FrameworkHelper.ap_NavigatorRecent);
        }

        public ActionResult Favorites()
        {
            return View("_NavigatorFavorites", ap_FrameworkHelper.ap_NavigatorFavorites);
        }

        public ActionResult Recent()
        {
            return View("_NavigatorRecent", ap_FrameworkHelper.ap_NavigatorRecent);
        }
    }
}
