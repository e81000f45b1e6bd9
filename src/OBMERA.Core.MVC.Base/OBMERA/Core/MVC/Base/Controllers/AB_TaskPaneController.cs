/*
 * Serves the task pane's history and folder views, passing every fetch and change to
 * ap_FrameworkHelper from the base controller. Most actions accept only Ajax or child-action
 * calls. HistoryAsView has no such attribute and reuses History to render a full view. Folder
 * edits return an empty result, while LoadFolder returns JSON pairs for a picker. ManageFolders
 * clears Session["Folders"] before the tree fetch and reads it afterwards, so a stale value from
 * an earlier request is never used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Models;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public class AB_TaskPaneController : AB_BaseController
    {
        [Infrastructure.Attributes.Action.AB_AjaxOrChildActionOnly]
        public ActionResult History(
            string sm, string pe
          , string groupBy, int? rpp, string actions
          , bool returnAsView = false
        )
        {
            // Stays at the enum's default unless both sm and pe are non-blank. Enum.Parse is
            // case-sensitive here and throws on a name the enum lacks.
            AB_SearchMethods sm2 = default(AB_SearchMethods);
            if (!string.IsNullOrWhiteSpace(sm) && !string.IsNullOrWhiteSpace(pe))
            {
                sm2 = (AB_SearchMethods) Enum.Parse(typeof(AB_SearchMethods), sm);
            }

            ViewBag.GroupBy = groupBy;
            // Purging runs before the fetch below, so the history that is rendered is read after
            // the purge.
            if(!string.IsNullOrWhiteSpace(actions))
                ap_FrameworkHelper.am_PurgeHistory(actions);

            // A missing rpp is sent as int.MaxValue. The only difference between the branches is
            // View versus PartialView on the same model.
            return (returnAsView ? 
                  View("TaskPanes/_History", ap_FrameworkHelper.am_FetchHistory(sm2, pe, rpp ?? int.MaxValue))
                : PartialView("TaskPanes/_History", ap_FrameworkHelper.am_FetchHistory(sm2, pe, rpp ?? int.MaxValue)));
        }

        public ActionResult HistoryAsView(
            string sm, string pe
          , string groupBy, int? rpp 
        )
        {
            // A null actions value means HistoryAsView never purges anything.
            return History(sm, pe, groupBy, rpp, null, returnAsView: true);
        }

        [Infrastructure.Attributes.Action.AB_AjaxOrChildActionOnly]
        public ActionResult Folders(
            int? pid, int? lvl, string sort
        )
        {
            ViewBag.Sort = sort;

            return PartialView("TaskPanes/_Folders", ap_FrameworkHelper.am_FetchFolders(false, pid, sort, lvl));
        }

        [Infrastructure.Attributes.Action.AB_AjaxOrChildActionOnly]
        public ActionResult NewFolder()
        {
            return PartialView("TaskPanes/_FoldersNew", ap_FrameworkHelper.am_FetchAllFolders(this, false));
        }

        [HttpGet]
        [Infrastructure.Attributes.Action.AB_AjaxOrChildActionOnly]
        public ActionResult AddFolder(
              int? pid
            , string name
        )
        {
            ap_FrameworkHelper.am_AddFolder(false, pid, name);

            return new EmptyResult();
        }

        [Infrastructure.Attributes.Action.AB_AjaxOrChildActionOnly]
        public ActionResult ManageFolders()
        {
            // Cleared first so the read below sees only what this request stored.
            Session["Folders"] = null;
            ViewBag.FolderTree = ap_FrameworkHelper.am_FetchAllFoldersTree(this, false);
            AB_HierarchyNode<AB_FoldersFavoritesEntity> folders = 
                Session["Folders"] as AB_HierarchyNode<AB_FoldersFavoritesEntity>;

            if(folders != null)
            {
                // This is the entity of the first top-level child, or null when the root has no
                // children.
                ViewBag.FirstFolder = folders.ChildNodes.Select(o => o.Entity).FirstOrDefault();
            }

            return PartialView("TaskPanes/_FolderManage");
        }

        [Infrastructure.Attributes.Action.AB_AjaxOrChildActionOnly]
        public ActionResult RenameFolder(
              int? key
            , string name
        )
        {
            // A null key is passed on as -1, which is the same rule DeleteFolder and LoadFolder
            // use.
            ap_FrameworkHelper.am_RenameFolder(this, key ?? -1, name);

            return new EmptyResult();
        }

        [Infrastructure.Attributes.Action.AB_AjaxOrChildActionOnly]
        public ActionResult DeleteFolder(
              int? key
        )
        {
            ap_FrameworkHelper.am_DeleteFolder(this, key ?? -1);

            return new EmptyResult();
        }

        [Infrastructure.Attributes.Action.AB_AjaxOrChildActionOnly]
        public ActionResult LoadFolder(
              int? key
            , string name
        )
        {
            IEnumerable<AB_FoldersFavoritesEntity> folder =
                ap_FrameworkHelper.am_LoadFolder(false, this, key ?? -1);

            // Clients get the string ER when the helper returns null. Otherwise each folder
            // becomes a Text/Value pair holding its title and FolderID.
            return (folder == null ? Json("ER")
                :  Json(folder.Select(o => new { Text = o.Title, Value = o.FolderID })));
        }
    }
}
