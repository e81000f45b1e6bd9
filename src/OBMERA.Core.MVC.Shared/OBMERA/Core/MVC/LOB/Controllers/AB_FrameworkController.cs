/*
 * Serves the client-side navigation panels: the module explorer new tab, navigator favorites,
 * recently used modules, history, folders and the hot list. Every action takes the running
 * AB_MvcApplication from the HttpContext. If that cast fails, it returns an "ER" JSON result with
 * a resource message. Otherwise it calls the matching method on app.ap_FrameworkHelper and wraps
 * the outcome with AB_JsonResult. Read actions render a partial view to an HTML string and send it
 * as markup; most write actions check for the return code "OK" and replace the helper's messages
 * with a localized success text. The controller keeps no fields, so each request works only
 * through the framework helper on the application instance.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.MVC.Shared;
using OBMERA.Core.MVC.Shared.Infrastructure.Extensions;
using OBMERA.Core.MVC.Shared.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.LOB.Controllers
{
    /// <summary>
    /// Every action in the class requires an authenticated user; the MVC pipeline turns away other
    /// requests before any action body runs, so the framework helper is only reached for a
    /// signed-in user.
    /// </summary>
    [Authorize]
    public class AB_FrameworkController : Controller
    {
        #region ModuleExplorerNewTab
        /// <summary>
        /// ModuleExplorerNewTab Html Data for View
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public JsonResult am_GetModuleExplorerNewTabHtmlView()
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNewTabCanNotBeLoaded);

            // The new-tab model is assembled from two ready-made models exposed as properties of
            // the framework helper, so one view can show favorites and recent modules together
            // without calling their own actions.
            AB_ModuleExplorerNewTabModel model = new AB_ModuleExplorerNewTabModel();
            // These assignments hand over the helper's models as they are; the controller does not
            // filter or reshape them before rendering.
            model.ap_NavigatorFavoritesModel = app.ap_FrameworkHelper.ap_NavigatorFavorites;
            model.ap_NavigatorRecentModel = app.ap_FrameworkHelper.ap_NavigatorRecent;

            //Render ModuleExplorerNewTab View As HTML
            string html = this.am_RenderView<AB_ModuleExplorerNewTabModel>("_OBMERA_ModuleExplorerNewTab", model);

            // The view is rendered whatever the model's code, and the code, message and HTML
            // travel together, so the client gets status and content in one response.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }

        /// <summary>
        /// Builds the model exactly as am_GetModuleExplorerNewTabHtmlView does and differs only in
        /// the partial view name, _OBMERA_ModuleExplorerNewTabContent; a change to how one of them
        /// fills the model usually belongs in the other too.
        /// </summary>
        [HttpGet]
        public JsonResult am_GetModuleExplorerNewTabContentHtmlView()
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNewTabCanNotBeLoaded);

            // Same two helper models as the full new-tab action, assigned in the same order.
            AB_ModuleExplorerNewTabModel model = new AB_ModuleExplorerNewTabModel();
            model.ap_NavigatorFavoritesModel = app.ap_FrameworkHelper.ap_NavigatorFavorites;
            model.ap_NavigatorRecentModel = app.ap_FrameworkHelper.ap_NavigatorRecent;

            //Render ModuleExplorerNewTab View As HTML
            string html = this.am_RenderView<AB_ModuleExplorerNewTabModel>("_OBMERA_ModuleExplorerNewTabContent", model);

            // Code and message come from the new-tab model, with the content-only HTML as markup.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }
        #endregion
        #region NavigatorFavorites
        /// <summary>
        /// all favorites by the user
        /// </summary>
        /// <param name="partialView"></param>
        /// <returns></returns>
        [HttpGet]
        public JsonResult am_GetNavigatorFavorites(string partialView)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNavigatorFavoriteModulesCanNotBeLoaded);

            // The caller names the partial view in partialView, so the same favorites model can be
            // rendered by different views; the helper's model is used directly with no copy made
            // here.
            AB_NavigatorFavoritesModel model = app.ap_FrameworkHelper.ap_NavigatorFavorites;

            //Render NavigatorFavorites View As HTML
            string html = this.am_RenderView<AB_NavigatorFavoritesModel>(partialView, model);

            // The reply carries the favorites model's own code and message alongside the markup.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }

        /// <summary>
        /// Adds one favorite for the given application and module numbers.
        /// </summary>
        [HttpPost]
        /// <summary>
        /// Add Navigator Depending on the User and Module Number
        /// </summary>
        /// <param name="pAppNo"></param>
        /// <param name="pModNo"></param>
        /// <returns></returns>
        public JsonResult am_AddNavigatorFavorite(int pAppNo, int pModNo)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNavigatorFavoriteFailedToBeAdded);

            // The helper performs the add and reports it in return args; the controller only
            // builds the reply text. Replies here join every message text with "; ", so messages
            // "Saved" and "Synced" become "Saved; Synced", and a null or empty list gives an empty
            // string.
            AB_NavigatorFavoritesReturnArgs ret = app.ap_FrameworkHelper.am_AddNavigatorFavorite(pAppNo, pModNo);

            // Codes are compared as exact strings, so only "OK" counts as success; any other code
            // passes the helper's own messages through unchanged.
            if(ret.ap_ReturnCode == "OK")
            {
                // The module name is looked up only after a successful add, by module number
                // alone, to fill the placeholder of the success text.
                string moduleName = app.ap_FrameworkHelper.am_GetModuleByModuleNumber(pModNo).ModuleName;

                //Set Success Message Here
                ret.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.WasSuccessfullyAddedAsANavigatorFavorite, moduleName)) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(ret.ap_ReturnCode, (ret.ap_Messages != null && ret.ap_Messages.Count > 0) ? string.Join("; ", ret.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// Mirrors am_AddNavigatorFavorite with the remove call and its own success text.
        /// </summary>
        [HttpPost]
        public JsonResult am_RemoveNavigatorFavorite(int pAppNo, int pModNo)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNavigatorFavoriteFailedToBeRemoved);

            // The helper removes the favorite identified by both numbers and returns the outcome.
            AB_NavigatorFavoritesReturnArgs ret = app.ap_FrameworkHelper.am_RemoveNavigatorFavorite(pAppNo, pModNo);

            // On any code other than "OK" the helper's messages are joined and returned as they
            // are.
            if (ret.ap_ReturnCode == "OK")
            {
                // The name is resolved after removal from the module lookup, not from the
                // favorites list, so removing the favorite does not affect this lookup.
                string moduleName = app.ap_FrameworkHelper.am_GetModuleByModuleNumber(pModNo).ModuleName;

                //Set Success Message Here
                ret.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.NavigatorFavoriteWasSuccessfullyRemoved, moduleName)) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(ret.ap_ReturnCode, (ret.ap_Messages != null && ret.ap_Messages.Count > 0) ? string.Join("; ", ret.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// Clears all favorites in one helper call.
        /// </summary>
        [HttpPost()]
        public JsonResult am_RemoveAllNavigatorFavorites()
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNavigatorFavoritesFailedToBeRemoved);

            // No application or module number is passed, so which favorites are removed is decided
            // inside the helper.
            AB_NavigatorFavoritesReturnArgs ret = app.ap_FrameworkHelper.am_RemoveAllNavigatorFavorites();

            if(ret.ap_ReturnCode == "OK")
            {
                // The success text has no placeholder because no single module is involved.
                ret.ap_Messages = new List<AB_Message>() { new AB_Message(Resources.DescriptionResource.AllNavigatorFavoritesHaveBeenSuccessfullyRemoved) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(ret.ap_ReturnCode, (ret.ap_Messages != null && ret.ap_Messages.Count > 0) ? string.Join("; ", ret.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }
        #endregion
        #region NavigatorRecent

        /// <summary>
        /// Same pattern as am_GetNavigatorFavorites: the caller chooses the partial view that
        /// renders the recent-modules model.
        /// </summary>
        [HttpGet]
        /// <summary>
        /// all recent modules used by the user
        /// </summary>
        /// <param name="partialView"></param>
        /// <returns></returns>
        public JsonResult am_GetNavigatorRecent(string partialView)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNavigatorRecentModulesCanNotBeLoaded);

            // The recent model is read from a helper property, like the favorites model, rather
            // than built per request here.
            AB_NavigatorRecentModel model = app.ap_FrameworkHelper.ap_NavigatorRecent;

            //Render NavigatorRecent View As HTML
            string html = this.am_RenderView<AB_NavigatorRecentModel>(partialView, model);

            // The reply carries the recent model's own code and message with the rendered markup.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }

        /// <summary>
        /// Removes one entry from the recent-modules list; the shape matches
        /// am_RemoveNavigatorFavorite.
        /// </summary>
        [HttpPost]
        public JsonResult am_RemoveNavigatorRecent (int pAppNo, int pModNo)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNavigatorRecentModuleFailedToBeRemoved);

            // Both numbers identify the recent entry to remove in the helper.
            AB_NavigatorRecentReturnArgs ret = app.ap_FrameworkHelper.am_RemoveNavigatorRecent(pAppNo, pModNo);

            // Only "OK" leads to the custom success message; other codes keep the helper's
            // messages.
            if (ret.ap_ReturnCode == "OK")
            {
                // As for favorites, the module name comes from a lookup by module number only.
                string moduleName = app.ap_FrameworkHelper.am_GetModuleByModuleNumber(pModNo).ModuleName;

                //Set Success Message Here
                ret.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.NavigatorRecentModuleWasSuccessfullyRemoved, moduleName)) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(ret.ap_ReturnCode, (ret.ap_Messages != null && ret.ap_Messages.Count > 0) ? string.Join("; ", ret.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// Clears the whole recent-modules list through one helper call.
        /// </summary>
        [HttpPost()]
        public JsonResult am_RemoveAllNavigatorRecent()
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullNavigatorRecentModulesFailedToBeRemoved);

            // No identifiers are sent, so the helper decides which recent entries are cleared.
            AB_NavigatorRecentReturnArgs ret = app.ap_FrameworkHelper.am_RemoveAllNavigatorRecent();

            if(ret.ap_ReturnCode == "OK")
            {
                // Fixed success text, since no module name applies.
                ret.ap_Messages = new List<AB_Message>() { new AB_Message(Resources.DescriptionResource.AllNavigatorRecentModulesHaveBeenSuccessfullyRemoved) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(ret.ap_ReturnCode, (ret.ap_Messages != null && ret.ap_Messages.Count > 0) ? string.Join("; ", ret.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }
        #endregion
        #region History

        /// <summary>
        /// groupBy must name an AB_HistoryGroups member. Enum.Parse is case-sensitive here and
        /// throws for unknown text. Because parsing runs before the application check, a bad value
        /// fails the request even when the application is present. A numeric string such as "1" is
        /// also accepted and cast.
        /// </summary>
        [HttpGet()]
        public JsonResult am_GetHistoryByGroup(string groupBy)
        {
            //Convert to enum
            AB_HistoryGroups historyGroups = (AB_HistoryGroups)Enum.Parse(typeof(AB_HistoryGroups), groupBy);

            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHistoryCanNotBeLoaded);

            // The helper returns history grouped by the parsed value, rendered through the full
            // _OBMERA_History view.
            AB_HistoryModel model = app.ap_FrameworkHelper.am_GetHistoryByGroup(historyGroups);

            //Render History View As HTML
            string html = this.am_RenderView<AB_HistoryModel>("_OBMERA_History", model);

            // The view is rendered whatever the model's code, and the model's code and message
            // travel with it.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }

        /// <summary>
        /// historyEntity is bound from the query string and acts as a filter. The removal actions
        /// below call the same helper method with only ModuleNumber, or only LastVisitedDate, set
        /// to pick the records they delete.
        /// </summary>
        [HttpGet()]
        public JsonResult am_GetHistory(AB_HistoryEntity historyEntity)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHistoryCanNotBeLoaded);

            // Unlike am_GetHistoryByGroup, this renders only the list-items partial, so the client
            // can insert the items into an existing list.
            AB_HistoryModel model = app.ap_FrameworkHelper.am_GetHistory(historyEntity);

            //Render History View As HTML
            string html = this.am_RenderView<AB_HistoryModel>("_OBMERA_HistoryListItems", model);

            // Code, message and list-items HTML come back together.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }

        /// <summary>
        /// Records one visited item in the history and returns the new list items for the client to
        /// insert.
        /// </summary>
        [HttpPost()]
        public JsonResult am_AddHistory(AB_HistoryEntity historyEntity)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHistoryShortcutFailedToBeAdded);

            // FileObjectKey arrives Base64-encoded and is decoded with am_FromBase64String before
            // the helper receives it; the other four fields are passed as posted.
            AB_HistoryModel model = app.ap_FrameworkHelper.am_AddHistory(historyEntity.ApplicationNumber,
                                                                         historyEntity.ModuleNumber,
                                                                         historyEntity.FileObjectName,
                                                                         historyEntity.FileObjectKey.am_FromBase64String(),
                                                                         historyEntity.Title);

            // Markup stays empty unless the add succeeds, so on failure the client has nothing to
            // insert and only sees the helper's message.
            string html = string.Empty;

            // The historyDate output is read from the first returned record's LastVisitedDate.
            // When that element is null, the server's current time is used instead.
            // ToShortDateString formats it in the current thread culture.
            if(model.ap_ReturnCode == "OK")
            {
                //Render History Data As HTML
                html = this.am_RenderView<AB_HistoryModel>("_OBMERA_HistoryListItems", model);
            }

            //Return Success Message Here!
            return this.AB_JsonResult(
                model.ap_ReturnCode,
                model.ap_MessageString,
                output: new {
                    historyDate = (model.ap_HistoryRecords[0]?.LastVisitedDate ?? DateTime.Now).ToShortDateString()
                },
                markup: html);
        }

        /// <summary>
        /// title only fills the success message; the delete itself is keyed by historyID alone.
        /// </summary>
        [HttpPost()]
        public JsonResult am_RemoveHistoryForID(int historyID, string title)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHistoryShortcutFailedToBeRemoved);

            // The helper permanently deletes the single history entry and reports the outcome.
            AB_PermDeleteReturnArgs retArgs = app.ap_FrameworkHelper.am_RemoveHistory(historyID);

            // Any code other than "OK" returns the helper's messages joined as usual.
            if(retArgs.ap_ReturnCode == "OK")
            {
                retArgs.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.HistoryShortcutWasSuccessfullyRemoved, title)) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(retArgs.ap_ReturnCode, (retArgs.ap_Messages != null && retArgs.ap_Messages.Count > 0) ? string.Join("; ", retArgs.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// Removes every history entry of one module by reading them first and then deleting each
        /// one by HistoryID; moduleName is used only in the success text.
        /// </summary>
        [HttpPost()]
        public JsonResult am_RemoveHistoryForModule(int moduleNumber, string moduleName)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHistoryShortcutFailedToBeRemoved);

            // The filter entity has only ModuleNumber set, so the read selects this module's
            // entries.
            AB_HistoryModel getData = app.ap_FrameworkHelper.am_GetHistory(new AB_HistoryEntity () { ModuleNumber = moduleNumber });

            // If the read fails, its code and messages are returned as they are and nothing is
            // deleted.
            if(getData.ap_ReturnCode == "OK"){

                // Entries are deleted one at a time in the order the read returned them.
                foreach (AB_HistoryEntity entry in getData.ap_HistoryRecords)
                {
                    AB_PermDeleteReturnArgs retArgs = app.ap_FrameworkHelper.am_RemoveHistory(entry.HistoryID);
                    // Each delete's code and messages overwrite those of the read. With three
                    // entries where the second delete fails, the first is already gone, the loop
                    // stops, the third remains, and the reply carries the second delete's failure.
                    getData.ap_ReturnCode = retArgs.ap_ReturnCode;
                    getData.ap_Messages = retArgs.ap_Messages;

                    // The loop stops at the first failed delete; deletions already made are not
                    // undone.
                    if (retArgs.ap_IsSuccess == false)
                    {
                        break;
                    }
                }
            }

            // With no matching entries the loop never runs, the code stays "OK" from the read, and
            // the success message is still sent.
            if(getData.ap_ReturnCode == "OK")
            {
                getData.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.HistoryShortcutsForModuleWereSuccessfullyRemoved, moduleName)) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(getData.ap_ReturnCode, (getData.ap_Messages != null && getData.ap_Messages.Count > 0) ? string.Join("; ", getData.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// Same read-then-delete pattern as am_RemoveHistoryForModule, here selecting entries by
        /// date.
        /// </summary>
        [HttpPost()]
        public JsonResult am_RemoveHistoryForDate(DateTime date)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHistoryShortcutFailedToBeRemoved);

            // The filter entity has only LastVisitedDate set to the posted date; the helper
            // decides which entries match it.
            AB_HistoryModel getData = app.ap_FrameworkHelper.am_GetHistory(new AB_HistoryEntity() { LastVisitedDate = date });

            if (getData.ap_ReturnCode == "OK")
            {

                // Each matching entry is deleted separately by its HistoryID.
                foreach (AB_HistoryEntity entry in getData.ap_HistoryRecords)
                {
                    // The reply reflects the last delete attempted, since each result overwrites
                    // getData.
                    AB_PermDeleteReturnArgs retArgs = app.ap_FrameworkHelper.am_RemoveHistory(entry.HistoryID);
                    getData.ap_ReturnCode = retArgs.ap_ReturnCode;
                    getData.ap_Messages = retArgs.ap_Messages;

                    // Stops at the first failure, leaving later entries in place and earlier
                    // deletions done.
                    if (retArgs.ap_IsSuccess == false)
                    {
                        break;
                    }
                }
            }

            // ToLongDateString uses the current thread culture, so the success text shows the date
            // in the server's locale.
            if (getData.ap_ReturnCode == "OK")
            {
                getData.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.HistoryShortcutsForDateWereSuccessfullyRemoved, date.ToLongDateString())) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(getData.ap_ReturnCode, (getData.ap_Messages != null && getData.ap_Messages.Count > 0) ? string.Join("; ", getData.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// action is forwarded to the helper unchanged. When the helper reports "OK", the same
        /// all-removed message is shown whatever its value.
        /// </summary>
        [HttpPost()]
        public JsonResult am_PurgeHistory(string action)
        {

            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHistoryShortcutsFailedToBeRemoved);

            // The purge returns process-request args rather than delete args, but the reply is
            // built the same way.
            AB_ProcessRequestReturnArgs retArgs = app.ap_FrameworkHelper.am_PurgeHistory(action);

            if (retArgs.ap_ReturnCode == "OK")
            {
                retArgs.ap_Messages = new List<AB_Message>() { new AB_Message(Resources.DescriptionResource.AllHistoryShortcutsHaveBeenSuccessfullyRemoved) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(retArgs.ap_ReturnCode, (retArgs.ap_Messages != null && retArgs.ap_Messages.Count > 0) ? string.Join("; ", retArgs.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }
        #endregion
        #region Folder
        /// <summary>
        /// isFavorite, parentFolderID and folderType are forwarded as they are; parentFolderID is
        /// nullable, so a request without it passes null to the helper.
        /// </summary>
        [HttpGet()]
        public JsonResult am_GetFolders(bool isFavorite, int? parentFolderID, string folderType)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullFoldersCanNotBeLoaded);

            // The helper returns the folder level to show, rendered through _OBMERA_Folders.
            AB_FoldersModel model = app.ap_FrameworkHelper.am_GetFolders(isFavorite, parentFolderID, folderType);

            //Render FoldersHierarchy View As HTML
            string html = this.am_RenderView<AB_FoldersModel>("_OBMERA_Folders", model);

            // The view is rendered whatever the model's code.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }

        /// <summary>
        /// Creates a folder and returns its list item together with the new folder's ID.
        /// </summary>
        [HttpPost()]
        public JsonResult am_AddFolder(bool isFavorite, int? parentFolderID, string folderName, bool isFirstLevel)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullFolderShortcutFailedToBeAdded);

            // The helper receives no isFirstLevel flag; it creates the folder from isFavorite,
            // parentFolderID and folderName only.
            AB_FoldersModel model = app.ap_FrameworkHelper.am_AddFolder(isFavorite, parentFolderID, folderName);
            // ap_IsFirstLevel is taken from the request and set before rendering, so the
            // list-items view can read it.
            model.ap_IsFirstLevel = isFirstLevel;

            //Render FavoriteFolders View As HTML
            string html = this.am_RenderView<AB_FoldersModel>("_OBMERA_FoldersListItems", model);

            // The view is rendered whatever the code. folderID is read from the first folder
            // record and is null when that element is null.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, output: new { folderID = model.ap_FoldersRecords[0]?.FolderID }, markup: html);
        }

        /// <summary>
        /// Files a shortcut into a folder and returns the rendered item and the parent folder ID.
        /// </summary>
        [HttpPost()]
        public JsonResult am_AddFolderRecord(bool isFavorite, string parentFolderName, AB_FoldersFavoritesEntity foldersFavoritesEntity)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullFolderShortcutFailedToBeAdded);

            // As with history, FileObjectKey is decoded from Base64 before the helper call; the
            // parent folder comes from the entity, not from parentFolderName.
            AB_FoldersModel model = app.ap_FrameworkHelper.am_AddFolderRecord(isFavorite,
                                                                           foldersFavoritesEntity.ParentFolderID,
                                                                           foldersFavoritesEntity.ApplicationNumber,
                                                                           foldersFavoritesEntity.ModuleNumber,
                                                                           foldersFavoritesEntity.FileObjectName,
                                                                           foldersFavoritesEntity.FileObjectKey.am_FromBase64String(),
                                                                           foldersFavoritesEntity.Title);

            // Markup stays empty on failure, so the client inserts nothing.
            string html = "";

            // Only an exact "OK" renders the item and sets the success text.
            if(model.ap_ReturnCode == "OK")
            {
                //Render FavoriteFolders View As HTML
                html = this.am_RenderView<AB_FoldersModel>("_OBMERA_FoldersListItems", model);
                // The success message is assigned after rendering, so the view does not see it;
                // parentFolderName serves only to fill this text.
                model.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.FolderShortcutWasSuccessfullyAddedTo, foldersFavoritesEntity.Title, parentFolderName)) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, output: new {parentFolderID = model.ap_FoldersRecords[0]?.ParentFolderID }, markup: html);
        }

        /// <summary>
        /// Deletes a folder by ID; folderName only fills the success text.
        /// </summary>
        [HttpPost()]
        public JsonResult am_RemoveFolder(int folderID, string folderName)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullFolderShortcutFailedToBeRemoved);

            // Whether contents of the folder are affected is decided inside the helper.
            AB_PermDeleteReturnArgs retArgs = app.ap_FrameworkHelper.am_RemoveFolder(folderID);

            // On any other code the helper's messages are returned as they are.
            if(retArgs.ap_ReturnCode == "OK")
            {
                retArgs.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.FolderShortcutWasSuccessfullyRemoved, folderName)) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(retArgs.ap_ReturnCode, (retArgs.ap_Messages != null && retArgs.ap_Messages.Count > 0) ? string.Join("; ", retArgs.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// No success message is added here: whatever the code, the helper's messages are joined
        /// and returned as they are.
        /// </summary>
        [HttpPost()]
        public JsonResult am_RenameFolder(int folderID, string folderName)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullFolderShortcutFailedToBeRenamed);

            // The new name goes to the helper as posted.
            AB_UpdateReturnArgs retArgs = app.ap_FrameworkHelper.am_RenameFolder(folderID, folderName);

            //Return Success Message Here!
            return this.AB_JsonResult(retArgs.ap_ReturnCode, (retArgs.ap_Messages != null && retArgs.ap_Messages.Count > 0) ? string.Join("; ", retArgs.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }
        #endregion
        #region HotList
        /// <summary>
        /// Loads the hot list and renders it through _OBMERA_HotList.
        /// </summary>
        [HttpGet()]
        public JsonResult am_GetHotList()
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHotListCanNotBeLoaded);

            // The helper takes no arguments, so which hot list is returned is decided there.
            AB_HotListModel model = app.ap_FrameworkHelper.am_GetHotList();

            //Render HotList View As HTML
            string html = this.am_RenderView<AB_HotListModel>("_OBMERA_HotList", model);

            // The view is rendered whatever the model's code.
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }

        /// <summary>
        /// Deletes one hot-list entry by ID; title only fills the success text.
        /// </summary>
        [HttpPost()]
        public JsonResult am_RemoveHotList(int hotListID, string title)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHotListShortcutFailedToBeRemoved);

            // The helper permanently deletes the entry and reports the outcome.
            AB_PermDeleteReturnArgs retArgs = app.ap_FrameworkHelper.am_RemoveHotList(hotListID);

            // On any code other than "OK" the helper's messages pass through.
            if (retArgs.ap_ReturnCode == "OK")
            {
                retArgs.ap_Messages = new List<AB_Message>() { new AB_Message(string.Format(Resources.DescriptionResource.HotListShortcutWasSuccessfullyRemoved, title)) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(retArgs.ap_ReturnCode, (retArgs.ap_Messages != null && retArgs.ap_Messages.Count > 0) ? string.Join("; ", retArgs.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// Unlike am_PurgeHistory, this purge takes no argument.
        /// </summary>
        [HttpPost()]
        public JsonResult am_PurgeHotList()
        {

            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHotListShortcutsFailedToBeRemoved);

            // One helper call removes the hot-list entries.
            AB_PermDeleteReturnArgs retArgs = app.ap_FrameworkHelper.am_PurgeHotList();

            // Fixed success text, since no single entry is involved.
            if (retArgs.ap_ReturnCode == "OK")
            {
                retArgs.ap_Messages = new List<AB_Message>() { new AB_Message(Resources.DescriptionResource.AllHotListShortcutsHaveBeenSuccessfullyRemoved) };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(retArgs.ap_ReturnCode, (retArgs.ap_Messages != null && retArgs.ap_Messages.Count > 0) ? string.Join("; ", retArgs.ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty);
        }

        /// <summary>
        /// The posted data binds to AB_HistoryEntity, the same type used for history, and the same
        /// five fields are read from it.
        /// </summary>
        [HttpPost()]
        public JsonResult am_AddHotList(AB_HistoryEntity hotListEntity)
        {
            //Get Application Object From HttpContext
            AB_MvcApplication app = this.HttpContext.ApplicationInstance as AB_MvcApplication;

            //app can not be null!
            if (app == null) return this.AB_JsonResult("ER", Resources.DescriptionResource.ApplicationInstanceIsNullHotListShortcutFailedToBeAdded);

            // FileObjectKey is Base64-decoded before the call, as for history and folder records.
            AB_HotListModel model = app.ap_FrameworkHelper.am_AddHotList(hotListEntity.ApplicationNumber,
                                                                         hotListEntity.ModuleNumber,
                                                                         hotListEntity.FileObjectName,
                                                                         hotListEntity.FileObjectKey.am_FromBase64String(),
                                                                         hotListEntity.Title);

            // Markup stays empty unless the add succeeds.
            string html = string.Empty;

            // Only an exact "OK" renders the new items and sets the success message.
            if(model.ap_ReturnCode == "OK")
            {
                //Render HotList Data As HTML
                html = this.am_RenderView<AB_HotListModel>("_OBMERA_HotListListItems", model);

                // The message is set after rendering, so the list-items view does not see it; it
                // fills its placeholder with the posted Title.
                model.ap_Messages = new List<AB_Message>()
                {
                    new AB_Message(string.Format(Resources.DescriptionResource.HotListShortcutWasSuccessfullyAdded, hotListEntity.Title))
                };
            }

            //Return Success Message Here!
            return this.AB_JsonResult(model.ap_ReturnCode, model.ap_MessageString, markup: html);
        }
        #endregion
    }
}
