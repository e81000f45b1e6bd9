using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Infrastructure;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Validation;
using OBMERA.Core.MVC.Base.Infrastructure.Routing;
using OBMERA.Core.MVC.Base.Models;
using NORSAVAN.PropCodeValueDataEntity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;

namespace OBMERA.Core.MVC.Base.Infrastructure.Helpers
{
    /// <summary>
    /// HTML helpers that extend the RequestContext rather than just the ViewContext.
    /// </summary>
    public static class AB_HtmlHelpers
    {

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// Framework Helper
        //////////////////////////////////////////////////////////////////////////////////////////

        private static AB_FrameworkHelper _ap_FrameworkHelper { get { return HttpContext.Current.ApplicationInstance.ap_FrameworkHelper(); } }

        /// <summary>
        /// Get the helper instance of AB_FrameworkHelper.
        /// </summary>
        /// <param name="html">The <see cref="HtmlHelper"/></param>
        /// <returns>The helper instance.</returns>
        public static AB_FrameworkHelper ap_FrameworkHelper(this HtmlHelper html)
        {
            var frameworkHelper = html.ViewContext.RequestContext.HttpContext.ApplicationInstance.ap_FrameworkHelper();
            return frameworkHelper;
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// BUILD DATE/TIME
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Read the link time stamp from the assembly's COFF file header.
        /// </summary>
        private static DateTime GetBuildDateTime(Assembly assembly)
        {
            if (File.Exists(assembly.Location))
            {
                var buffer = new byte[Math.Max(Marshal.SizeOf(typeof(_IMAGE_FILE_HEADER)), 4)];
                using (var fileStream = new FileStream(assembly.Location, FileMode.Open, FileAccess.Read))
                {
                    fileStream.Position = 0x3C;
                    fileStream.Read(buffer, 0, 4);
                    fileStream.Position = BitConverter.ToUInt32(buffer, 0); // COFF header offset
                    fileStream.Read(buffer, 0, 4); // "PE\0\0"
                    fileStream.Read(buffer, 0, buffer.Length);
                }
                var pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                try
                {
                    var coffHeader = (_IMAGE_FILE_HEADER)Marshal.PtrToStructure(
                        pinnedBuffer.AddrOfPinnedObject(), typeof(_IMAGE_FILE_HEADER));

                    return TimeZone.CurrentTimeZone.ToLocalTime(
                        new DateTime(1970, 1, 1) + new TimeSpan(coffHeader.TimeDateStamp * TimeSpan.TicksPerSecond));
                }
                finally
                {
                    pinnedBuffer.Free();
                }
            }

            return new DateTime();
        }

        /// <summary>
        /// Get the build date/time of this assembly
        /// </summary>
        /// <returns>The build date.</returns>
        public static DateTime am_BuildDateTime()
        {
            var val = GetBuildDateTime(Assembly.GetExecutingAssembly());
            return val;
        }

        /// <summary>
        /// Get a unique build identifier for the page.
        /// </summary>
        /// <param name="html">HTML helper invocation object.</param>
        /// <param name="assembly">Assembly (defaults to executing assembly).</param>
        /// <returns>A unique build identifier tied to the build date/time, in ticks.</returns>
        public static MvcHtmlString am_UniqueBuildIdentifier(this HtmlHelper html, Assembly assembly = null)
        {
            if (assembly == null)
                assembly = Assembly.GetExecutingAssembly();

            return new MvcHtmlString(GetBuildDateTime(assembly).Ticks.ToString());
        }

        /// <summary>
        /// Render a module's action.
        /// </summary>
        /// <param name="html">HTML helper invocation object.</param>
        /// <param name="actionName">The action name.</param>
        /// <param name="module">The module.</param>
        /// <param name="routeValues">Any additional route values to pass to the action.</param>
        public static void am_RenderModuleAction(this HtmlHelper html, string actionName, AB_ModuleEntity module, object routeValues = null)
        {
            // Check to see if its module has a controller first
            if (AB_MvcApplication.am_ModuleControllerExists(module.Namespace, true))
            {
                // If so then call its action.
                var additionalParams =
                    routeValues == null
                    ? new RouteValueDictionary()
                    : new RouteValueDictionary(routeValues);
                additionalParams["modulenum"] = module.ModuleNumber;

                html.RenderAction(actionName, module.Namespace, additionalParams);
            }
            else if (module.ExplorerComponent.ToUpper() == "AB_STATICWEBCONTENT")
            {
                // If not then call the AB_StaticWebContent controller
                var additionalParams =
                    routeValues == null
                    ? new RouteValueDictionary()
                    : new RouteValueDictionary(routeValues);
                additionalParams["modulenum"] = module.ModuleNumber;

                html.RenderAction(actionName, "AB_StaticWebContent", additionalParams);
            }
            else if (module.ExplorerComponent.ToUpper() == "AB_NEWSEXPLORER" ||
                     module.ExplorerComponent.ToUpper() == "AB_NEWSLETTEREXPLORER" ||
                     module.ExplorerComponent.ToUpper() == "AB_EVENTSEXPLORER")
            {
                // If not then call the Listing controller
                var additionalParams =
                    routeValues == null
                    ? new RouteValueDictionary()
                    : new RouteValueDictionary(routeValues);
                additionalParams["modulenum"] = module.ModuleNumber;

                html.RenderAction(actionName, "AB_Listing", additionalParams);
            }
            else
            {
                // Send back the missing controller view
                var additionalViewData =
                    routeValues == null
                    ? new ViewDataDictionary()
                    : new ViewDataDictionary(routeValues);
                additionalViewData.Add("ActionName", actionName);

                html.RenderPartial("_ModuleControllerMissing", module, additionalViewData);
            }
        }
        /// <summary>
        /// Render the module's form
        /// </summary>
        /// <param name="html">HTML helper invocation object.</param>
        /// <param name="actionName">The action name.</param>
        /// <param name="module">The module.</param>
        /// <param name="routeValues">Any additional route values to pass to the action.</param>
        /// <param name="formMethod">The form method - HTTP POST which is the default.</param>
        /// <param name="htmlAttributes">HTML Attributes for this object.</param>
        /// <returns>The MvcForm instance.</returns>
        public static MvcForm am_BeginModuleForm(this HtmlHelper html, string actionName, AB_ModuleEntity module, object routeValues = null, FormMethod formMethod = FormMethod.Post, object htmlAttributes = null)
        {
            // Check to see if its modle has a controller first
            if (AB_MvcApplication.am_ModuleControllerExists(module.Namespace, true))
            {
                // If so then call its action.
                var additionalRouteValues =
                    routeValues == null
                    ? new RouteValueDictionary()
                    : new RouteValueDictionary(routeValues);
                additionalRouteValues["modulenum"] = module.ModuleNumber;
                var additionalHtmlAttributes =
                    htmlAttributes == null
                    ? new RouteValueDictionary()
                    : new RouteValueDictionary(htmlAttributes);

                return html.BeginForm(actionName, module.Namespace, additionalRouteValues, formMethod, additionalHtmlAttributes);
            }
            else
            {
                return html.BeginForm();
            }
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// DISPLAY ORDER
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Get the DisplayOrder attribute for this model.
        /// </summary>
        /// <typeparam name="TModel">Type of the model.</typeparam>
        /// <typeparam name="TProperty">Type of the Property.</typeparam>
        /// <param name="html">The HTML Helper.</param>
        /// <param name="expression">The expression naming the data field.</param>
        /// <returns>The display order for the field.</returns>
        public static int? am_DisplayOrderFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression)
        {
            var attributes = html.am_GetAttributes<TModel, TProperty>(expression);

            if (attributes == null)
                return default(int?);

            var displayDisplayOrderAttribute = attributes.FirstOrDefault(att => att is DisplayAttribute);
            if (displayDisplayOrderAttribute == null)
                return default(int?);

            return (displayDisplayOrderAttribute as DisplayAttribute).GetOrder();
        }
        [Obsolete("Use am_DisplayOrder instead")]
        /// <summary>
        /// Get the DisplayOrder attribute for this model.
        /// </summary>
        /// <typeparam name="TModel">Type of the model.</typeparam>
        /// <typeparam name="TProperty">Type of the Property.</typeparam>
        /// <param name="html">The HTML Helper.</param>
        /// <param name="expression">The expression naming the data field.</param>
        /// <returns>The display order for the field.</returns>
        public static int? AB_DisplayOrderFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression)
        {
            return html.am_DisplayOrderFor(expression);
        }

        /// <summary>
        /// Get the attributes for this model.
        /// </summary>
        /// <typeparam name="TModel">Type of the model.</typeparam>
        /// <typeparam name="TProperty">Type of the Property.</typeparam>
        /// <param name="html">The HTML Helper.</param>
        /// <param name="expression">The expression naming the data field.</param>
        /// <returns>The IEnumerable of attributes.</returns>
        public static object[] am_GetAttributes<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression)
        {
            string propertyName = (expression.Body as MemberExpression).Member.Name;
            var modelType = html.ViewData.ModelMetadata.ModelType;
            if (modelType != null)
                modelType = (expression.Body as MemberExpression).Expression.Type;
            PropertyInfo property = modelType.GetProperty(propertyName);
            if (property == null)
                return null;

