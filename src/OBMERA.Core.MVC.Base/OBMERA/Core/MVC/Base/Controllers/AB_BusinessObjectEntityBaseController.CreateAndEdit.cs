/*
 * Provides the create and edit actions for a single entity type. The GET actions build a new
 * entity or fetch an existing one, put the module, title, display columns and style into ViewBag,
 * and return a partial view. The POST actions copy form values onto the entity, insert or update
 * it through ap_ViewModel, keep the returned messages in TempData and redirect as
 * am_GetRedirectAction decides. Create pre-fills foreign keys from an AB_ParentInfo stored in
 * session under "ParentInfo". A form-supplied return URL is followed only if _IsLocalReturnUrl
 * accepts it; otherwise the target falls back to "Detail".
 */
#region using

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Office;
using OBMERA.Core.NORSAVAN.PDFGenerator;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web.Mvc;

#endregion

namespace OBMERA.Core.MVC.Base.Controllers
{
    /// <summary>
    ///     Base class for Single Entity controllers
    /// </summary>
    /// <typeparam name="Tentity">Database entity type</typeparam>
    /// <typeparam name="TviewModel">ViewModel type</typeparam>
    /// <typeparam name="TdataMaps">Datamaps type</typeparam>
    public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps>
        : AB_BusinessObjectEntityBaseController
        where Tentity : AB_BusinessObjectEntityBase, new()
        where TviewModel : AB_ViewModel<Tentity>, new()
        where TdataMaps : AB_DataMaps, new()
    {
        /// <summary>
        ///     Default controller action incase not overridden in the controllers extending this class
        ///     ProTip: Overriding this and other framework functions is the expected behavior and encouraged.
        /// </summary>
        /// <param name="dbView"></param>
        /// <returns></returns>
        [HttpGet]
        protected PartialViewResult am_Create(string dbView = null)
        {
            // Only null selects the default view; an empty string is passed on unchanged.
            if (dbView == null) dbView = am_DefaultViewName();

            // The "as string" cast yields null when the route value is missing or not a string,
            // and then the module, history and title steps below are skipped.
            string strModuleNum = Request.RequestContext.RouteData.Values["modulenum"] as string;
            var entity = new Tentity();

            // Pre-fills the new entity's foreign keys so a child record opened from a parent shows
            // its link to that parent; the title below also switches to AddModeWithForeignKey in
            // this case.
            if (Session != null && Session["ParentInfo"] != null)
            {
                _SetForeignkeysFromParent(entity);
            }

            if (!string.IsNullOrWhiteSpace(strModuleNum))
            {
                // Looks up the module by its numeric route value; ViewBag.DisplayColumns later
                // drops audit-stamp columns, so the create form never shows them.
                AB_ModuleEntity module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(strModuleNum.am_ToInteger());

                //ViewBag.Module
                ViewBag.Module = module;

                //ViewBag.Title
                ViewBag.Title = entity.am_GetTitle(
                    Session["ParentInfo"] == null
                        ? AB_TitleMode.AddMode
                        : AB_TitleMode.AddModeWithForeignKey, module.ModuleName);
            }

            //ViewBag.DisplayColumns
            ViewBag.DisplayColumns = am_DisplayColumns(dbView, true).Where(
                c => !c.IsAuditStamp
                );

            //ViewBag.Style
            ViewBag.Style = "Create";

            // Runs after the standard ViewBag entries are set, so anything it assigns to the same
            // keys takes their place.
            am_SetOverridablePropertiesInViewBag();
            return PartialView(entity);
        }

        /// <summary>
        /// Checks whether a return URL points to this application
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private bool _IsLocalReturnUrl(string url)
        {
            // Null, empty or whitespace URLs are never followed.
            if (string.IsNullOrWhiteSpace(url)) return false;
            // Relative paths such as "/Main/Detail" are accepted here by the MVC local-URL check.
            if (Url.IsLocalUrl(url)) return true;

            return Request.Url != null
                   && Uri.TryCreate(url, UriKind.Absolute, out Uri uri)
                   && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                   && string.Equals(uri.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// To set ForeignKeys from Parent
        /// </summary>
        /// <param name="entity"></param>
        private void _SetForeignkeysFromParent(Tentity entity)
        {
            // Each guard in this method returns quietly and leaves the entity's keys untouched.
            if (Session == null || Session["ParentInfo"] == null)
            {
                return;
            }

            // A session value of another type gives null here and is ignored.
            var objInfo = Session["ParentInfo"] as AB_ParentInfo;
            if (objInfo == null)
            {
                return;
            }

            AB_ModuleEntity module = ap_FrameworkHelper.am_GetModuleByModuleNumber(objInfo.ap_ModuleNumber);
            if (module == null)
            {
                return;
            }

            AB_BusinessObjectEntityBase objParent = module.am_CreateDataEntity();
            if (objParent == null)
            {
                return;
            }

            // The parent is rebuilt only from its unique key: parsing the key fills the key
            // properties, and nothing else of the parent is loaded here.
            objParent.ap_UniqueKey = objInfo.ap_UniqueKey;
            objParent.am_ParseUniqueKeyIntoProperties();

            var objGetter = new AB_ParentKeyGetter();
            // Gathers the parent's values for the fields marked as foreign keys, to be copied into
            // the child.
            List<AB_KeyValueHolder> lstKeyValueHolder = objGetter.am_GetParentKeys(objParent,
                AB_DataShouldBePassed.ForeignKeyFields);

            // The setter is built for the entity's runtime type, which may be a subclass of
            // Tentity.
            var objSetter = new AB_ForeignKeySetter(entity.GetType());
            objSetter.am_SetParentKeys(lstKeyValueHolder, entity);
        }

        /// <summary>
        /// Posts the information filled in create screen and adds to database.
        /// </summary>
        /// <param name="collection">form collection</param>
        /// <returns>ActioNResult</returns>
        [HttpPost]
        protected ActionResult am_Create(FormCollection collection)
        {
            // The pressed button, context and return URL together pick the action to redirect to
            // after saving.
            string strRedirectAction = am_GetRedirectAction(collection["btnSubmit"], collection["ap_Context"],
                collection["ap_ReturnUrl"]);
            // A "Redirect" target whose URL fails the local check is downgraded to "Detail", so
            // only accepted URLs reach Redirect below.
            if (strRedirectAction == "Redirect" && !_IsLocalReturnUrl(collection["ap_ReturnUrl"]))
                strRedirectAction = "Detail";
            object strModuleNum = Request.RequestContext.RouteData.Values["modulenum"];
            try
            {
                var entity = new Tentity();
                
                entity.SetProperties(collection);

                // A non-null result switches the redirects below to their parent-aware forms.
                AB_ParentInfo objInfo = _SetParentInfo(collection, entity);

                bool blnValidData = entity.am_ValidateEntity(out ObservableCollection<AB_Message> errors);
                // Validation messages are added to ModelState keyed by each message's UniqueKey,
                // and execution continues to the insert either way.
                if (!blnValidData)
                {
                    foreach (AB_Message err in errors)
                    {
                        ModelState.AddModelError(err.UniqueKey, err.Text);
                    }
                }

                //Insert the row
                AB_InsertInputArgs args = AB_InsertInputArgs.am_CreateGenericInsertInputArgs(entity, 0, 0);
                // The insert's result carries a return code, messages and the stored entity used
                // for the redirect key.
                AB_InsertReturnArgs ret = ap_ViewModel.am_Insert(args);
                // Messages are stored before the return code is checked, so they are kept in
                // TempData even when the insert reports "ER".
                TempData["LastRetArgsMessages"] = ret.ap_Messages;

                // An "ER" return code becomes an exception whose text is the messages joined by
                // newlines, handled by the catch below.
                if (ret.ap_ReturnCode.Equals("ER"))
                    throw new ApplicationException(string.Join("\n", ret.am_MessageList()));

                /*
                 * Create the return URL for this component
                 */
                if (strRedirectAction == "Create")
                {
                    // With a parent, the next Create keeps the parent context so another child can
                    // be added straight away.
                    if (objInfo != null)
                    {
                        return RedirectToAction(strRedirectAction, "Main",
                            new { modulenum = strModuleNum, ap_ParentInfo = objInfo.ap_ParentInfo });
                    }
                    return RedirectToAction(strRedirectAction, "Main", new { modulenum = strModuleNum });
                }

                object objAction;
                if (objInfo != null)
                {
                    // With a parent, the redirect carries the parent's module number and trimmed
                    // key, not the new record's key.
                    objAction = new
                    {
                        ap_ParentModuleNum = objInfo.ap_ModuleNumber.ToString(),
                        ap_ParentUniqueKey = objInfo.ap_UniqueKey.Trim(),
                        modulenum = strModuleNum,
                        ap_Context = collection["ap_Context"],
                        ap_ReturnUrl = collection["ap_ReturnUrl"]
                    };
                    // With a parent present, a "Detail" target is replaced by "SubBrowser".
                    if (strRedirectAction == "Detail")
                        strRedirectAction = "SubBrowser";
                }
                else
                {
                    // Without a parent, the redirect points at the newly stored record using its
                    // trimmed unique key.
                    objAction = new
                    {
                        modulenum = strModuleNum,
                        record_unique_key = ret.ap_OutputEntity.ap_UniqueKey.Trim(),
                        ap_Context = collection["ap_Context"],
                        ap_ReturnUrl = collection["ap_ReturnUrl"]
                    };
                }

                if (strRedirectAction == "Redirect")
                    return Redirect(collection["ap_ReturnUrl"]);
                
                return RedirectToAction(strRedirectAction, "Main", objAction);
            }
            catch (Exception exception)
            {
                // Any exception in the try block renders the ExceptionError view with the
                // exception as its model.
                return View("ExceptionError", exception);
            }
        }

        /// <summary>
        /// Edit View
        /// </summary>
        /// <param name="searchEntity"></param>
        /// <param name="dbView"></param>
        /// <returns></returns>
        protected PartialViewResult am_Edit(Tentity searchEntity, string dbView = null)
        {
            if (dbView == null) dbView = am_DefaultViewName();

            string strModuleNum = Request.RequestContext.RouteData.Values["modulenum"] as string;
            // Loads the stored row that matches the key values in searchEntity.
            Tentity entity = am_FetchByMatch(searchEntity);

            if (!string.IsNullOrWhiteSpace(strModuleNum))
            {
                AB_ModuleEntity module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(strModuleNum.am_ToInteger());

                //ViewBag.Module
                ViewBag.Module = module;

                // The edited record is added to history only when a module number is in the route.
                ap_FrameworkHelper.am_AddHistory(module, entity);

                //ViewBag.Title
                ViewBag.Title = entity.am_GetTitle(AB_TitleMode.EditMode, module.ModuleName);
            }

            //Display Columns
            ViewBag.DisplayColumns = am_DisplayColumns(dbView, true).Where(
                c => !c.IsAuditStamp
                );

            //ViewBag.Style
            ViewBag.Style = "Edit";

            // Runs after the standard ViewBag entries, so anything it assigns to the same keys
            // takes their place.
            am_SetOverridablePropertiesInViewBag();
            return PartialView(entity);
        }

        /// <summary>
        /// Editing posts the fileds that have been changed.
        /// </summary>
        /// <param name="searchEntity">Contains Id of row to be edited</param>
        /// <param name="collection">Form Collection</param>
        /// <returns>ActionResult</returns>
        [HttpPost]
        protected ActionResult am_Edit(Tentity searchEntity, FormCollection collection)
        {
            var strRedirectAction = am_GetRedirectAction(collection["btnSubmit"], collection["ap_Context"],
                collection["ap_ReturnUrl"]);
            // Same downgrade as in create: an unaccepted return URL falls back to "Detail".
            if (strRedirectAction == "Redirect" && !_IsLocalReturnUrl(collection["ap_ReturnUrl"]))
                strRedirectAction = "Detail";
            object strModuleNum = Request.RequestContext.RouteData.Values["modulenum"];
            try
            {
                Tentity entity = am_FetchByMatch(searchEntity);
                // Form values are applied over the fetched row rather than over a new instance.
                entity.SetProperties(collection);

                //Update the row
                AB_UpdateInputArgs args = AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(entity, 0, 0);
                AB_UpdateReturnArgs ret = ap_ViewModel.am_Update(args);
                // Unlike create, the return code is checked first, so on "ER" the messages are not
                // put into TempData.
                if (ret.ap_ReturnCode.Equals("ER"))
                    throw new ApplicationException(string.Join("\n", ret.am_MessageList()));
                TempData["LastRetArgsMessages"] = ret.ap_Messages;

                // Create after an edit carries the context and return URL but no parent
                // information.
                if (strRedirectAction == "Create")
                    return RedirectToAction(strRedirectAction, "Main",
                        new { modulenum = strModuleNum, ap_Context = collection["ap_Context"], ap_ReturnUrl = collection["ap_ReturnUrl"] });

                if (strRedirectAction == "Redirect")
                    return Redirect(collection["ap_ReturnUrl"]);

                // The record key comes from searchEntity and is passed untrimmed, unlike the
                // trimmed key in create.
                return RedirectToAction(strRedirectAction, "Main", new
                {
                    modulenum = strModuleNum,
                    record_unique_key = searchEntity.ap_UniqueKey,
                    ap_Context = collection["ap_Context"],
                    ap_ReturnUrl = collection["ap_ReturnUrl"]
                });

            }
            catch (Exception exception)
            {
                // Any exception in the try block, including the "ER" one above, renders the
                // ExceptionError view.
                return View("ExceptionError", exception);
            }
        }
    }
}
