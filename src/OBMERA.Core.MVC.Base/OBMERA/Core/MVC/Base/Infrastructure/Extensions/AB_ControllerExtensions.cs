/*
 * Controller extension helpers for an MVC layer built on a framework helper that resolves module
 * entities by number or name. The two page builders check for a validated user, find the framework
 * helper on the controller or in session, resolve the module, store it in Session["Module"] and
 * fill ViewBag, then hand off to caller-supplied redirect and view delegates. Other helpers render
 * a view to a string, wrap replies in one JSON envelope shape, and stream a folder tree as nested
 * HTML lists. A static nullable field caches one configuration flag after its first read.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.MVC.Base.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace OBMERA.Core.MVC.Base.Infrastructure.Extensions
{
    public static class AB_ControllerExtensions
    {
        /// <summary>
        /// Holds the parsed NavigatorRecent.EnableTracking setting; it is null until
        /// ap_NavigatorRecentEnableTracking first reads the configuration.
        /// </summary>
        private static bool? _NavigatorRecentEnableTracking = null;

        /// <summary>
        /// Appends a timestamped line to a per-request list in ViewBag, creating the list on first
        /// use. The process id is right-aligned to five characters, so id 42 becomes "   42", and
        /// the time uses the round-trip "O" format.
        /// </summary>
        public static void am_DebugLog(this Controller controller, string message)
        {
            if (controller.ViewBag.DebugLog == null)
            {
                controller.ViewBag.DebugLog = new List<string>();
            }
            controller.ViewBag.DebugLog.Add(string.Format("{0,5:d} [{1:O}] {2}", Process.GetCurrentProcess().Id, DateTime.Now, message));
        }

        /// <summary>
        /// Get The AB_ModuleEntity for the given moduleNumber
        /// </summary>
        /// <param name="controller">AB_BaseController</param>
        /// <param name="moduleNumber">The module number of the module entity to query else the default module for this controller is returned </param>
        /// <param name="fh">NO LONGER NEEDED (CAN BE NULL). The AB_FrameworkHelper instance, obtained in factory if needed</param>
        /// <returns>AB_ModuleEntity for given module number, or the default module for the controller</returns>
        [Obsolete("The fh argument is no longer needed when controller is derived from AB_BaseController")]
        public static AB_ModuleEntity am_GetModuleEntity(this Controller controller, int? moduleNumber, AB_FrameworkHelper fh)
        {
            // Controllers derived from AB_BaseController forward to the two-argument overload and
            // ignore fh. For any other controller fh is the only source of modules and must not be
            // null.
            if (controller is AB_BaseController)
                return am_GetModuleEntity(controller as AB_BaseController, moduleNumber);

            // With no number the helper's default module is returned; otherwise the lookup is by
            // the number held in the nullable.
            return (!moduleNumber.HasValue) ? fh.ap_DefaultModule : fh.am_GetModuleByModuleNumber(Convert.ToInt32(moduleNumber));
        }

        /// <summary>
        /// Get The AB_ModuleEntity for the given moduleNumber
        /// </summary>
        /// <param name="controller">AB_BaseController</param>
        /// <param name="moduleNumber">The module number of the module entity to query else the default module for this controller is returned </param>
        /// <returns>AB_ModuleEntity for given module number, or the default module for the controller</returns>
        public static AB_ModuleEntity am_GetModuleEntity(this AB_BaseController controller, int? moduleNumber)
        {
            // Same rule as the obsolete overload, but the framework helper comes from the
            // controller itself.
            return (!moduleNumber.HasValue) ? controller.ap_FrameworkHelper.ap_DefaultModule : controller.ap_FrameworkHelper.am_GetModuleByModuleNumber(Convert.ToInt32(moduleNumber));
        }
        /// <summary>
        /// Get The AB_ModuleEntity for the given moduleName
        /// </summary>
        /// <param name="controller">AB_BaseController</param>
        /// <param name="moduleName">The module name of the module entity to query else the default module for this controller is returned </param>
        /// <param name="fh">NO LONGER NEEDED (CAN BE NULL). The AB_FrameworkHelper instance, obtained in factory is needed</param>
        /// <returns>AB_ModuleEntity for given module number, or the default module for the controller</returns>
        [Obsolete("The fh argument is no longer needed when controller is derived from AB_BaseController")]
        public static AB_ModuleEntity am_GetModuleEntity(this AB_BaseController controller, string moduleName, AB_FrameworkHelper fh)
        {
            // An extension method can be called on a null reference, so a null controller falls
            // through to the fh path below.
            if (controller != null)
                return am_GetModuleEntity(controller, moduleName);

            return (string.IsNullOrWhiteSpace(moduleName)) ? fh.ap_DefaultModule : fh.am_GetModuleByModuleName(moduleName);
        }

        /// <summary>
        /// Get The AB_ModuleEntity for the given moduleName
        /// </summary>
        /// <param name="controller">AB_BaseController</param>
        /// <param name="moduleName">The module name of the module entity to query else the default module for this controller is returned </param>
        /// <returns>AB_ModuleEntity for given module number, or the default module for the controller</returns>
        public static AB_ModuleEntity am_GetModuleEntity(this AB_BaseController controller, string moduleName)
        {
            // A null, empty or whitespace-only name selects the default module instead of a lookup
            // by name.
            return (string.IsNullOrWhiteSpace(moduleName)) ? controller.ap_FrameworkHelper.ap_DefaultModule : controller.ap_FrameworkHelper.am_GetModuleByModuleName(moduleName);
        }

        /// <summary>
        /// Builds the multi-record index page for a module. Unvalidated users are sent to
        /// Home/Index. context and record_unique_key are accepted but not read here.
        /// </summary>
        public static ActionResult am_IndexDisplay(this Controller controller, string modulenum, string style, Func<string, string, RedirectToRouteResult> redirectToActionDelegate, Func<string, object, ActionResult> viewDelegate, string viewName = "Index", string context = null, string record_unique_key = null)
        {
            if (controller.HttpContext.ApplicationInstance.ap_ValidatedUser() == null)
            {
                return redirectToActionDelegate("Index", "Home");
            }
            else
            {
                AB_FrameworkHelper fh;
                // Non-base controllers depend on an AB_FrameworkHelper having already been stored
                // in Session["FrameworkHelper"].
                if (controller is AB_BaseController)
                    fh = ((AB_BaseController)controller).ap_FrameworkHelper;
                else
                    fh = controller.Session["FrameworkHelper"] as AB_FrameworkHelper;

                // A missing module number is not an error: it is logged as a warning and the
                // default module is used below.
                if (string.IsNullOrWhiteSpace(modulenum))
                {
                    HttpContext.Current.ApplicationInstance.ap_Logger().am_WriteLog("AB_ControllerExtensions", OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Warning, "am_IndexDisplay", "am_IndexDisplay called with no module number. " + HttpContext.Current.Request.RawUrl);
                }

                int moduleNumber;
                // Three cases: blank gives the default module, a numeric string is looked up, and
                // a non-numeric string such as "abc" skips lookup and gives null, which leads to
                // the ModuleNotFound view.
                AB_ModuleEntity module = (string.IsNullOrWhiteSpace(modulenum)) ? controller.am_GetModuleEntity(new int?(), fh) : int.TryParse(modulenum, out moduleNumber) ? controller.am_GetModuleEntity(moduleNumber, fh) : null;

                if (module == null)
                {
                    // The warning is logged only when a number was supplied. A null default module
                    // for a blank number reaches ModuleNotFound without this log line.
                    if (!string.IsNullOrWhiteSpace(modulenum))
                        HttpContext.Current.ApplicationInstance.ap_Logger().am_WriteLog("AB_ControllerExtensions", OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Warning, "am_IndexDisplay", "Module number " + modulenum + " not returned by am_GetModuleEntity. " + HttpContext.Current.Request.RawUrl);

                    // The raw text is kept so the ModuleNotFound view can show exactly what was
                    // requested.
                    controller.ViewBag.ModuleNumber = modulenum;
                    return viewDelegate("ModuleNotFound", null);
                }
                else
                {
                    // Other actions in the session can read the resolved module from here.
                    controller.Session["Module"] = module;
                    // Style precedence is the argument, then the style remembered in session, then
                    // the DefaultMultiRecordStyle app setting, and finally "BlockList".
                    controller.ViewBag.Style = style ?? controller.Session["style"] ?? ConfigurationManager.AppSettings["DefaultMultiRecordStyle"] ?? "BlockList";

                    // Only an explicit choice is remembered, so a fallback style is never written
                    // back into session.
                    if (!string.IsNullOrWhiteSpace(style)) controller.Session["style"] = style;  // the user has selected a style that should alwasy be used when they indexDisplay module e.g. gridList

                    // Sub-browsers are loaded only for styles other than GridList and BlockList;
                    // with those two styles, ViewBag.SubBrowsers is not set here.
                    if (!controller.ViewBag.Style.Equals("GridList") && !controller.ViewBag.Style.Equals("BlockList"))
                    {
                        List<AB_StandardBaseInterfaceEntity> browsers = fh.am_GetSubBrowsersForModuleNumber(module.ModuleNumber);
                        controller.ViewBag.SubBrowsers = browsers;
                    }

                    IEnumerable<AB_ViewOption> views = fh.am_GetViewsForModuleNumber(module.ModuleNumber);
                    // if the querystring has sort data, mark the matching view as selected
                    string sortby = controller.Request.Params["sortby"];
                    // With a sortby value, each view's IsSelected is overwritten, so only views
                    // whose DataContext equals it end up selected. Without one, the selection
                    // flags are left as returned.
                    if(!string.IsNullOrWhiteSpace(sortby))
                    {
                        foreach(var v in views)
                        {
                            v.IsSelected = v.DataContext.Equals(sortby);
                        }
                    }
                    controller.ViewBag.DbViews = views;

                    var explorers = fh.am_GetDefaultModuleExplorerForModule(module);
                    controller.ViewBag.ModuleExplorer = explorers;
                    controller.ViewBag.ModuleType = module.ExplorerComponent;
                    controller.ViewBag.ExtensionAttributes = module.ap_ExplorerComponentAttributes;

                    // Records the module as recently visited unless the
                    // NavigatorRecent.EnableTracking setting turns this off.
                    if (ap_NavigatorRecentEnableTracking) fh.am_AddNavigatorRecent(module.ApplicationNumber, module.ModuleNumber);

                    // The module entity becomes the model of the requested view, which is "Index"
                    // unless the caller names another.
                    return viewDelegate(viewName, module);
                }
            }
        }

        /// <summary>
        /// Reads the setting once per process and caches it in the static field. A missing or
        /// unparsable value counts as true, so only a value that parses as false, such as "false"
        /// or "False", disables tracking.
        /// </summary>
        public static bool ap_NavigatorRecentEnableTracking
        {
            get
            {
                if(!_NavigatorRecentEnableTracking.HasValue)
                {
                    bool enableTracking = true;

                    if (!bool.TryParse(ConfigurationManager.AppSettings["NavigatorRecent.EnableTracking"], out enableTracking))
                        enableTracking = true;

                    _NavigatorRecentEnableTracking = enableTracking;
                }

                return _NavigatorRecentEnableTracking.Value;
            }
        }

        /// <summary>
        /// Builds the single-record detail page for a module. Its user check, helper lookup and
        /// module resolution match am_IndexDisplay. parentInfo is not read here.
        /// </summary>
        public static ActionResult am_DetailForm(this Controller controller, string modulenum, string record_unique_key, string style, Func<string, string, RedirectToRouteResult> redirectToActionDelegate, Func<string, object, ActionResult> viewDelegate, string error = "", string viewName = "Index", string parentInfo = null)
        {
            if (controller.HttpContext.ApplicationInstance.ap_ValidatedUser() == null)
            {
                return redirectToActionDelegate("Index", "Home");
            }
            else
            {
                AB_FrameworkHelper fh;
                if (controller is AB_BaseController)
                    fh = ((AB_BaseController)controller).ap_FrameworkHelper;
                else
                    fh = controller.Session["FrameworkHelper"] as AB_FrameworkHelper;

                if (string.IsNullOrWhiteSpace(modulenum))
                {
                    HttpContext.Current.ApplicationInstance.ap_Logger().am_WriteLog("AB_ControllerExtensions", OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Warning, "am_DetailForm", "am_DetailForm called with no module number. " + HttpContext.Current.Request.RawUrl);
                }

                int moduleNumber;
                // Blank gives the default module, numeric text is looked up, and non-numeric text
                // gives null.
                AB_ModuleEntity module = (string.IsNullOrWhiteSpace(modulenum)) ? controller.am_GetModuleEntity(new int?(), fh) : int.TryParse(modulenum, out moduleNumber) ? controller.am_GetModuleEntity(moduleNumber, fh) : null;
                if (module == null)
                {
                    // we could not find the module!
                    if (!string.IsNullOrWhiteSpace(modulenum))
                        HttpContext.Current.ApplicationInstance.ap_Logger().am_WriteLog("AB_ControllerExtensions", OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Warning, "am_DetailForm", "Module number " + modulenum + " not returned by am_GetModuleEntity. " + HttpContext.Current.Request.RawUrl);

                    controller.ViewBag.ModuleNumber = modulenum;
                    return viewDelegate("ModuleNotFound", null);
                }
                else
                {
                    controller.Session["Module"] = module;

                    var explorers = fh.am_GetDefaultModuleExplorerForModule(module);
                    controller.ViewBag.ModuleExplorer = explorers;
                    controller.ViewBag.ModuleType = module.ExplorerComponent;
                    controller.ViewBag.ExtensionAttributes = module.ap_ExplorerComponentAttributes;
                    // Unlike the index page, the style is passed through as given, with no session
                    // or configuration fallback, and it is not remembered.
                    controller.ViewBag.Style = style;
                    controller.ViewBag.UniqueKey = record_unique_key;
                    controller.ViewBag.Error = error;

                    // Sub-browsers are always loaded for the detail form, whatever the style.
                    List<AB_StandardBaseInterfaceEntity> browsers = fh.am_GetSubBrowsersForModuleNumber(module.ModuleNumber);
                    controller.ViewBag.SubBrowsers = browsers;

                    return viewDelegate(viewName, module);
                }
            }
        }// am_DetailForm

        /// <summary>
        /// With no layout it looks for a partial view; with a layout it looks for a full view using
        /// that layout. If either finds nothing it retries as a full view with no master before
        /// giving up.
        /// </summary>
        private static IView _am_LookupView(ControllerContext context, string view, string layoutView = null)
        {
            ViewEngineResult result;
            if(string.IsNullOrWhiteSpace(layoutView))
                result = ViewEngines.Engines.FindPartialView(context, view);
            else
                result = ViewEngines.Engines.FindView(context, view, layoutView);

            if (result == null || result.View == null)
                result = ViewEngines.Engines.FindView(context, view, null);

            // When no view is found, the searched locations are joined one per line into the
            // FileNotFoundException message.
            if (result == null || result.View == null)
            {
                string searched = string.Join("\n", result.SearchedLocations);

                throw new FileNotFoundException("'" + view + "' not found in:\n" + searched);
            }

            return result.View;
        }

        /// <summary>
        /// Renders a view to a string instead of the response. The model is assigned to the
        /// controller's own ViewData, so it is still set after the call returns.
        /// </summary>
        public static string am_RenderView<T>(this Controller controller, string view, T model, string layoutView = null)
        {
            IView viewObj = _am_LookupView(controller.ControllerContext, view, layoutView);

            controller.ViewData.Model = model;

            var sw = new StringWriter();
            var htw = new HtmlTextWriter(sw);
            // Render the view into this HtmlTextWriter
            viewObj.Render(new ViewContext(controller.ControllerContext, viewObj, controller.ViewData, controller.TempData, htw), htw);

            // Return the string that the view generated.
            return sw.ToString();
        }
        /// <summary>
        /// Same as the generic overload, but it clears the controller's ViewData.Model before
        /// rendering, so a model set earlier is lost.
        /// </summary>
        public static string am_RenderView(this Controller controller, string view, string layoutView = null)
        {
            IView viewObj = _am_LookupView(controller.ControllerContext, view, layoutView);

            controller.ViewData.Model = null;

            var sw = new StringWriter();
            var htw = new HtmlTextWriter(sw);
            // Render the view into this HtmlTextWriter
            viewObj.Render(new ViewContext(controller.ControllerContext, viewObj, controller.ViewData, controller.TempData, htw), htw);

            // Return the string that the view generated.
            return sw.ToString();
        }

        /// <summary>
        /// Wraps every reply in one envelope with fixed property names. Clients get ResultCode,
        /// Message, Markup, Refresh, Url, Submit, Dialog, PostValues, Exception and AdditionalData
        /// whichever fields the caller fills.
        /// </summary>
        public static JsonResult AB_JsonResult(this Controller controller
                                              , String resultCode = "OK"
                                              , String message = ""
                                              , String markup = null
                                              , bool refresh = false
                                              , String urlForward = null
                                              , bool submit = false
                                              , AB_DialogModel dialog = null
                                              , List<AB_CommandPostHelper> postValues = null
                                              , JsonRequestBehavior behavior = JsonRequestBehavior.AllowGet
                                              , Exception exception = null
                                              , Object additionalData = null
                                              , Encoding contentEncoding = null
                                              , int? maxJsonLength = null
                                              , int? recursionLimit = null)
        {
            var jsonResult = new JsonResult
            {
                ContentType = "text/json",  // might need to be json, but Chrome throws error on parse.
                JsonRequestBehavior = behavior,
                Data = new
                {
                    ResultCode = resultCode,
                    Message = message,
                    Markup = markup,
                    Refresh = refresh,
                    Url = urlForward,
                    Submit = submit,
                    Dialog = dialog,
                    PostValues = postValues,
                    Exception = exception == null ? "" : exception.ToString(),
                    AdditionalData = additionalData
                }
            };

            // Encoding, maximum length and recursion limit are set only when supplied, so
            // JsonResult's own defaults apply otherwise.
            if(contentEncoding != null) jsonResult.ContentEncoding = contentEncoding;
            // these appear to be nulls by default.
            if (maxJsonLength.HasValue) jsonResult.MaxJsonLength = maxJsonLength;
            if (recursionLimit.HasValue) jsonResult.RecursionLimit = recursionLimit;

            return jsonResult;
        }

        public static JsonResult AB_JsonNotAuthorizedResult(this Controller controller)
        {
            // Uses the "ER" result code with a fixed message and every other envelope field at its
            // default.
            return controller.AB_JsonResult("ER", "Not Authorized");
        }

        public static JsonResult AB_JsonErrorResult(this Controller controller, string message, string markup = "", Exception exception = null)
        {
            // The arguments are positional, so they must follow AB_JsonResult's parameter order;
            // the exception lands in the tenth parameter after behavior.
            return controller.AB_JsonResult("ER", message, markup, false, null, false, null, null, JsonRequestBehavior.AllowGet, exception);
        }

        /// <summary>
        /// An iterator, so nothing is written until the caller enumerates it. A null or empty
        /// sequence writes nothing at all, not even the ul.
        /// </summary>
        public static IEnumerable<AB_HierarchyNode<AB_FoldersFavoritesEntity>> am_WriteFolderTree(this IEnumerable<AB_HierarchyNode<AB_FoldersFavoritesEntity>> composites, HtmlTextWriter writer)
        {
            if (composites != null && composites.Any())
            {
                // Each call that produces output gives its ul the same id, ManageFolderTree.
                writer.AddAttribute(HtmlTextWriterAttribute.Id, "ManageFolderTree");
                writer.RenderBeginTag(HtmlTextWriterTag.Ul);

                foreach (AB_HierarchyNode<AB_FoldersFavoritesEntity> composite in composites)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Li);

                    // The link does not navigate; the folder id is carried in the data-fid
                    // attribute.
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:void(0);");
                    writer.AddAttribute("data-fid", composite.Entity.FolderID.ToString());
                    writer.RenderBeginTag(HtmlTextWriterTag.A);

                    writer.AddAttribute(HtmlTextWriterAttribute.Src, "/AB_Content/img/AcceleratorCore/Folder.png");
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();

                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    // The folder name is HTML-encoded before it is written.
                    writer.Write(HttpUtility.HtmlEncode(composite.Entity.FolderName));
                    writer.RenderEndTag();

                    // Closes the anchor. The li stays open while the node is yielded.
                    writer.RenderEndTag();

                    // Give a chance to serialize the children
                    yield return composite;

                    // The li is closed only when the caller asks for the next node. The ul is
                    // closed only after the last node, so the sequence must be enumerated to the
                    // end for the tags to balance.
                    writer.RenderEndTag();
                }

                writer.RenderEndTag();
            }
        }

    }
}