            object[] attributes = property.GetCustomAttributes(true);
            return attributes;
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// CURRENCY
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Returns a currency value in HTML format.
        /// </summary>
        /// <param name="helper">HTML Helper used to apply this method.</param>
        /// <param name="amount">The amount of currency</param>
        /// <param name="precision">The number of decimal digits to display.</param>
        /// <returns>Currency value in MvcHtmlString container.</returns>
        public static MvcHtmlString Currency(this HtmlHelper helper, object amount, int precision = 2)
        {
            if (amount == null)
                return MvcHtmlString.Create("");

            return MvcHtmlString.Create(string.Format("{0:C" + precision + "}", amount));
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// HTML HELPER EXTENSIONS
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Encapsulates a BOSE entity in an HTMLHelper, for rendering third-party controls that rely on it.
        /// </summary>
        /// <param name="helper">The current view's html helper.</param>
        /// <param name="entity">The entity to encapsulate.</param>
        /// <returns>The html helper instance.</returns>
        public static HtmlHelper<AB_BusinessObjectEntityBase> am_EntityHelper(this HtmlHelper helper, AB_BusinessObjectEntityBase entity)
        {
            var page = new ViewPage();
            page.ViewData = new ViewDataDictionary(entity);
            var newHelper = new HtmlHelper<AB_BusinessObjectEntityBase>(helper.ViewContext, page, helper.RouteCollection);
            return newHelper;
        }

        /// <summary>
        /// Displays an asterisk if the field is required
        /// </summary>
        [Obsolete("Use am_RequiredIndicator() instead")]
        public static MvcHtmlString RequiredIndicator(this HtmlHelper helper, string expression, string customText = null)
        {
            return helper.am_RequiredIndicator(expression, customText);
        }

        /// <summary>
        /// Displays an asterisk if the field is required
        /// </summary>
        [Obsolete("Use am_RequiredIndicator<TModel, TProperty>() instead")]
        public static MvcHtmlString RequiredIndicator<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, string customText = null)
        {
            return helper.am_RequiredIndicator(expression, customText);
        }
        /// <summary>
        /// Displays an asterisk if the field is required
        /// </summary>
        public static MvcHtmlString am_RequiredIndicator(this HtmlHelper helper, string expression, string customText = null)
        {

            string propertyName = ExpressionHelper.GetExpressionText(expression);
            var modelType = helper.ViewData.ModelMetadata.ModelType;
            return _RequiredIndicator(helper, modelType, propertyName, helper.ViewData.ModelMetadata.IsRequired, customText);
        }

        /// <summary>
        /// Displays an asterisk if the field is required
        /// </summary>
        public static MvcHtmlString am_RequiredIndicator<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, string customText = null)
        {

            string propertyName = (expression.Body as MemberExpression).Member.Name;
            var modelType = helper.ViewData.ModelMetadata.ModelType;

            return _RequiredIndicator(helper, modelType, propertyName, helper.ViewData.ModelMetadata.IsRequired, customText);
        }


        private static MvcHtmlString _RequiredIndicator(HtmlHelper html, Type modelType, string propertyName, bool modelRequired = false, string titleText = null)
        {
            html.ViewBag.Field = propertyName;
            html.ViewBag.TitleText = titleText;

            bool required = false;
            if (modelRequired)
            {
                required = true;
            }
            else
            {
                required = _PropertyIsRequired(modelType, propertyName);
            }
            html.ViewBag.IsRequired = required;

            return html.Partial("_RequiredIndicator", html.ViewData.Model, html.ViewData);
        }

