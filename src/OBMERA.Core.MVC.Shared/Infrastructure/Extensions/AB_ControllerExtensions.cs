/*
 * Extension methods for MVC controllers that look up a module entity by number or name through the
 * framework helper and fill ViewBag and Session for module list and detail pages. They also render
 * a view to a string, build a common JSON reply shape and write a folder tree as nested HTML.
 * am_IndexDisplay and am_DetailForm follow the same order: check the validated user, pick the
 * helper, resolve the module, store it in Session["Module"], then load explorer and sub-browser
 * data. Their final results come from delegates passed in by the calling controller. A static
 * flag, read once from app settings, decides whether index visits are recorded as recent
 * navigation.
 */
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
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Shared.Controllers;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Extensions
{
    public static class AB_ControllerExtensions
    {
        /// <summary>
        /// Holds the parsed NavigatorRecent.EnableTracking setting; null means it has not been read
        /// yet, so the settings lookup happens on first use only.
        /// </summary>
        private static bool? _NavigatorRecentEnableTracking;
        /// <summary>
        /// am_DebugLog
        /// </summary>
        public static void am_DebugLog(this Controller controller, string message)
        {
            // ViewBag is dynamic, so the list is created on first use and kept for the rest of the
            // request. Each line shows the process id right-aligned to width 5 (pid 42 becomes
            // three spaces then 42), a round-trip "O" timestamp, then the message.
            dynamic viewBag = controller.ViewBag;
            if (viewBag.DebugLog == null)
            {
                viewBag.DebugLog = new List<string>();
            }
            viewBag.DebugLog.Add(string.Format("{0,5:d} [{1:O}] {2}", Process.GetCurrentProcess().Id, DateTime.Now, message));
        }

        [Obsolete("The fh argument is no longer needed when controller is derived from AB_BaseController")]
        public static AB_ModuleEntity am_GetModuleEntity(this Controller controller, int? moduleNumber, AB_FrameworkHelper fh)
        {
            // For a base controller the passed fh is ignored and the controller's own helper is
            // used. Otherwise a null number gives fh's default module, and any other value is
            // looked up by number.
            if (controller is AB_BaseController) return am_GetModuleEntity(controller as AB_BaseController, moduleNumber);
            else return !moduleNumber.HasValue ? fh.ap_DefaultModule : fh.am_GetModuleByModuleNumber(Convert.ToInt32(moduleNumber));
        }

        public static AB_ModuleEntity am_GetModuleEntity(this AB_BaseController controller, int? moduleNumber)
        {
            // A null moduleNumber selects the helper's default module rather than failing.
            return !moduleNumber.HasValue ? controller.ap_FrameworkHelper.ap_DefaultModule : controller.ap_FrameworkHelper.am_GetModuleByModuleNumber(Convert.ToInt32(moduleNumber));
        }

        [Obsolete("The fh argument is no longer needed when controller is derived from AB_BaseController")]
        public static AB_ModuleEntity am_GetModuleEntity(this AB_BaseController controller, string moduleName, AB_FrameworkHelper fh)
        {
            // An extension method can be called on a null controller, and fh is only used in that
            // case. A null, empty or whitespace name gives the default module.
            if (controller != null) return am_GetModuleEntity(controller, moduleName);
            else return (string.IsNullOrWhiteSpace(moduleName)) ? fh.ap_DefaultModule : fh.am_GetModuleByModuleName(moduleName);
        }

        public static AB_ModuleEntity am_GetModuleEntity(this AB_BaseController controller, string moduleName)
        {
            return (string.IsNullOrWhiteSpace(moduleName)) ? controller.ap_FrameworkHelper.ap_DefaultModule : controller.ap_FrameworkHelper.am_GetModuleByModuleName(moduleName);
        }



        /// <summary>
        /// Shows a module's list page. Blank modulenum falls back to the default module,
        /// non-numeric text or an unknown number gives the ModuleNotFound view, and a found module
        /// gets style, views, sort selection, explorer data and optional recent tracking before
        /// viewName is returned with the module as model.
        /// </summary>
        public static ActionResult am_IndexDisplay(this Controller controller,
                                                    string modulenum,
                                                    string style,
                                                    Func<string, string, RedirectToRouteResult> redirectToActionDelegate,
                                                    Func<string, object, ActionResult> viewDelegate,
                                                    string viewName = "Index", string context = null, string record_unique_key = null)
        {

            // Without a validated user the request is sent to Home/Index before any module or
            // session work.
            if (controller.HttpContext.ApplicationInstance.ap_ValidatedUser() == null)
                return redirectToActionDelegate("Index", "Home");
            AB_ModuleEntity ae;
            AB_FrameworkHelper fh;

            if (controller is AB_BaseController) fh = (controller as AB_BaseController).ap_FrameworkHelper;
            else fh = controller.HttpContext.ApplicationInstance.ap_FrameworkHelper();
            
            // A blank number is only logged here; processing goes on with the default module.
            if (string.IsNullOrWhiteSpace(modulenum))
            {
                AB_MvcApplicationExtensions.ap_Logger(HttpContext.Current.ApplicationInstance).am_WriteLog("AB_ControllerExtensions", AB_LogLevel.WARN, "am_IndexDisplay",
                "am_IndexDisplay called with no module number. " + HttpContext.Current.Request.RawUrl);
            }
            int ac_moduleNumber;
            // Blank gives the default module, digits are looked up, and text that fails
            // int.TryParse (for example "abc") yields null with no lookup.
            ae = string.IsNullOrWhiteSpace(modulenum) ? am_GetModuleEntity(controller, (int?)null, fh) : int.TryParse(modulenum, out ac_moduleNumber) ? am_GetModuleEntity(controller, ac_moduleNumber, fh) : null;

            if (ae == null)
            {
                // The warning is skipped for a blank number, since that case was already logged
                // above.
                if (!string.IsNullOrWhiteSpace(modulenum))
                    AB_MvcApplicationExtensions.ap_Logger(HttpContext.Current.ApplicationInstance).am_WriteLog("AB_ControllerExtensions", AB_LogLevel.WARN, "am_IndexDisplay",
                    "Module number " + modulenum + " not returned by am_GetModuleEntity. " + HttpContext.Current.Request.RawUrl);
                controller.ViewBag.ModuleNumber = modulenum;
                return viewDelegate("ModuleNotFound", null);
            }

            // The resolved module is kept in session for later requests.
            controller.Session["Module"] = ae;
            // Precedence is argument, then session, then the DefaultMultiRecordStyle setting, then
            // "BlockList". ?? tests only for null, so an empty style argument becomes "" here.
            controller.ViewBag.Style = style ?? controller.Session["style"] ?? ConfigurationManager.AppSettings["DefaultMultiRecordStyle"] ?? "BlockList";
            // Only a non-blank style is remembered, so a later call without a style reuses it from
            // session.
            if (!string.IsNullOrWhiteSpace(style))
                controller.Session["style"] = style;

            // The comparison is case-sensitive. Sub-browsers are loaded for every style except
            // exactly "GridList" and "BlockList".
            if (!controller.ViewBag.Style.Equals("GridList") && !controller.ViewBag.Style.Equals("BlockList"))
            {
                var ae_subbrowsers = fh.am_GetSubBrowsersForModuleNumber(ae.ModuleNumber);
                controller.ViewBag.SubBrowsers = ae_subbrowsers;
            }

            IEnumerable<AB_ViewOption> ae_views = fh.am_GetViewsForModuleNumber(ae.ModuleNumber);

            var ac_sortvalue = controller.Request.Params["sortby"];
            // With a sortby value, every view is marked selected only when its DataContext equals
            // it, so at most the matching views stay selected. Without one, IsSelected is left as
            // the helper returned it.
            if (!string.IsNullOrWhiteSpace(ac_sortvalue))
            {
                foreach (var ac_view in ae_views)
                {
                    ac_view.IsSelected = ac_view.DataContext.Equals(ac_sortvalue);
                }
            }

            controller.ViewBag.DbViews = ae_views;

            var ae_moduleExplorerEntity = fh.am_GetDefaultModuleExplorerForModule(ae);
            var ac_explorerComponent = ae.ExplorerComponent;
            controller.ViewBag.ModuleExplorer = ae_moduleExplorerEntity;
            controller.ViewBag.ModuleType = ac_explorerComponent;
            controller.ViewBag.ExtensionAttributes = ae.ap_ExplorerComponentAttributes;

            // The flag is read once per application domain, so a changed setting takes effect only
            // after a restart.
            if (ap_NavigatorRecentEnableTracking)
                fh.am_AddNavigatorRecent(ae.ApplicationNumber, ae.ModuleNumber);

            return viewDelegate(viewName, ae);
        }

        /// <summary>
        /// ap_NavigatorRecentEnableTracking
        /// </summary>
        public static bool ap_NavigatorRecentEnableTracking
        {
            get
            {
                // A missing or unparseable setting gives true. Only a value bool.TryParse reads as
                // false, such as "False", turns tracking off.
                if (_NavigatorRecentEnableTracking == null)
                {
                    bool out_enableTracking = true;
                    if (!bool.TryParse(ConfigurationManager.AppSettings["NavigatorRecent.EnableTracking"], out out_enableTracking)) out_enableTracking = true;
                    _NavigatorRecentEnableTracking = out_enableTracking;
                }
                return _NavigatorRecentEnableTracking.Value;
            }
        }

        /// <summary>
        /// Shows one record form for a module. Lookup and ModuleNotFound handling match
        /// am_IndexDisplay, but the style is used exactly as passed, with no session or config
        /// fallback, and sub-browsers are always loaded.
        /// </summary>
        public static ActionResult am_DetailForm(this Controller controller,
                                                string modulenum,
                                                string record_unique_key,
                                                string style,
                                                Func<string, string, RedirectToRouteResult> redirectToActionDelegate,
                                                Func<string, object, ActionResult> viewDelegate,
                                                string error = "", string viewName = "Index", string parentInfo = null)
        {

            if (controller.HttpContext.ApplicationInstance.ap_ValidatedUser() == null)
                return redirectToActionDelegate("Index", "Home");
            AB_ModuleEntity ae;
            AB_FrameworkHelper fh;

            if (controller is AB_BaseController) fh = (controller as AB_BaseController).ap_FrameworkHelper;
            else fh = controller.HttpContext.ApplicationInstance.ap_FrameworkHelper();
            
            // Logged only; a blank number still resolves to the default module.
            if (string.IsNullOrWhiteSpace(modulenum))
            {
                AB_MvcApplicationExtensions.ap_Logger(HttpContext.Current.ApplicationInstance).am_WriteLog("AB_ControllerExtensions", AB_LogLevel.WARN, "am_DetailForm",
                "am_DetailForm called with no module number. " + HttpContext.Current.Request.RawUrl);
            }
            int ac_moduleNumber;
            // Blank gives the default module, digits are looked up, and non-numeric text yields
            // null and the ModuleNotFound view.
            ae = string.IsNullOrWhiteSpace(modulenum) ? am_GetModuleEntity(controller, (int?)null, fh) : int.TryParse(modulenum, out ac_moduleNumber) ? am_GetModuleEntity(controller, ac_moduleNumber, fh) : null;

            if (ae == null)
            {
                if (!string.IsNullOrWhiteSpace(modulenum))
                    AB_MvcApplicationExtensions.ap_Logger(HttpContext.Current.ApplicationInstance).am_WriteLog("AB_ControllerExtensions", AB_LogLevel.WARN, "am_DetailForm",
                                        "Module number " + modulenum + " not returned by am_GetModuleEntity. " + HttpContext.Current.Request.RawUrl);
                controller.ViewBag.ModuleNumber = modulenum;
                return viewDelegate("ModuleNotFound", null);
            }

            // Stored in session as the index page does, before the record-specific ViewBag values
            // are set.
            controller.Session["Module"] = ae;
            var ae_moduleExplorerEntity = fh.am_GetDefaultModuleExplorerForModule(ae);
            var ac_explorerComponent = ae.ExplorerComponent;
            controller.ViewBag.ModuleExplorer = ae_moduleExplorerEntity;
            controller.ViewBag.ModuleType = ac_explorerComponent;
            controller.ViewBag.ExtensionAttributes = ae.ap_ExplorerComponentAttributes;

            // The style is not written to session here, so a style chosen on a detail form does
            // not change the list page's remembered style.
            controller.ViewBag.Style = style;
            controller.ViewBag.UniqueKey = record_unique_key;
            controller.ViewBag.Error = error;

            var ae_subbrowsers = fh.am_GetSubBrowsersForModuleNumber(ae.ModuleNumber);
            controller.ViewBag.SubBrowsers = ae_subbrowsers;

            return viewDelegate(viewName, ae);
        }


        /// <summary>
        /// Looks up a view for rendering
        /// http://stackoverflow.com/questions/483091/render-a-view-as-a-string
        /// </summary>
        /// <param name="context">The controller context.</param>
        /// <param name="view">Name of the view.</param>
        /// <param name="layoutView">Layout view to use if needed.</param>
        /// <returns></returns>
        private static IView _am_LookupView(ControllerContext context, string view, string layoutView = null)
        {
            var engines = ViewEngines.Engines;

            // html
            ViewEngineResult viewEngineResult;
            // Without a layout the view is found as a partial. If that fails, or a layout was
            // given and failed, FindView is retried with no master.
            if (String.IsNullOrWhiteSpace(layoutView))
                viewEngineResult = engines.FindPartialView(context, view);
            else viewEngineResult = engines.FindView(context, view, layoutView);
            if (viewEngineResult == null || viewEngineResult.View == null)
            {
                viewEngineResult = engines.FindView(context, view, null);
            }

            if (viewEngineResult == null || viewEngineResult.View == null)
            {
                // The locations listed are those searched by the last lookup attempt, one per
                // line.
                var locations = string.Join("\n", viewEngineResult.SearchedLocations);
                throw new FileNotFoundException("'" + view + "' not found in:\n" + locations);
            }

            return viewEngineResult.View;
        }

        public static string am_RenderView<T>(this Controller controller, string view, T model, string layoutView = null)
        {
            // Throws FileNotFoundException when no engine finds the view.
            var viewResult = _am_LookupView(controller.ControllerContext, view, layoutView);

            // render
            controller.ViewData.Model = (object)model;
            var stringBuilder = new System.Text.StringBuilder();
            var stringWriter = new StringWriter(stringBuilder);
            var htmlTextWriter = new HtmlTextWriter(stringWriter);
            // Output goes through the HtmlTextWriter into the StringBuilder, and the collected
            // markup is returned as a string.
            viewResult.Render(new ViewContext(controller.ControllerContext, viewResult, controller.ViewData, controller.TempData, htmlTextWriter), htmlTextWriter);
            return stringWriter.ToString();
        }

        public static string am_RenderView(this Controller controller, string view, string layoutView = null)
        {
            var viewResult = _am_LookupView(controller.ControllerContext, view, layoutView);

            // render
            controller.ViewData.Model = null;
            var stringBuilder = new System.Text.StringBuilder();
            var stringWriter = new StringWriter(stringBuilder);
            var htmlTextWriter = new HtmlTextWriter(stringWriter);
            viewResult.Render(new ViewContext(controller.ControllerContext, viewResult, controller.ViewData, controller.TempData, htmlTextWriter), htmlTextWriter);
            return stringWriter.ToString();
        }



        public static JsonResult AB_JsonResult(this Controller controller, string resultCode = "OK",
                                                string message = "",  
                                                object output = null, 
                                                string markup = null,
                                                JsonRequestBehavior behavior = JsonRequestBehavior.AllowGet,
                                                Exception exception = null,
                                                Encoding contentEncoding = null,
                                                int? maxJsonLength = null,
                                                int? recursionLimit = null)
        {
            // Every reply has the same five fields. For example, AB_JsonErrorResult("Bad") gives
            // ResultCode "ER", Message "Bad", Output null, Markup "" and Exception "".
            var jsonResult = new JsonResult()
            {
                ContentType = "text/json",
                JsonRequestBehavior = behavior,
                Data = new { ResultCode = resultCode, Message = message, Output = output, Markup = markup, Exception = exception == null ? "" : exception.ToString() }
            };
            // Each optional setting replaces the JsonResult default only when a value is given.
            if (contentEncoding != null) jsonResult.ContentEncoding = contentEncoding;
            if (maxJsonLength != null) jsonResult.MaxJsonLength = maxJsonLength;
            if (recursionLimit != null) jsonResult.RecursionLimit = recursionLimit;
            return jsonResult;
        }
        public static JsonResult AB_JsonNotAuthorizedResult(this Controller controller)
        {
            // Uses the default empty Output, so callers can tell this case apart only by the
            // message text.
            return controller.AB_JsonResult("ER", "Not Authorized");
        }
        public static JsonResult AB_JsonErrorResult(this Controller controller, string message, string markup = "", Exception exception = null)
        {
            // Output is always null for errors; the exception, if any, appears as its full
            // ToString text.
            return controller.AB_JsonResult("ER", message, null, markup, exception: exception);
        }


        /// <summary>
        /// Lazy iterator: nothing is written until the caller enumerates it, and null or empty
        /// input writes nothing. Each node is yielded while its li is still open, so the caller can
        /// write nested content, such as a child tree, inside that item.
        /// </summary>
        public static IEnumerable<AB_HierarchyNode<AB_FoldersFavoritesEntity>> am_WriteFolderTree(this IEnumerable<AB_HierarchyNode<AB_FoldersFavoritesEntity>> composites, HtmlTextWriter writer)
        {
            if (composites != null && composites.Any())
            {
                // AddAttribute applies to the next RenderBeginTag, so each attribute is added just
                // before its tag.
                writer.AddAttribute(HtmlTextWriterAttribute.Id, "ManageFolderTree");
                writer.RenderBeginTag(HtmlTextWriterTag.Ul);
                foreach (var comp in composites)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Li);
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:void(0);");
                    writer.AddAttribute("data-fid", comp.Entity.FolderID.ToString());
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, "/AB_Content/img/AcceleratorCore/Folder.png");
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    // Closes the img, then the span and the anchor are closed in turn, leaving
                    // only the li open.
                    writer.RenderEndTag();
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    // The folder name is HTML-encoded; the id goes into data-fid as plain text.
                    writer.Write(HttpUtility.HtmlEncode(comp.Entity.FolderName));
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    // Control returns to the caller here with the li still open; it is closed only
                    // when the next item is requested.
                    yield return comp;
                    writer.RenderEndTag();
                }
                // The ul is closed only when enumeration completes; a caller that stops early
                // leaves the ul and the current li open.
                writer.RenderEndTag();
            }
        }
    }
}