        private static bool _PropertyIsRequired(Type modelType, string propertyName)
        {
            PropertyInfo property = modelType.GetProperty(propertyName);
            if (property == null)
                throw new HttpParseException("Property " + propertyName + " not found for " + modelType.Name);

            object[] attributes = property.GetCustomAttributes(true);
            if (attributes != null)
            {
                foreach (object attrib in attributes)
                {
                    if (
                        attrib is AB_RequiredField
                        || attrib is RequiredAttribute
                        || (attrib is AB_ListValidationAttribute && !((AB_ListValidationAttribute)attrib).ap_AllowNullBlankOrZeroValue)
                        )
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static bool _PropertyIsRequired(AB_IPropertyMetadata propertyMetadata)
        {
            object[] attributes = propertyMetadata.ap_AttributesForProperty;
            if (attributes != null)
            {
                foreach (object attrib in attributes)
                {
                    if (
                        attrib is AB_RequiredField
                        || attrib is RequiredAttribute
                        || (attrib is AB_ListValidationAttribute && !((AB_ListValidationAttribute)attrib).ap_AllowNullBlankOrZeroValue)
                        )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// GOOGLE MAPS
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Embedded google map.
        /// </summary>
        /// <param name="html">The HTML Helper.</param>
        /// <param name="location">The location.</param>
        /// <param name="cssClass">The CSS class.</param>
        /// <param name="size">The size.</param>
        /// <param name="scale">The scale.</param>
        /// <param name="maptype">The maptype.</param>
        /// <param name="sensor">Should usage be restricted to mobile?</param>
        /// <returns>The HTML image element for the map.</returns>
        public static MvcHtmlString EmbeddedGoogleMap(
            this HtmlHelper html,
            string location,
            string cssClass = "map",
            string size = "226x200",
            int scale = 2,
            string maptype = "roadmap", // roadmap, terrain
            bool sensor = false)
        {
            var tagBuilder = new TagBuilder("img");
            tagBuilder.AddCssClass(cssClass);
            tagBuilder.MergeAttribute("src", "http://maps.googleapis.com/maps/api/staticmap?" +
                "size=" + size + "&" +
                "scale=" + scale + "&" +
                "maptype=" + maptype + "&" +
                "sensor=" + (sensor ? "true" : "false") + "&" +
                "markers=" + HttpUtility.UrlEncode(location));

            if (scale == 2)
            {
                var width = size.Substring(0, size.IndexOf('x'));
                var height = size.Substring(size.IndexOf('x') + 1);
                tagBuilder.MergeAttribute("style", "width: " + width + "px; height: " + height + "px;");
            }

            return MvcHtmlString.Create(tagBuilder.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// Get a link to Google maps showing the appropriate location.
        /// </summary>
        /// <param name="html">The HTML Helper.</param>
        /// <param name="location">The location.</param>
        /// <returns>A link to Google Maps.</returns>
        public static string GoogleMapUrl(
            this HtmlHelper html,
            string location)
        {
            return "http://maps.google.com/maps?" +
                "q=" + HttpUtility.UrlEncode(location) + "&" +
                "hl=en&" +
                "t=m";
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// HTML SPECIAL
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Performs a Regex replace on the string to remove " [Module Name] Detail (Display Only) - " from the string.
        /// </summary>
        /// <param name="html">The HTML helper invocation object</param>
        /// <param name="givenTitle">The title for the page, most likely ViewBag.Title</param>
        /// <returns>The given title with the prefix removed.</returns>
        public static MvcHtmlString am_ShortRecordTitle(this HtmlHelper html, AB_ModuleEntity module, string givenTitle)
        {
            string optionalModulePrefix = @"^\s*?({ModuleName}|" + System.Text.RegularExpressions.Regex.Escape(module.ModuleName ?? "") + @")\s+Detail\s+(\(Display Only\))?[\s-]+";
            string retVal = System.Text.RegularExpressions.Regex.Replace(givenTitle, optionalModulePrefix, "");
            var returnString = MvcHtmlString.Create(retVal);

            return returnString;
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// RECORD LINKS
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// A link to the detail action of the record row
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <param name="text">The button text.</param>
        /// <param name="htmlAttributes">Any additional HTML attributes.</param>
        /// <param name="isLabelVisible">Is this link visible?</param>
        /// <param name="imgSrc">The image source.</param>
        /// <returns>The Action link HTML.</returns>
        public static MvcHtmlString DetailRecordLink(this HtmlHelper html, int moduleNumber, string uniqueKey, string text = "Detail", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/AcceleratorCore/detail-list-icon.png")
        {
            return actionLink(
                html,
                text,
                "Detail",
                "Main",
                new { modulenum = moduleNumber, record_unique_key = uniqueKey },
                htmlAttributes,
                isLabelVisible,
                imgSrc);
        }

        /// <summary>
        /// Get the URL to this action.
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="module">The module.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <param name="fullView">Should the control be in the full view mode (not in IFRAME, etc).</param>
        /// <returns>The URL as a string.</returns>
        public static string DetailRecordUrl(this HtmlHelper html, AB_ModuleEntity module, string uniqueKey, bool fullView = false)
        {
            var urlHelper = new UrlHelper(html.ViewContext.RequestContext);
            var destination = urlHelper.Action("Detail", module.Namespace, new { modulenum = module.ModuleNumber, record_unique_key = uniqueKey, fullView });
            return destination;
        }

        /// <summary>
        /// Get the URL to this action.
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <returns>The URL as a string.</returns>
        public static string DetailRecordUrl(this HtmlHelper html, int moduleNumber, string uniqueKey)
        {
            var urlHelper = new UrlHelper(html.ViewContext.RequestContext);
            var destination = urlHelper.Action("Detail", "Main", new { modulenum = moduleNumber, record_unique_key = uniqueKey });
            return destination;
        }

        /// <summary>
        /// A link to the audit action of the record row
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <param name="text">The button text.</param>
        /// <param name="htmlAttributes">Any additional HTML attributes.</param>
        /// <param name="isLabelVisible">Is this link visible?</param>
        /// <param name="imgSrc">The image source.</param>
        /// <returns>The Action link HTML.</returns>
        public static MvcHtmlString AuditRecordLink(this HtmlHelper html, int moduleNumber, string uniqueKey, string text = "Audit Stamps", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/AcceleratorCore/AuditStamp.png")
        {
            return actionLink(
               html,
               text,
               "Audit",
               "Main",
               new { modulenum = moduleNumber, record_unique_key = uniqueKey },
               htmlAttributes,
               isLabelVisible,
               imgSrc);
        }

        /// <summary>
        /// Get the URL to this action.
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <returns>The URL as a string.</returns>
        public static string AuditRecordUrl(this HtmlHelper html, int moduleNumber, string uniqueKey)
        {
            var urlHelper = new UrlHelper(html.ViewContext.RequestContext);
            var destination = urlHelper.Action("Audit", "Main", new { modulenum = moduleNumber, record_unique_key = uniqueKey });
            return destination;
        }

        /// <summary>
        /// A link to the edit action of the record row
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <param name="text">The button text.</param>
        /// <param name="htmlAttributes">Any additional HTML attributes.</param>
        /// <param name="isLabelVisible">Is this link visible?</param>
        /// <param name="imgSrc">The image source.</param>
        /// <returns>The Action link HTML.</returns>
        public static MvcHtmlString EditRecordLink(this HtmlHelper html, int moduleNumber, string uniqueKey, string text = "Edit", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/MVC/edit.png")
        {
            return actionLink(
               html,
               text,
               "Edit",
               "Main",
               new { modulenum = moduleNumber, record_unique_key = uniqueKey },
               htmlAttributes,
               isLabelVisible,
               imgSrc);
        }

        /// <summary>
        /// Get the URL to this action.
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <returns>The URL as a string.</returns>
        public static string EditRecordUrl(this HtmlHelper html, int moduleNumber, string uniqueKey)
        {
            var urlHelper = new UrlHelper(html.ViewContext.RequestContext);
            var destination = urlHelper.Action("Edit", "Main", new { modulenum = moduleNumber, record_unique_key = uniqueKey });
            return destination;
        }

        /// <summary>
        /// A link to the delete action of the record row
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <param name="text">The button text.</param>
        /// <param name="htmlAttributes">Any additional HTML attributes.</param>
        /// <param name="isLabelVisible">Is this link visible?</param>
        /// <param name="imgSrc">The image source.</param>
        /// <returns>The Action link HTML.</returns>
        public static MvcHtmlString DeleteRecordLink(this HtmlHelper html, int moduleNumber, string uniqueKey, string text = "Delete", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/AcceleratorCore/Delete.png")
        {
            return actionLink(
               html,
               text,
               "Delete",
               "Main",
               new { modulenum = moduleNumber, record_unique_key = uniqueKey },
               htmlAttributes,
               isLabelVisible,
               imgSrc);
        }
        /// <summary>
        /// Get the URL to this action.
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="uniqueKey">The unique key.</param>
        /// <returns>The URL as a string.</returns>
        public static string DeleteRecordUrl(this HtmlHelper html, int moduleNumber, string uniqueKey)
        {
            var urlHelper = new UrlHelper(html.ViewContext.RequestContext);
            var destination = urlHelper.Action("Delete", "Main", new { modulenum = moduleNumber, record_unique_key = uniqueKey });
            return destination;
        }



        /// <summary>
        /// A link to the create action of the module
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <param name="text">The button text.</param>
        /// <param name="htmlAttributes">Any additional HTML attributes.</param>
        /// <param name="isLabelVisible">Is this link visible?</param>
        /// <param name="imgSrc">The image source.</param>
        /// <returns>The Action link HTML.</returns>
        public static MvcHtmlString CreateRecordLink(this HtmlHelper html, int moduleNumber, string text = "Create", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/MVC/new-record.png")
        {
            return actionLink(
               html,
               text,
               "Create",
               "Main",
               new { modulenum = moduleNumber },
               htmlAttributes,
               isLabelVisible,
               imgSrc);
        }

        /// <summary>
        /// Get the URL to this action.
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns>The URL as a string.</returns>
        public static string CreateRecordUrl(this HtmlHelper html, int moduleNumber)
        {
            var urlHelper = new UrlHelper(html.ViewContext.RequestContext);
            var destination = urlHelper.Action("Create", "Main", new { modulenum = moduleNumber });
            return destination;
        }

        /// <summary>
        /// Creates a link to the action, rendered with text and optional image.
        /// </summary>
        /// <param name="html">The HTML Helper to which we add the extension.</param>
        /// <param name="text">The text to display for the URL.</param>
        /// <param name="action">The action to which to link.</param>
        /// <param name="controller">The controller holding the action to which we are linking.</param>
        /// <param name="routeValues">Any additional route values to pass to the action.</param>
        /// <param name="htmlAttributes">Any additional attributes to put on the anchor.</param>
        /// <param name="isLabelVisible">Whether or not the text is visible.</param>
        /// <param name="imgSrc">The source of an accompanying picture, if given.</param>
        /// <returns>The action link.</returns>
        private static MvcHtmlString actionLink(
            this HtmlHelper html,
            string text,
            string action,
            string controller,
            object routeValues = null,
            object htmlAttributes = null,
            bool isLabelVisible = false,
            string imgSrc = null)
        {
            if (string.IsNullOrWhiteSpace(imgSrc))
            {
                return html.ActionLink(text, action, controller, routeValues, htmlAttributes);
            }
            else
            {
                return new MvcHtmlString(
                    actionLinkWithImage(
                        html, imgSrc, text, action, controller, routeValues, htmlAttributes,
                        isLabelVisible));
            }
        }

        private static string actionLinkWithImage(
            this HtmlHelper html,
            string imgSrc,
            string text,
            string action,
            string controller,
            object routeValues = null,
            object htmlAttributes = null,
            bool isLabelVisible = false)
        {
            var url = new UrlHelper(html.ViewContext.RequestContext);

            // Build the service request call url
            var imgTag = new TagBuilder("img");
            imgTag.MergeAttribute("src", url.Content(imgSrc));
            // Set the image's alt text to the button text.
            if (!isLabelVisible)
                imgTag.MergeAttribute("title", text);

            var serviceCallUrl = url.Action(action, controller, routeValues);

            var aTag = new TagBuilder("a");
            aTag.InnerHtml = imgTag.ToString(TagRenderMode.Normal) + (isLabelVisible ? " " + text : "");
            aTag.MergeAttribute("href", serviceCallUrl);

            if (htmlAttributes != null)
            {
                foreach (PropertyInfo attr in htmlAttributes.GetType().GetProperties())
                {
                    aTag.MergeAttribute(attr.Name, attr.GetValue(htmlAttributes, null).ToString());
                }
            }

            return aTag.ToString(TagRenderMode.Normal);
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// FIELD LABELS
        //////////////////////////////////////////////////////////////////////////////////////////

        private static bool? _UseColonAfterFieldLabels;
        private static bool UseColonAfterFieldLabels
        {
            get
            {
                if (_UseColonAfterFieldLabels.HasValue)
                    return _UseColonAfterFieldLabels.Value;

                _UseColonAfterFieldLabels = true;
                var configValue = ConfigurationManager.AppSettings["UseColonAfterFieldLabels"];
                if (!string.IsNullOrWhiteSpace(configValue))
                {
                    bool val;
                    _UseColonAfterFieldLabels = bool.TryParse(configValue, out val) && val;
                }

                return _UseColonAfterFieldLabels.Value;
            }
        }

        /// <summary>
        /// Renders a wired up property of the model according to the rule set of the model.
        /// </summary>
        /// <param name="html">The html helper.</param>
        /// <param name="propertyMetadata">The property metadata describing the field to render.</param>
        /// <param name="showRequired">Whether or not to show the required indicator.</param>
        /// <param name="displayOnly">Whether or not to display this field for read only (as in tabular display).</param>
        /// <param name="showLabel">Whether or not to show the label for this field.</param>
        /// <param name="altLabel">Specify an alternative label for this field other than the one auto-generated by the EntityMetadata attribute.</param>
        /// <param name="labelPosition">Specifies the position of the label relative to the field (Left), or Top.</param>
        /// <param name="classes">Extra selectors to apply to the HTML div control used to display this field.</param>
        /// <returns>The input field or the specified alternative.</returns>
        public static MvcHtmlString am_DataEntityField(
            this HtmlHelper html,
            AB_IPropertyMetadata propertyMetadata,
            bool showRequired = true,
            bool displayOnly = false,
            bool showLabel = true,
            string altLabel = null,
            AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left,
            string classes = null)
        {
            return html.am_DataEntityField(
                propertyMetadata.ap_PropertyName,
                showRequired,
                displayOnly,
                showLabel,
                altLabel,
                labelPosition,
                classes);
        }

        public static MvcHtmlString am_LabelForField(
            this HtmlHelper html,
            string field,
            bool showRequired = true,
            string altLabel = null
            )
        {
            html.ViewBag.Field = field;
            html.ViewBag.ShowRequired = showRequired;
            html.ViewBag.AltLabel = altLabel;
            html.ViewBag.UseColonAfterFieldLabels = UseColonAfterFieldLabels;

            return html.Partial("_LabelForField", html.ViewData.Model, html.ViewData);
        }

        /// <summary>
        /// Renders a wired up property of the model according to the rule set of the model. (named string parameters)
        /// </summary>
        /// <param name="html">The html helper.</param>
        /// <param name="field">The name of the field (as it appears in the entity's PropertyMetadata).</param>
        /// <param name="showRequired">Whether or not to show the required indicator.</param>
        /// <param name="displayOnly">Whether or not to display this field for read only (as in tabular display).</param>
        /// <param name="showLabel">Whether or not to show the label for this field.</param>
        /// <param name="altLabel">Specify an alternative label for this field other than the one auto-generated by the EntityMetadata attribute.</param>
        /// <param name="labelPosition">Specifies the position of the label relative to the field (Left), or Top.</param>
        /// <param name="classes">Extra selectors to apply to the HTML div control used to display this field.</param>
        /// <returns>The input field or the specified alternative.</returns>
        public static MvcHtmlString am_DataEntityField(
            this HtmlHelper html,
            string field,
            bool showRequired = true,
            bool displayOnly = false,
            bool showLabel = true,
            string altLabel = null,
            AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left,
            string classes = null)
        {
            if (!html.ViewContext.ClientValidationEnabled)
                showRequired = false;

            bool readOnlyFields = false;
            if (html.ViewContext.TempData["ReadonlyFields"] != null && (bool)html.ViewContext.TempData["ReadonlyFields"])
                readOnlyFields = true;

            html.ViewBag.Field = field;
            html.ViewBag.ShowRequired = showRequired;
            html.ViewBag.DisplayOnly = displayOnly;
            html.ViewBag.ReadOnlyFields = readOnlyFields;
            html.ViewBag.ShowLabel = showLabel;
            html.ViewBag.AltLabel = altLabel;
            html.ViewBag.LabelPosition = labelPosition;
            html.ViewBag.ExtraClasses = classes;

            var attributes = (html.ViewData.Model as AB_BusinessObjectEntityBase).ap_PropertyMetaDataObjects[field].ap_AttributesForProperty;
            html.ViewBag.Attributes = attributes;

            return html.Partial("_DataEntityField", html.ViewData.Model, html.ViewData);
        }

        /// <summary>
        /// Renders a wired up property of the model according to the rule set of the model. (named object parameters)
        /// </summary>
        /// <param name="html">The html helper.</param>
        /// <param name="legend">The field set legend/label.</param>
        /// <param name="showRequired">Whether or not to show the required indicator.</param>
        /// <param name="displayOnly">Whether or not to display this field for read only (as in tabular display).</param>
        /// <param name="showLabels">Whether to show labels for the fields contained in this field set.</param>
        /// <param name="labelPosition">Specifies the position of the labels relative to the fields (Left), or Top.</param>
        /// <param name="fields">The name of the fields (as they appear in the entity's PropertyMetadata).</param>
        /// <returns>The input field or the specified alternative.</returns>
        public static MvcHtmlString am_DataEntityFieldSet(
            this HtmlHelper html,
            string legend,
            bool showRequired,
            bool displayOnly,
            bool showLabels = true,
            AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left,
            params AB_IPropertyMetadata[] fields)
        {
            return html.am_DataEntityFieldSet(legend, showRequired, displayOnly, showLabels, labelPosition, fields.Select(pm => pm.ap_PropertyName).ToArray());
        }

        /// <summary>
        /// Renders a wired up property of the model according to the rule set of the model. (named string parameters)
        /// </summary>
        /// <param name="html">The html helper.</param>
        /// <param name="legend">The field set legend/label.</param>
        /// <param name="showRequired">Whether or not to show the required indicator.</param>
        /// <param name="displayOnly">Whether or not to display this field for read only (as in tabular display).</param>
        /// <param name="showLabels">Whether to show labels for the fields contained in this field set.</param>
        /// <param name="labelPosition">Specifies the position of the labels relative to the fields (Left), or Top.</param>
        /// <param name="fields">The name of the fields (as they appear in the entity's PropertyMetadata).</param>
        /// <returns>The input field or the specified alternative.</returns>
        public static MvcHtmlString am_DataEntityFieldSet(
            this HtmlHelper html,
            string legend,
            bool showRequired,
            bool displayOnly,
            bool showLabels = true,
            AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left,
            params string[] fields)
        {
            html.ViewBag.Legend = legend;
            html.ViewBag.ShowRequired = showRequired;
            html.ViewBag.DisplayOnly = displayOnly;
            html.ViewBag.Fields = fields;
            html.ViewBag.ShowLabels = showLabels;
            html.ViewBag.LabelPosition = labelPosition;

            return html.Partial("_DataEntityFieldSet", html.ViewData.Model, html.ViewData);
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// DROP-DOWNS
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Set the ViewData items for the given field in the controller
        /// </summary>
        /// <typeparam name="TModel">The type of the model owning this property.</typeparam>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="controller">The controller for this page.</param>
        /// <param name="model">The model for this page.</param>
        /// <param name="expression">Expression describing the specific property to look up.</param>
        /// <param name="items">If you already have the items you can set them here, otherwise set this to null and pass along any additionalArgs </param>
        /// <param name="additionalArgs">If additional arguments are needed for LoadItems (that is they have getters that need parameters) pass them here.</param>
        public static void am_SetDropDownItemsFor<TModel, TProperty>(this Controller controller,
            TModel model,
            Expression<Func<TModel, TProperty>> expression,
            List<SelectListItem> items = null,
            object[] additionalArgs = null)
        {
            var memberExpression = expression.Body as MemberExpression;
            string propertyName = memberExpression.Member.Name;
            var modelType = memberExpression.Expression.Type;

            PropertyInfo property = modelType.GetProperty(propertyName);
            if (property == null)
                return;

            var attributes = property.GetCustomAttributes(true);
            if (attributes == null)
                return;

            var viewDataKeyAttribute = attributes.FirstOrDefault(att => att is AdditionalMetadataAttribute && (att as AdditionalMetadataAttribute).Name.Equals("ViewDataKeyContainingItems"));

            if (viewDataKeyAttribute == null)
                return;

            var viewDataKey = (viewDataKeyAttribute as AdditionalMetadataAttribute).Value as string;

            if (items == null)
            {
                //initialize it via the LoadItems_XXX method
                var specificLoadMethod = modelType.GetMethod("am_LoadItemsFor_" + viewDataKey);
                if (specificLoadMethod != null)
                {
                    items = specificLoadMethod.Invoke(model, additionalArgs) as List<SelectListItem>;
                }
            }

            controller.ViewData[viewDataKey] = items;
        }

        /// <summary>
        /// Renders a wired up property of the model which is a drop-down according to the rule set of the model.
        /// </summary>
        /// <typeparam name="Tentity">The type of the entity for a child/target selection.</typeparam>
        /// <param name="html">The html helper.</param>
        /// <param name="propertyMetadata">The property metadata describing the drop-down.</param>
        /// <param name="dropDownModel">The model for the drop-down (selection target/child).</param>
        /// <param name="showLabel">Whether or not to show the label for this field.</param>
        /// <param name="altLabel">Specify an alternative label for this field other than the one auto-generated by the EntityMetadata attribute.</param>
        /// <param name="showRequired">Whether or not to show the required indicator.</param>
        /// <param name="labelPosition">Specifies the position of the label relative to the field (Left), or Top.</param>
        /// <param name="classes">Extra selectors to apply to the HTML div control used to display this field.</param>
        /// <returns>The input field or the specified alternative.</returns>
        public static MvcHtmlString am_DropDownField<Tentity>(
            this HtmlHelper html,
            AB_IPropertyMetadata propertyMetadata,
            AB_DataEntityDropDownModel<Tentity> dropDownModel,
            bool showLabel = true,
            string altLabel = null,
            bool showRequired = true,
            AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left,
            string classes = null)
            where Tentity : AB_BusinessObjectEntityBase, new()
        {
            bool propertyIsRequired = _PropertyIsRequired(propertyMetadata);
            return html.am_DropDownField(
                propertyMetadata.ap_PropertyName,
                dropDownModel,
                showLabel,
                altLabel,
                showRequired,
                labelPosition,
                propertyIsRequired,
                classes);
        }

        /// <summary>
        /// Renders a wired up property of the model which is a drop-down according to the rule set of the model.
        /// </summary>
        /// <typeparam name="Tentity">The type of the entity for a child/target selection.</typeparam>
        /// <param name="html">The html helper.</param>
        /// <param name="field">The name of the field (as it appears in the entity's PropertyMetadata).</param>
        /// <param name="dropDownModel">The model for the drop-down (selection target/child).</param>
        /// <param name="showLabel">Whether or not to show the label for this field.</param>
        /// <param name="altLabel">Specify an alternative label for this field other than the one auto-generated by the EntityMetadata attribute.</param>
        /// <param name="showRequired">Whether or not to show the required indicator.</param>
        /// <param name="labelPosition">Specifies the position of the label relative to the field (Left), or Top.</param>
        /// <param name="propertyIsRequired">Whether or not the property is required, used to determine whether to add the "- Select One -" option.</param>
        /// <param name="classes">Extra selectors to apply to the HTML div control used to display this field.</param>
        /// <remarks>If the supplied AB_DataEntityDropDownModel is in "Preview Mode", it will use the data contained in the DropDownModel
        /// to render a read-only field.</remarks>
        public static MvcHtmlString am_DropDownField<Tentity>(
            this HtmlHelper html,
            string field,
            AB_DataEntityDropDownModel<Tentity> dropDownModel,
            bool showLabel = true,
            string altLabel = null,
            bool showRequired = true,
            AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left,
            bool propertyIsRequired = false,
            string classes = null)
            where Tentity : AB_BusinessObjectEntityBase, new()
        {
            dropDownModel.am_Initialize(html.ViewContext.Controller);

            ViewPage page = new ViewPage();
            page.ViewData = new ViewDataDictionary(dropDownModel);
            page.ViewData["ParentHtmlHelper"] = html;
            page.ViewData["Field"] = field;
            page.ViewData["ShowLabel"] = showLabel;
            page.ViewData["Label"] = string.IsNullOrWhiteSpace(altLabel) ? dropDownModel.ap_Label : altLabel;
            page.ViewData["ShowRequired"] = dropDownModel.ap_IsPreviewMode ? false : showRequired;
            page.ViewData["LabelPosition"] = labelPosition;
            page.ViewData["ExtraClasses"] = classes;

            HtmlHelper<AB_DataEntityDropDownModel<Tentity>> newhelper = new HtmlHelper<AB_DataEntityDropDownModel<Tentity>>(new ViewContext(html.ViewContext.Controller.ControllerContext, html.ViewContext.View, page.ViewData, new TempDataDictionary(), html.ViewContext.Writer), page, html.RouteCollection);

            MvcHtmlString retValue;
            try
            {
                if (dropDownModel.ap_IsPreviewMode)
                {
                    dropDownModel.ap_DataMode = AB_DropDownDataMode.ONE; //we only want to render the selected item

                    retValue = newhelper.DisplayFor(m => dropDownModel);
                }
                else
                {
                    retValue = newhelper.EditorFor(m => dropDownModel);
                }
            }
            catch(Exception ex)
            {
                if (ex is HttpParseException || ex is HttpCompileException)
                {
                    retValue = new MvcHtmlString($"<p class='error'>{ex.Message}</p>");
                }
                else
                {
                    TagBuilder div = new TagBuilder("div");
                    if (!string.IsNullOrWhiteSpace(classes))
                        div.MergeAttribute("class", classes);

                    StringBuilder sb = new StringBuilder();

                    var urlHelper = new UrlHelper(html.ViewContext.RequestContext);

                    if (showLabel)
                    {
                        var label = string.IsNullOrWhiteSpace(altLabel) ? html.Label(field) : MvcHtmlString.Create(altLabel);
                        sb.Append(label.ToString());
                        if (labelPosition == AB_FieldLabelPosition.Top)
                        {
                            sb.Append(new TagBuilder("br").ToString(TagRenderMode.SelfClosing));
                        }
                    }

                    TagBuilder dropDownControl = new TagBuilder("div");
                    dropDownControl.MergeAttribute("class", "dropdownControl");
                    TagBuilder openButton = new TagBuilder("button");
                    openButton.MergeAttribute("class", "dropdownOpen");
                    openButton.MergeAttribute("data-dropdown", field);
                    openButton.MergeAttribute("data-modulenum", dropDownModel.ap_ModuleNumber.ToString());
                    openButton.MergeAttribute("data-href", urlHelper.Action("Detail", "Main", new { modulenum = dropDownModel.ap_ModuleNumber, record_unique_key = dropDownModel.ap_SelectedItemID }));
                    openButton.MergeAttribute("disabled", "disabled");
                    openButton.MergeAttribute("title", "Open");
                    TagBuilder openImgTag = new TagBuilder("img");
                    openImgTag.MergeAttribute("src", urlHelper.Action("img", "AB_Content", new { name = "AcceleratorCore/Open.png" }));
                    openImgTag.MergeAttribute("alt", "Open");
                    openButton.InnerHtml = openImgTag.ToString();

                    TagBuilder findButton = new TagBuilder("button");
                    findButton.MergeAttribute("class", "dropdownFind");
                    findButton.MergeAttribute("data-dropdown", field);
                    findButton.MergeAttribute("data-modulenum", dropDownModel.ap_ModuleNumber.ToString());
                    findButton.MergeAttribute("disabled", "disabled");
                    findButton.MergeAttribute("title", "Find");
                    TagBuilder findImgTag = new TagBuilder("img");
                    findImgTag.MergeAttribute("src", urlHelper.Action("img", "AB_Content", new { name = "AcceleratorCore/Find.png" }));
                    findImgTag.MergeAttribute("alt", "Find");
                    findButton.InnerHtml = findImgTag.ToString();

                    if (dropDownModel.ap_IsPreviewMode)
                    {
                        var sld = html.TextBox(field, dropDownModel.ap_SelectedItemText, new { @readonly = "readonly" });

                        var txtAnchor = new TagBuilder("a");
                        txtAnchor.MergeAttribute("href", openButton.Attributes["data-href"]);
                        txtAnchor.InnerHtml = openButton.InnerHtml;
                        dropDownControl.InnerHtml = sld.ToString() + txtAnchor.ToString();
                    }
                    else
                    {
                        var sld = html.DropDownList(field, dropDownModel.ap_Items);
                        dropDownControl.InnerHtml = sld.ToString() + openButton.ToString() + findButton.ToString();
                    }



                    sb.Append(dropDownControl);

                    div.InnerHtml = sb.ToString();

                    retValue = new MvcHtmlString(div.ToString(TagRenderMode.Normal));
                }


            }

            return retValue;
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// IMAGES
        //////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get an image
        /// </summary>
        /// <param name="html">This HTML helper</param>
        /// <param name="imageUrl">The image url</param>
        /// <param name="htmlAttributes">HTML attributes to include.</param>
        /// <returns>The url for this image.</returns>
        public static MvcHtmlString am_Image(this HtmlHelper html, string imageUrl, object htmlAttributes = null)
        {
            var url = new UrlHelper(html.ViewContext.RequestContext);

            var tag = new TagBuilder("img");

            if (htmlAttributes != null)
            {
                foreach (PropertyInfo attr in htmlAttributes.GetType().GetProperties())
                {
                    if (attr.Name.ToLower().Equals("src"))
                    {
                        continue;
                    }
                    tag.MergeAttribute(attr.Name, attr.GetValue(htmlAttributes, null).ToString());
                }
            }

            var cacheName = "_am_Image:" + imageUrl;
            string src = null;
            var cache = html.ViewContext.RequestContext.HttpContext.Cache;

            src = cache[cacheName] as String;
            if (string.IsNullOrWhiteSpace(src))
            {
                var imageName =
                    System.Text.RegularExpressions.Regex.Replace(imageUrl, "^/?img/", "").Replace('/', '.');
                src = url.Action("img", "AB_Content", new { name = imageName });
                if (!string.IsNullOrWhiteSpace(src))
                    cache.Insert(cacheName, src, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0));
            }



            tag.Attributes.Add("src", src);

            return new MvcHtmlString(tag.ToString(TagRenderMode.SelfClosing));
        }

        /// <summary>
        /// Get an image according to a module's number
        /// </summary>
        /// <param name="html">This HTML helper</param>
        /// <param name="module">The module to load an image for</param>
        /// <param name="htmlAttributes">HTML attributes to include.</param>
        /// <returns>The Image tag HTML markup.</returns>
        public static MvcHtmlString am_ModuleImage(this HtmlHelper html, AB_ModuleEntity module, object htmlAttributes = null)
        {
            return html.am_EntityImage(module.ModuleNumber, module.Image, htmlAttributes);
        }

        /// <summary>
        /// Get an image according to a module's number
        /// </summary>
        /// <param name="html">This HTML helper</param>
        /// <param name="application">The module to load an image for</param>
        /// <param name="htmlAttributes">HTML attributes to include.</param>
        /// <returns>The Image tag HTML markup.</returns>
        public static MvcHtmlString am_ApplicationImage(this HtmlHelper html, AB_ApplicationEntity application, object htmlAttributes = null)
        {
            return html.am_EntityImage(application.ApplicationNumber, application.OpenImage, htmlAttributes);
        }

        /// <summary>
        /// Get an image according to a module's number
        /// </summary>
        /// <param name="html">This HTML helper</param>
        /// <param name="entity">The module inside the entity to load an image for</param>
        /// <param name="htmlAttributes">HTML attributes to include.</param>
        /// <returns>The Image tag HTML markup.</returns>
        public static MvcHtmlString am_ModuleImage(this HtmlHelper html, AB_StandardBaseInterfaceEntity entity, object htmlAttributes = null)
        {
            return html.am_EntityImage(entity.ModuleNumber, entity.Image, htmlAttributes);
        }

        /// <summary>
        /// Get an image according to a module's number
        /// </summary>
        /// <param name="html">This HTML helper</param>
        /// <param name="entityNumber">The module to load an image for</param>
        /// <param name="imageName">The name of the image.</param>
        /// <param name="htmlAttributes">HTML attributes to include.</param>
        /// <returns>The Image tag HTML markup.</returns>
        public static MvcHtmlString am_EntityImage(this HtmlHelper html, int entityNumber, string imageName, object htmlAttributes = null)
        {
            var urlHelper = new UrlHelper(html.ViewContext.RequestContext);

            //find tag attributes
            var tag = new TagBuilder("img");
            if (htmlAttributes != null)
            {
                foreach (PropertyInfo attr in htmlAttributes.GetType().GetProperties())
                {
                    if (attr.Name.ToLower().Equals("src"))
                    {
                        continue;
                    }
                    tag.MergeAttribute(attr.Name, attr.GetValue(htmlAttributes, null).ToString());
                }
            }

            tag.Attributes.Add("src", html.am_EntityImageSrc(imageName, urlHelper));
            tag.AddCssClass("ac-entity-image");

            return new MvcHtmlString(tag.ToString(TagRenderMode.SelfClosing));
        }

        /// <summary>
        /// Retrieve the URL to an entity image
        /// </summary>
        public static string am_EntityImageSrc(this HtmlHelper html, string imageName, UrlHelper urlHelper = null)
        {
            if (urlHelper == null)
                urlHelper = new UrlHelper(html.ViewContext.RequestContext);

            if (string.IsNullOrWhiteSpace(imageName))
                return string.Empty;

            var cacheName = "_am_EntityImageSrc:" + imageName;
            string src = null;
            var cache = html.ViewContext.RequestContext.HttpContext.Cache;
            var server = html.ViewContext.RequestContext.HttpContext.Server;

            src = cache[cacheName] as String;

            if (!string.IsNullOrWhiteSpace(src))
                return src;

            imageName = Path.GetFileNameWithoutExtension(imageName);

            //check image name exists then
            var imageFile = server.MapPath("~/Content/img/" + imageName + ".png");

            if (File.Exists(imageFile))
            {
                src = urlHelper.Content("~/Content/img/" + imageName + ".png");
            }
            else if (!imageName.Equals("Default.png"))
            {
                if (am_HasCoreImage("AcceleratorCore." + imageName + ".png"))
                {
                    src = urlHelper.Action("img", "AB_Content", new { name = "AcceleratorCore/" + imageName + ".png" });
                }
                else if (am_HasCoreImage("Accelerator." + imageName + ".png"))
                {
                    src = urlHelper.Action("img", "AB_Content", new { name = "Accelerator/" + imageName + ".png" });
                }
                else if (am_HasCoreImage("MVC." + imageName + ".png"))
                {
                    src = urlHelper.Action("img", "AB_Content", new { name = "MVC/" + imageName + ".png" });
                }
            }

            if (string.IsNullOrWhiteSpace(src))
            {
                src = urlHelper.Action("img", "AB_Content", new { name = "AcceleratorCore/Default.png" });
            }

            if (!string.IsNullOrWhiteSpace(src))
                cache.Insert(cacheName, src, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0));

            return src;
        }

        private static Dictionary<string, bool> _am_HasCoreImage = new Dictionary<string, bool>();
        /// <summary>
        /// Is the given image one of the default (so we can include the AB_Content version of it instead of throwing an error).
        /// </summary>
        public static bool am_HasCoreImage(string id)
        {
            bool val;
            lock (_am_HasCoreImage)
            {
                try
                {
                    if (_am_HasCoreImage.TryGetValue(id, out val))
                        return val;

                    val = ap_ManifestFiles.Any(f => f.EndsWith(id, StringComparison.InvariantCultureIgnoreCase));

                    _am_HasCoreImage[id] = val;
                }
                catch (Exception)
                {
                    _am_HasCoreImage[id] = false;
                    val = false;
                }
            }

            return val;
        }

        /// <summary>
        /// Debug tool to display the manifest resource file names.
        /// </summary>
        public static List<string> ap_ManifestFiles { get { if (_apManifestFiles == null) ap_ManifestFiles = Assembly.GetExecutingAssembly().GetManifestResourceNames().ToList(); return _apManifestFiles; } set { _apManifestFiles = value; } } private static List<string> _apManifestFiles;

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// COMMAND BARS
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Render the action bars
        /// </summary>
        /// <param name="html">The HTML helper invocation object.</param>
        /// <param name="module">The module.</param>
        /// <param name="location">The location (e.g. "DETAIL", "EXPLORER", etc.).</param>
        /// <param name="style">The style, e.g. "DETAIL", "EDIT", etc.</param>
        public static void am_RenderMenuBar(this HtmlHelper html, AB_ModuleEntity module, string location, string style)
        {
            var frameworkHelper = html.ap_FrameworkHelper();
            html.ViewBag.CommandBars = frameworkHelper.am_GetCommandBars(module, location);
            html.ViewBag.Location = location;
            html.ViewBag.Style = style;
            html.RenderPartial("~/Views/Main/MenuBar.cshtml", module);
        }

        /// <summary>
        /// Render action bars as a mobile size.
        /// </summary>
        /// <param name="html">The HTML helper invocation object.</param>
        /// <param name="module">The module.</param>
        /// <param name="location">The location (e.g. "DETAIL", "EXPLORER", etc.).</param>
        /// <param name="style">The style, e.g. "DETAIL", "EDIT", etc.</param>
        public static void am_RenderMenuBarMobile(this HtmlHelper html, AB_ModuleEntity module, string location, string style)
        {
            var frameworkHelper = html.ap_FrameworkHelper();
            html.ViewBag.CommandBars = frameworkHelper.am_GetCommandBars(module, location);
            html.ViewBag.Location = location;
            html.ViewBag.Style = style;
            html.RenderPartial("~/Views/Main/MenuBar.Mobile.cshtml", module);
        }

        /// <summary>
        /// Render the content header
        /// </summary>
        /// <param name="html">The HTML helper invocation object.</param>
        /// <param name="module">The module.</param>
        /// <param name="location">The location (e.g. "DETAIL", "EXPLORER", etc.).</param>
        /// <param name="style">The style, e.g. "DETAIL", "EDIT", etc.</param>
        public static void am_RenderContentHeader(this HtmlHelper html, AB_ModuleEntity module, string location, string style)
        {
            var frameworkHelper = html.ap_FrameworkHelper();
            html.ViewBag.CommandBars = frameworkHelper.am_GetCommandBars(module, location);
            html.ViewBag.Location = location;
            html.ViewBag.Style = style;
            html.RenderPartial("~/Views/Main/_ContentHeader.cshtml", module);
        }

        /// <summary>
        /// Convert the action bar text so it looks right.
        /// </summary>
        /// <param name="html">The HTML helper invocation object.</param>
        /// <param name="text">Text to be converted.</param>
        /// <returns>Action bar text (no underscores).</returns>
        public static MvcHtmlString CommandBarText(this HtmlHelper html, string text)
        {
            return MvcHtmlString.Create(string.IsNullOrWhiteSpace(text) ? "" : text.Replace("_", ""));
        }

        /// <summary>
        /// Get a state from a style.
        /// </summary>
        /// <param name="html">The HTML helper invocation object.</param>
        /// <param name="style">The style.</param>
        /// <returns>The state.</returns>
        public static string am_StateFromStyle(this HtmlHelper html, string style)
        {
            if (style == null)
                return string.Empty;

            switch (style.ToUpper())
            {
                case "DETAIL":
                case "SUBBROWSER":
                    return "displaystate";
                case "CREATE":
                case "COPY":
                    return "newstate";
                case "EDIT":
                    return "openstate";
                default:
                    return "zeroitemsselected";
            }
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// MOBILE FOOTER MENU
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Render the footer home button
        /// </summary>
        /// <param name="helper">HTML helper parent invoker.</param>
        /// <param name="additionalAttributes">Appended attributes.</param>
        /// <returns></returns>
        public static AB_MobileFooterButtonModel am_GetHomeButton(this HtmlHelper helper, string additionalAttributes = null)
        {
            var urlHelper = new UrlHelper(helper.ViewContext.RequestContext);
            var button = new AB_MobileFooterButtonModel();
            button.Text = Resources.DescriptionResource.MOBILEFOOTERHOMEBUTTONLABEL;
            button.LinkURL = urlHelper.Action("Index", "Main");
            button.IconName = "home";
            button.IconPosition = "top";
            if (additionalAttributes != null)
                button.AdditionalAttributes = additionalAttributes;
            return button;
        }

        /// <summary>
        /// Render the footer back button
        /// </summary>
        /// <param name="helper">HTML helper parent invoker.</param>
        /// <param name="additionalAttributes">Appended attributes.</param>
        /// <returns></returns>
        public static AB_MobileFooterButtonModel am_GetBackButton(this HtmlHelper helper, string additionalAttributes = null)
        {
            var button = new AB_MobileFooterButtonModel();
            button.Text = Resources.DescriptionResource.MOBILEFOOTERBACKBUTTONLABEL;
            button.CSSId = "footer-back-btn";
            button.IconName = "arrow-l";
            button.IconPosition = "top";
            button.AdditionalAttributes = "data-rel=back";
            if (additionalAttributes != null)
                button.AdditionalAttributes += " " + additionalAttributes;
            return button;
        }

        /// <summary>
        /// Render the footer list button
        /// </summary>
        /// <param name="helper">HTML helper parent invoker.</param>
        /// <param name="additionalAttributes">Appended attributes.</param>
        /// <returns></returns>
        public static AB_MobileFooterButtonModel am_GetListButton(this HtmlHelper helper, string additionalAttributes = null)
        {
            var button = new AB_MobileFooterButtonModel();
            button.Text = Resources.DescriptionResource.MOBILEFOOTERLISTBUTTONLABEL;
            button.CSSId = "footer-list-btn";
            button.IconName = "arrow-u";
            button.IconPosition = "top";
            if (additionalAttributes != null)
                button.AdditionalAttributes = additionalAttributes;
            return button;
        }

        /// <summary>
        /// Render the footer action button.
        /// </summary>
        /// <param name="helper">HTML helper parent invoker.</param>
        /// <param name="additionalAttributes">Appended attributes.</param>
        /// <returns></returns>
        public static AB_MobileFooterActionButton am_GetActionsButton(this HtmlHelper helper, string additionalAttributes = null)
        {
            return helper.am_GetActionsButton(actions: null, additionalAttributes: additionalAttributes);
        }

        /// <summary>
        /// Render the footer action button.
        /// </summary>
        /// <param name="helper">HTML helper parent invoker.</param>
        /// <param name="actions"></param>
        /// <param name="additionalAttributes">Appended attributes.</param>
        /// <returns></returns>
        public static AB_MobileFooterActionButton am_GetActionsButton(this HtmlHelper helper, IEnumerable<MvcHtmlString> actions, string additionalAttributes = null)
        {
            var actionsPopup = new AB_MobileActionsPopup();
            actionsPopup.CSSId = "footerCommands";
            actionsPopup.ActionsPerRow = 4;
            actionsPopup.ShowCorners = false;
            actionsPopup.CreatesHistoryItem = false;
            if (actions != null)
            {
                actionsPopup.ActionsAsHTML.AddRange(actions);
            }
            return helper.am_GetActionsButton(actionsPopup, additionalAttributes);
        }

        /// <summary>
        /// Render the footer action button.
        /// </summary>
        /// <param name="helper">HTML helper parent invoker.</param>
        /// <param name="actionsPopup"></param>
        /// <param name="additionalAttributes">Appended attributes.</param>
        /// <returns></returns>
        public static AB_MobileFooterActionButton am_GetActionsButton(this HtmlHelper helper, AB_MobileActionsPopup actionsPopup, string additionalAttributes = null)
        {
            var button = new AB_MobileFooterActionButton();
            button.Text = Resources.DescriptionResource.MOBILEFOOTERACTIONSBUTTONLABEL;
            button.CSSId = "footerCommandButton";
            button.IconPosition = "top";
            button.IconName = "grid";
            button.AdditionalAttributes = "data-inline=true";
            if (additionalAttributes != null)
                button.AdditionalAttributes += " " + additionalAttributes;
            button.ActionsPopup = actionsPopup;
            return button;
        }

        /// <summary>
        /// Render an action for a popup menu
        /// </summary>
        /// <returns></returns>
        public static MvcHtmlString am_BuildActionForPopup(this HtmlHelper helper, string imageName, string actionText, string actionID = null)
        {
            var url = new UrlHelper(helper.ViewContext.RequestContext);
            var retValue = new TagBuilder("li");
            retValue.AddCssClass("COMMAND");
            if (actionID != null)
                retValue.GenerateId(actionID);

            MvcHtmlString imgTag = helper.am_Image(imageName);

            var spanTag = new TagBuilder("span");
            spanTag.InnerHtml = actionText;

            retValue.InnerHtml += imgTag.ToHtmlString();
            retValue.InnerHtml += spanTag.ToString();

            return new MvcHtmlString(retValue.ToString());
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// WEBVIEWPAGE SPECIALTY METHODS - always run as partials!
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Registers the main layout view for this particular partial which is running.
        /// </summary>
        /// <param name="viewPage">The current view being processed.</param>
        /// <remarks>Call this as -             @projectHelper.am_RegisterMainView();</remarks>
        public static void am_RegisterMainView(this WebViewPage viewPage)
        {
            if (viewPage.TempData["AB_MainView"] == null)
                viewPage.TempData["AB_MainView"] = viewPage;
        }

        /// <summary>
        /// Define a section.
        /// </summary>
        /// <param name="viewPage">The current view being processed.</param>
        /// <param name="section">The section to process.</param>
        /// <param name="content">The content to render into the division of that section.</param>
        public static void am_DefineSection(this WebViewPage viewPage, string section, MvcHtmlString content)
        {
            var child = (WebViewPage)viewPage.TempData["AB_MainView"];
            if (child == null)
                return;

            // Only ever call defineSection once, else we get "can only call defineSection once per page" error
            if (viewPage.Context.Items[section + "SecDefined"] == null)
            {
                // Rendering the page writes to the HttpContext, and the content
                // is just the result of the Render.
                child.DefineSection(section, () => child.WriteLiteral(content));
            }
            viewPage.Context.Items[section + "SecDefined"] = true; //mark defined!
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// MODULE COOPERATION
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Method to be called by partial views which are expected to cause the control to be replaced in full.
        /// It instantiates the class indicated in the module metadata for this module to give to the partial,
        /// or if a model is given instead it wraps the model in a View Data container for this purpose.
        /// </summary>
        /// <typeparam name="Tmodel">The type of model being sent to the view.</typeparam>
        /// <param name="helper">The HTML Helper to which we add the extension.</param>
        /// <param name="module">The module.</param>
        /// <param name="assembly">The assembly to find the class.</param>
        /// <param name="namespace">The namespace housing the class.</param>
        /// <param name="items">The items from which to build the view.</param>
        /// <param name="alternateView">An alternate view if we can't determine the proper component class, by default we just render "DisplayFor(items)".</param>
        /// <param name="viewData">Any extra viewdata.</param>
        /// <param name="init">The initializer for this component.</param>
        /// <returns>The rendered view component.</returns>
        public static MvcHtmlString am_RenderContentWindowComponent<Tmodel>(
            this HtmlHelper<Tmodel> helper,
            AB_ModuleEntity module,
            string assembly, string @namespace,
            Tmodel items,
            string alternateView = null,
            ViewDataDictionary viewData = null,
            Action<AB_ContentWindowComponentModel> init = null) where Tmodel : IEnumerable<AB_BusinessObjectEntityBase>
        {
            try
            {
                string componentClassName = module.ModuleExplorers[0].ContentWindowComponent;

                var componentModel = Activator.CreateInstance(assembly, @namespace + "." + componentClassName).Unwrap() as AB_ContentWindowComponentModel;
                componentModel.ap_Items = items;

                if (init != null)
                    init(componentModel);
                else
                    componentModel.am_Initialize(helper.ViewContext.Controller as AB_BaseController);

                helper.RenderPartial("~/Views/" + module.Namespace + "/" + module.ModuleExplorers[0].ContentWindowComponent + ".cshtml", componentModel, viewData);
                return null;
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrWhiteSpace(alternateView) && (ex is TypeLoadException || ex is InvalidOperationException))
                {
                    try
                    {
                        helper.RenderPartial(alternateView, items, viewData);
                        return null;
                    }
                    catch (Exception ex2)
                    {
                        // We had an alternate view to render, but it failed.
                        var aggException = new AggregateException("Could not identify view template", new Exception[] { ex, ex2 });
                        return helper.DisplayFor(m => aggException);
                    }

                }

                // No alternate view to render
                return helper.DisplayFor(m => ex);
            }
        }
        /////////////////////////////////////////////////////////////////////////////////////////////////
        ///////// LINKS TO MODULES - I.E. CALLED FROM WITHIN A MODULE ACTION OF ANOTHER CONTROLLER WHICH WANTS
        //////////   TO INVOKE AN ANOTHER MODULE (SO THEY RE-URL, VS AJAX CALLS IN DIFFERENT FILE)
        /// <summary>
        /// Retrieve the target (if external page) and URL for linking directly to another module.
        /// </summary>
        /// <param name="html">The HTML.</param>
        /// <param name="moduleName">The module name.</param>
        /// <returns>The target (or null if none) and URL for the module wrapped in a tuple.</returns>
        public static Tuple<string, string> am_GetModuleTargetAndUrl(this HtmlHelper html, string moduleName)
        {
            var fh = html.ap_FrameworkHelper();
            var module = fh.am_GetModuleByModuleName(moduleName);
            return am_GetModuleTargetAndUrl(html, module);
        }

        /// <summary>
        /// Retrieve the target (if external page) and URL for linking directly to another module.
        /// </summary>
        /// <param name="html">The HTML.</param>
        /// <param name="moduleNumber">The module number.</param>
        /// <returns>The target (or null if none) and URL for the module wrapped in a tuple.</returns>
        public static Tuple<string, string> am_GetModuleTargetAndUrl(this HtmlHelper html, int moduleNumber)
        {
            var fh = html.ap_FrameworkHelper();
            var module = fh.am_GetModuleByModuleNumber(moduleNumber);
            return am_GetModuleTargetAndUrl(html, module);
        }

        /// <summary>
        /// Generate a link to another module, which will handle relative paths
        /// </summary>
        /// <param name="html">The HTML.</param>
        /// <param name="module">The module.</param>
        /// <returns>The target (or null if none) and URL for the module wrapped in a tuple.</returns>
        public static Tuple<string, string> am_GetModuleTargetAndUrl(this HtmlHelper html, AB_ModuleEntity module)
        {
            string target = null;
            string url = null;

            if (module.ap_ExplorerComponentAttributes != null)
            {
                var attr = module.ap_ExplorerComponentAttributes;
                if (attr is AB_WebPageExplorerAttributes)
                {
                    target = (attr as AB_WebPageExplorerAttributes).Target;
                    url = (attr as AB_WebPageExplorerAttributes).Url ?? module.Path;
                }
                else if (attr is AB_PDFExplorerAttributes)
                {
                    target = (attr as AB_PDFExplorerAttributes).Target;
                    url = (attr as AB_PDFExplorerAttributes).Url ?? module.Path;
                }

                if (target == "x-obmera-inline")
                {
                    target = null;
                    url = null;
                }
            }

            if (string.IsNullOrWhiteSpace(url))
            {
                //retrieve default
                var urlHelper = new UrlHelper(html.ViewContext.RequestContext);
                url = urlHelper.Action("Index", "Main", new { modulenum = module.ModuleNumber });
            }

            return new Tuple<string, string>(target, url);
        }

        /// <summary>
        /// Create a link to the given module.
        /// </summary>
        /// <param name="html">The HTML helper.</param>
        /// <param name="moduleName">The name of the target module.</param>
        /// <param name="htmlAttributes">Additional HTML attributes.</param>
        /// <returns>The anchor tag linking to the module.</returns>
        public static MvcHtmlString am_LinkToModule(this HtmlHelper html, string moduleName, object htmlAttributes = null)
        {
            var fh = html.ap_FrameworkHelper();
            var module = fh.am_GetModuleByModuleName(moduleName);
            return am_LinkToModule(html, module, htmlAttributes);
        }

        /// <summary>
        /// Create a link to the given module.
        /// </summary>
        /// <param name="html">The HTML helper.</param>
        /// <param name="moduleNumber">The number of the target module.</param>
        /// <param name="htmlAttributes">Additional HTML attributes.</param>
        /// <returns>The anchor tag linking to the module.</returns>
        public static MvcHtmlString am_LinkToModule(this HtmlHelper html, int moduleNumber, object htmlAttributes = null)
        {
            var fh = html.ap_FrameworkHelper();
            var module = fh.am_GetModuleByModuleNumber(moduleNumber);
            return am_LinkToModule(html, module, htmlAttributes);
        }

        /// <summary>
        /// Create a link to the given module.
        /// </summary>
        /// <param name="html">The HTML helper.</param>
        /// <param name="module">The target module.</param>
        /// <param name="htmlAttributes">Additional HTML attributes.</param>
        /// <returns>The anchor tag linking to the module.</returns>
        public static MvcHtmlString am_LinkToModule(this HtmlHelper html, AB_ModuleEntity module, object htmlAttributes = null)
        {
            var moduleTargetAndUrl = html.am_GetModuleTargetAndUrl(module);

            var aTag = new TagBuilder("a");
            if (!string.IsNullOrWhiteSpace(moduleTargetAndUrl.Item1))
            {
                aTag.MergeAttribute("target", moduleTargetAndUrl.Item1);
            }
            aTag.MergeAttribute("href", moduleTargetAndUrl.Item2);

            if (htmlAttributes != null)
            {
                foreach (PropertyInfo attr in htmlAttributes.GetType().GetProperties())
                {
                    aTag.MergeAttribute(attr.Name, attr.GetValue(htmlAttributes, null).ToString());
                }
            }

            return new MvcHtmlString(aTag.ToString(TagRenderMode.Normal));
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// PROPERTY CODES
        //////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Retrieve the property codes in a standardized format so we can change them later.
        /// </summary>
        /// <param name="html">This HTML helper.</param>
        /// <param name="propertyCodeTable">This table of property codes so we can retrieve their labels and values.</param>
        /// <param name="currentValue">The selected value if any</param>
        /// <returns>Property codes in a standardized format, with the selected value set according to the currentValue passed in.</returns>
        public static List<SelectListItem> am_PropertyCodeSelectListItems(this HtmlHelper html, string propertyCodeTable, string currentValue = null)
        {
            var entity = new PropCodeValueEntity { PropertyCodeTable = propertyCodeTable };
            return am_PropertyCodeSelectListItems(entity, currentValue);
        }

        /// <summary>
        /// Retrieve the property codes in a standardized format so we can change them later.
        /// </summary>
        /// <param name="html">This HTML helper.</param>
        /// <param name="propertyCodeTableID">This table of property codes so we can retrieve their labels and values.</param>
        /// <param name="currentValue">The selected value if any</param>
        /// <returns>Property codes in a standardized format, with the selected value set according to the currentValue passed in.</returns>
        public static List<SelectListItem> am_PropertyCodeSelectListItems(this HtmlHelper html, int propertyCodeTableID, string currentValue = null)
        {
            var entity = new PropCodeValueEntity { PropertyCodeTableID = propertyCodeTableID };
            return am_PropertyCodeSelectListItems(entity, currentValue);
        }

        /// <summary>
        /// Retrieve the property codes in a standardized format so we can change them later.
        /// </summary>
        /// <param name="entity">The PropCodeValue entity to pass to the framework helper which will find its related values.</param>
        /// <param name="currentValue">The selected value if any</param>
        /// <returns>Property codes in a standardized format, with the selected value set according to the currentValue passed in.</returns>
        public static List<SelectListItem> am_PropertyCodeSelectListItems(PropCodeValueEntity entity, string currentValue = null)
        {
            AB_FrameworkHelper fh = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();

            var entities = fh.am_PropertyCodeValues(entity);

            var items = new List<SelectListItem>();

            if (entities != null && entities.Count > 0)
            {
                items = entities.Select(ent =>
                {
                    var text = string.IsNullOrWhiteSpace(ent.Description) ? ent.Value : ent.Description;
                    return new SelectListItem { Value = ent.Value, Text = text };
                }).ToList();
            }

            if (currentValue != null)
            {
                items.ForEach(sli => sli.Selected = (sli.Value == currentValue));
            }

            return items;
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        ////// STATIC WEB CONTENT RELATED FUNCTIONS
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Output the html body content.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static MvcHtmlString am_HtmlBodyContent(this HtmlHelper html, AB_StaticWebContentModel model)
        {
            var content = (model.ap_StaticWebContent != null ? (model.ap_StaticWebContent.HTMLBodyContent ?? "") : "");
            content = AB_StaticWebContentModel.am_ReplaceRevolutionSliderCustomElement(content, html);
            var retVal = AB_StaticWebContentModel.am_ReplaceUrls(content, model.ap_StaticWebContent?.PageTitle);
            return retVal;
        }

        /// <summary>
        /// Output the html body content.
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static MvcHtmlString am_SubstituteMediaLibraryURIs(this HtmlHelper html, string content)
        {
            return new MvcHtmlString(am_SubstituteOBMERAUris(content));
        }

        /// <summary>
        /// Output the html body content.
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string am_SubstituteOBMERAUris(string content)
        {
            bool looselySchemed;
            bool.TryParse(ConfigurationManager.AppSettings["AB_StorageServer.UseSchemalessUrls"], out looselySchemed);

            var baseUri = ConfigurationManager.AppSettings["AB_StorageServer.RetrievalBaseUrl"];
            var fh = _ap_FrameworkHelper;

            List<int> moduleNumbersForMediaLibraries = null;
            if (AB_ModuleUrlMapCollection.ap_MediaLibraryModulesForHostname != null)
            {
                var siteName = HttpContext.Current.ApplicationInstance.ap_WebsiteHostname();

                if (AB_ModuleUrlMapCollection.ap_MediaLibraryModulesForHostname.ContainsKey(siteName))
                {
                    moduleNumbersForMediaLibraries = AB_ModuleUrlMapCollection.ap_MediaLibraryModulesForHostname[siteName];
                }
            }

            return fh.ap_ViewModel.am_SubstituteOBMERAUris(content, looselySchemed, baseUri, moduleNumbersForMediaLibraries);
        }

        /// <summary>
        /// Generate unobtrusive validation helpers
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="html"></param>
        /// <param name="propertyExpression"></param>
        /// <returns></returns>
        public static IDictionary<string, object> am_UnobtrusiveValidationAttributeDictionaryFor<TModel, TProperty>(
            this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> propertyExpression)
        {
            string fieldName = html.NameFor(propertyExpression).ToString();
            ModelMetadata modelMetaData = ModelMetadata.FromLambdaExpression(propertyExpression, html.ViewData);

            // This adds html validation helpers as data attributes.
            IDictionary<string, object> unobtrusiveValidationAttributeDictionary = html.GetUnobtrusiveValidationAttributes(fieldName, modelMetaData);
            return unobtrusiveValidationAttributeDictionary;
        }

        /// <summary>
        /// Generate unobtrusive validation helpers
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="html"></param>
        /// <param name="propertyExpression"></param>
        /// <returns></returns>
        public static MvcHtmlString am_UnobtrusiveValidationAttributesFor<TModel, TProperty>(
            this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> propertyExpression)
        {
            var dict = html.am_UnobtrusiveValidationAttributeDictionaryFor(propertyExpression);

            var retVal = new MvcHtmlString(string.Join(" ", dict.Keys.Select(key => key + "='" + html.AttributeEncode(dict[key]) + "'")));
            return retVal;
        }

        private struct _IMAGE_FILE_HEADER
        {
            public ushort Machine;
            public ushort NumberOfSections;
            public uint TimeDateStamp;
            public uint PointerToSymbolTable;
            public uint NumberOfSymbols;
            public ushort SizeOfOptionalHeader;
            public ushort Characteristics;
        }
    }
}
