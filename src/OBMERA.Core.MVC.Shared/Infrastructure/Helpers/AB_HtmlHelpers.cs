using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.Web.WebPages;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Validation;
using OBMERA.Core.MVC.Shared.Infrastructure.Routing;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    public static class AB_HtmlHelpers
    {
      #region BuildDateAndIdentifier
      [StructLayout(LayoutKind.Sequential)]
      private struct _IMAGE_FILE_HEADER
      {
        public UInt16 Machine;
        public UInt16 NumberOfSections;
        public UInt32 TimeDateStamp;
        public UInt32 PointerToSymbolTable;
        public UInt32 NumberOfSymbols;
        public UInt16 SizeOfOptionalHeader;
        public UInt16 Characteristics;
      }

      private static AB_FrameworkHelper _ap_FrameworkHelper
      {
        get
        {
          return HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
        }
      }

      /// <summary>
      /// Extension method that returns the AB_FrameworkHelper for an HtmlHelper.
      /// </summary>
      /// <param name="html"></param>
      /// <returns></returns>
      public static AB_FrameworkHelper ap_FrameworkHelper(this HtmlHelper html)
      {
        AB_FrameworkHelper fh = html.ViewContext.RequestContext.HttpContext.ApplicationInstance.ap_FrameworkHelper();
        return fh;
      }

      /// <summary>
      /// Given an assembly, return the compilation date/time.
      /// </summary>
      /// <returns></returns>
      private static DateTime GetBuildDateTime(Assembly assembly)
      {
        if (File.Exists(assembly.Location))
        {

          byte[] buffer = new byte[Math.Max(Marshal.SizeOf(typeof(_IMAGE_FILE_HEADER)), 4)];
          using (FileStream fileStream = new FileStream(assembly.Location, FileMode.Open, FileAccess.Read))
          {
            fileStream.Position = 0x3C;
            fileStream.Read(buffer, 0, 4);
            fileStream.Position = BitConverter.ToUInt32(buffer, 0); // COFF header offset
            fileStream.Read(buffer, 0, 4); // "PE\0\0"
            fileStream.Read(buffer, 0, buffer.Length);
          }
          GCHandle pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
          try
          {
            _IMAGE_FILE_HEADER coffHeader = (_IMAGE_FILE_HEADER)Marshal.PtrToStructure(
            pinnedBuffer.AddrOfPinnedObject(), typeof(_IMAGE_FILE_HEADER));

            return TimeZone.CurrentTimeZone.ToLocalTime(
                new DateTime(1970, 1, 1) + new TimeSpan(coffHeader.TimeDateStamp * TimeSpan.TicksPerSecond));


          }
          finally
          {
            pinnedBuffer.Free();
          }
        }
        else
        {
          return default(DateTime);
        }
      }

      /// <summary>
      /// Returns the build date/time of the executing assembly.
      /// </summary>
      /// <returns></returns>
      public static DateTime am_BuildDateTime()
      {
        DateTime time = GetBuildDateTime(System.Reflection.Assembly.GetExecutingAssembly());
        return time;
      }

      /// <summary>
      /// Return a unique ticks based on build date, useful for forcing cache refreshes after updates.
      /// </summary>
      /// <param name="html"></param>
      /// <returns></returns>
      public static MvcHtmlString am_UniqueBuildIdentifier(this HtmlHelper html, Assembly assembly = null)
      {
        if (assembly == null) assembly = System.Reflection.Assembly.GetExecutingAssembly();
        return new MvcHtmlString(GetBuildDateTime(assembly).Ticks.ToString());
      }
      #endregion


      /// <summary>
      /// Render a child action on a module's controller.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="actionName"></param>
      /// <param name="module"></param>
      /// <param name="routeValues"></param>
      public static void am_RenderModuleAction(this HtmlHelper html, string actionName, AB_ModuleEntity module, object routeValues = null)
      {
        if (AB_MvcApplication.am_ModuleControllerExists(module.Namespace, true))
        {
          var rvd = routeValues == null ? new RouteValueDictionary() : new RouteValueDictionary(routeValues);
          rvd["modulenum"] = module.ModuleNumber;
          html.RenderAction(actionName, module.Namespace, rvd);
        }
        else
        {
          if (module.ExplorerComponent.ToUpper() == "AB_STATICWEBCONTENT")
          {
            var rvd = routeValues == null ? new RouteValueDictionary() : new RouteValueDictionary(routeValues);
            rvd["modulenum"] = module.ModuleNumber;
            html.RenderAction(actionName, "AB_StaticWebContent", rvd);
          }
          else if (module.ExplorerComponent.ToUpper() == "AB_NEWSEXPLORER" || module.ExplorerComponent.ToUpper() == "AB_NEWSLETTEREXPLORER" || module.ExplorerComponent.ToUpper() == "AB_EVENTSEXPLORER")
          {
            var rvd = routeValues == null ? new RouteValueDictionary() : new RouteValueDictionary(routeValues);
            rvd["modulenum"] = module.ModuleNumber;
            html.RenderAction(actionName, "AB_Listing", rvd);
          }
          else
          {
            var rvd = routeValues == null ? new ViewDataDictionary() : new ViewDataDictionary(routeValues);
            rvd.Add("ActionName", actionName);
            html.RenderPartial("_ModuleControllerMissing", module, rvd);
          }
        }
      }

      /// <summary>
      /// Html helper for creating a module form
      /// </summary>
      /// <param name="html"></param>
      /// <param name="actionName"></param>
      /// <param name="module"></param>
      /// <param name="routeValues"></param>
      public static MvcForm am_BeginModuleForm(this HtmlHelper html, string actionName, AB_ModuleEntity module, object routeValues = null, FormMethod formMethod = FormMethod.Post, object htmlAttributes = null)
      {
        if (AB_MvcApplication.am_ModuleControllerExists(module.Namespace, true))
        {
          var rvd = routeValues == null ? new RouteValueDictionary() : new RouteValueDictionary(routeValues);
          rvd["modulenum"] = module.ModuleNumber;
          RouteValueDictionary htmlArgs = htmlAttributes == null ? new RouteValueDictionary() : new RouteValueDictionary(htmlAttributes);
          return html.BeginForm(actionName, module.Namespace, rvd, formMethod, htmlArgs);
        }
        else
        {
          return html.BeginForm();
        }
      }

      /// <summary>
      /// Extension method for Expressions to get the [Display(Order)] metadata, if any
      /// </summary>
      /// <typeparam name="TModel"></typeparam>
      /// <typeparam name="TProperty"></typeparam>
      /// <param name="html"></param>
      /// <param name="expression"></param>
      /// <returns></returns>
      public static int? am_DisplayOrderFor<TModel, TProperty>(
        this HtmlHelper<TModel> html,
        Expression<Func<TModel, TProperty>> expression)
      {
        // Retrieve the attributes
        var atts = html.am_GetAttributes<TModel, TProperty>(expression);
        if (atts == null)
          return null;

          var att = atts.FirstOrDefault(a => a is DisplayAttribute);
        if (att == null)
          return null;

        return (att as DisplayAttribute).GetOrder();
      }

      /// <summary>
      /// Extension method for Expressions to get the [Display(Order)] metadata, if any
      /// </summary>
      /// <typeparam name="TModel"></typeparam>
      /// <typeparam name="TProperty"></typeparam>
      /// <param name="html"></param>
      /// <param name="expression"></param>
      /// <returns></returns>
      [Obsolete("Use am_DisplayOrder instead")]
      public static int? AB_DisplayOrderFor<TModel, TProperty>(
        this HtmlHelper<TModel> html,
        Expression<Func<TModel, TProperty>> expression)
      {
        return am_DisplayOrderFor(html, expression);
      }

      /// <summary>
      /// Return the decorated attributes of an expression.
      /// </summary>
      /// <typeparam name="TModel"></typeparam>
      /// <typeparam name="TProperty"></typeparam>
      /// <param name="html"></param>
      /// <param name="expression"></param>
      /// <returns></returns>
      public static Object[] am_GetAttributes<TModel, TProperty>(this HtmlHelper<TModel> html,
        Expression<Func<TModel, TProperty>> expression)
      {
        string propertyName = (expression.Body as MemberExpression).Member.Name;

        Type type = html.ViewData.ModelMetadata.ModelType;
        if (type == null)
          type = (expression.Body as MemberExpression).Expression.Type;

        PropertyInfo propInfo = type.GetProperty(propertyName);
        if (propInfo == null)
          return null;

        // Retrieve the attributes
        var atts = propInfo.GetCustomAttributes(true);

        return atts;
      }

      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
      public static MvcHtmlString Currency(this HtmlHelper helper, dynamic amount, int precision = 2)
      {
        if (amount == null)
          return MvcHtmlString.Create("");

        return MvcHtmlString.Create(string.Format("{0:C" + precision + "}", amount));
      }

      public static HtmlHelper<AB_BusinessObjectEntityBase> am_EntityHelper(this HtmlHelper helper, AB_BusinessObjectEntityBase entity)
      {

        ViewPage viewPage = new ViewPage();
        viewPage.ViewData = new ViewDataDictionary(entity);
        var entityHelper = new HtmlHelper<AB_BusinessObjectEntityBase>(helper.ViewContext, viewPage, helper.RouteCollection);
        return entityHelper;
      }

      [Obsolete("Use am_RequiredIndicator() instead")]
      public static MvcHtmlString RequiredIndicator(this HtmlHelper helper, string expression, string customText = null)
      {
        return am_RequiredIndicator(helper, expression, customText);
      }

      [Obsolete("Use am_RequiredIndicator<TModel, TProperty>() instead")]
      public static MvcHtmlString RequiredIndicator<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, string customText = null)
      {
        return am_RequiredIndicator<TModel, TProperty>(helper, expression, customText);
      }

      /// <summary>
      /// Extension method used for using a [Required] attribute to decorate a property.
      /// </summary>
      /// <typeparam name="TModel"></typeparam>
      /// <typeparam name="TProperty"></typeparam>
      /// <param name="helper"></param>
      /// <param name="expression"></param>
      /// <param name="customText"></param>
      /// <returns></returns>
      public static MvcHtmlString am_RequiredIndicator(this HtmlHelper helper, string expression, string customText = null)
      {
        string propertyName = ExpressionHelper.GetExpressionText(expression);
        Type modelType = helper.ViewData.ModelMetadata.ModelType;
        return _RequiredIndicator(helper, modelType, propertyName, helper.ViewData.ModelMetadata.IsRequired, customText);
      }

      public static MvcHtmlString am_RequiredIndicator<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, string customText = null)
      {
        string propertyName = (expression.Body as MemberExpression).Member.Name;
        Type modelType = helper.ViewData.ModelMetadata.ModelType;
        return _RequiredIndicator(helper, modelType, propertyName, helper.ViewData.ModelMetadata.IsRequired, customText);
      }


      private static MvcHtmlString _RequiredIndicator(HtmlHelper html, Type modelType, String propertyName, bool modelRequired = false, string titleText = null)
      {
        html.ViewBag.Field = propertyName;
        html.ViewBag.TitleText = titleText;

        bool isReq = false;
        if (modelRequired)
        {
          isReq = true;
        }
        else
        {
          isReq = _PropertyIsRequired(modelType, propertyName);
        }
        html.ViewBag.IsRequired = isReq;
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
          foreach (object att in attributes)
          {
            if (att is AB_RequiredField || att is RequiredAttribute ||
                (att is AB_ListValidationAttribute && !(att as AB_ListValidationAttribute).ap_AllowNullBlankOrZeroValue))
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
          foreach (object att in attributes)
          {
            if (att is AB_RequiredField || att is RequiredAttribute ||
                (att is AB_ListValidationAttribute && !(att as AB_ListValidationAttribute).ap_AllowNullBlankOrZeroValue))
            {
              return true;
            }
          }
        }
        return false;
      }

      /// <summary>
      /// Generates a Google Map tag (actually an <img>) for a given location
      /// </summary>
      /// <param name="html"></param>
      /// <param name="location">Street address, postal code, etc. for Google to zero in on</param>
      /// <param name="cssClass">CssClass attribute for the <img> (e.g., "map")</param>
      /// <param name="size">Size of the image, such as "200x200"</param>
      /// <returns>An MvcHtmlString that can be rendered in a view using @</returns>
      public static MvcHtmlString EmbeddedGoogleMap(this HtmlHelper html, string location, string cssClass = "map", string size = "226x200", int scale = 2, string maptype = "roadmap", bool sensor = false)
      {
        TagBuilder mapTag = new TagBuilder("img");
        mapTag.AddCssClass(cssClass);
        mapTag.MergeAttribute("src", "http://maps.googleapis.com/maps/api/staticmap?size=" + size + "&scale=" + scale + "&maptype=" + maptype + "&sensor=" + (sensor ? "true" : "false") + "&markers=" + HttpUtility.UrlEncode(location));
        if (scale == 2)
        {
          string w = size.Substring(0, size.IndexOf('x'));
          string h = size.Substring(size.IndexOf('x') + 1);
          mapTag.MergeAttribute("style", "width: " + w + "px; height: " + h + "px;");
        }
        return MvcHtmlString.Create(mapTag.ToString(TagRenderMode.Normal));
      }

      /// <summary>
      /// Generate a URL for a Google Map for a given location, can be used with a TargetBlank tag.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="location">Street address, postal code, etc. for Google to zero in on</param>
      /// <returns>A string representing a URL to show a Google Map for the given location.</returns>
      public static string GoogleMapUrl(this HtmlHelper html, string location)
      {
        return "http://maps.google.com/maps?q=" + HttpUtility.UrlEncode(location) + "&hl=en&t=m";
      }

      

      /// <summary>
      /// Given a module entity and a title, remove the "Site Use Detail - " or "Interest Group Detail (Display Only) - "
      /// portion of the title, leaving the "short" record title.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="module"></param>
      /// <param name="givenTitle"></param>
      /// <returns></returns>
      public static MvcHtmlString am_ShortRecordTitle(this HtmlHelper html, AB_ModuleEntity module, string givenTitle)
      {
        // This regular expression should match "Detail " or "Detail (Display Only) - "
        // But it could be empty - just check for the hyphen w/possible spaces after it.
        // Could also be "{ModuleName}", a placeholder that the framework uses - it should
        // be replaced with the actual module name, in case the module was renamed.
        string pattern = @"^\s*?({ModuleName}|" + System.Text.RegularExpressions.Regex.Escape(module.ModuleName ?? "") + @")\s+Detail\s+(\(Display Only\))?[\s-]+";

        string text = System.Text.RegularExpressions.Regex.Replace(givenTitle, pattern, "");
        MvcHtmlString rs = MvcHtmlString.Create(text);
        return rs;
      }

      public static MvcHtmlString DetailRecordLink(this HtmlHelper html, int moduleNumber, string uniqueKey, string text = "Detail", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/AcceleratorCore/detail-list-icon.png")
      {
        return html.actionLink(text, "Detail", "Main", new { modulenum = moduleNumber, uniquekey = uniqueKey }, htmlAttributes, isLabelVisible, imgSrc);
      }

      public static String DetailRecordUrl(this HtmlHelper html, AB_ModuleEntity module, string uniqueKey, bool fullView = false)
      {
        UrlHelper helper = new UrlHelper(html.ViewContext.RequestContext);
        return helper.Action("Detail", module.Namespace, new { modulenum = module.ModuleNumber, uniquekey = uniqueKey, fullview = fullView });
      }

      public static String DetailRecordUrl(this HtmlHelper html, int moduleNumber, string uniqueKey)
      {
        UrlHelper helper = new UrlHelper(html.ViewContext.RequestContext);
        return helper.Action("Detail", "Main", new { modulenum = moduleNumber, uniquekey = uniqueKey });
      }

      public static MvcHtmlString AuditRecordLink(this HtmlHelper html, int moduleNumber, string uniqueKey, string text = "Audit Stamps", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/AcceleratorCore/AuditStamp.png")
      {
        return html.actionLink(text, "Audit", "Main", new { modulenum = moduleNumber, uniquekey = uniqueKey }, htmlAttributes, isLabelVisible, imgSrc);
      }

      public static String AuditRecordUrl(this HtmlHelper html, int moduleNumber, string uniqueKey)
      {
        UrlHelper helper = new UrlHelper(html.ViewContext.RequestContext);
        return helper.Action("Audit", "Main", new { modulenum = moduleNumber, uniquekey = uniqueKey });
      }

      public static MvcHtmlString EditRecordLink(this HtmlHelper html, int moduleNumber, string uniqueKey, string text = "Edit", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/MVC/edit.png")
      {
        return html.actionLink(text, "Edit", "Main", new { modulenum = moduleNumber, uniquekey = uniqueKey }, htmlAttributes, isLabelVisible, imgSrc);
      }

      public static String EditRecordUrl(this HtmlHelper html, int moduleNumber, string uniqueKey)
      {
        UrlHelper helper = new UrlHelper(html.ViewContext.RequestContext);
        return helper.Action("Edit", "Main", new { modulenum = moduleNumber, uniquekey = uniqueKey });
      }

      public static MvcHtmlString DeleteRecordLink(this HtmlHelper html, int moduleNumber, string uniqueKey, string text = "Delete", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/AcceleratorCore/Delete.png")
      {
        return html.actionLink(text, "Delete", "Main", new { modulenum = moduleNumber, uniquekey = uniqueKey }, htmlAttributes, isLabelVisible, imgSrc);
      }

      public static String DeleteRecordUrl(this HtmlHelper html, int moduleNumber, string uniqueKey)
      {
        UrlHelper helper = new UrlHelper(html.ViewContext.RequestContext);
        return helper.Action("Delete", "Main", new { modulenum = moduleNumber, uniquekey = uniqueKey });
      }

      public static MvcHtmlString CreateRecordLink(this HtmlHelper html, int moduleNumber, string text = "Create", object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = "~/AB_Content/img/MVC/new-record.png")
      {
        return html.actionLink(text, "Create", "Main", new { modulenum = moduleNumber }, htmlAttributes, isLabelVisible, imgSrc);
      }

      public static String CreateRecordUrl(this HtmlHelper html, int moduleNumber)
      {
        UrlHelper helper = new UrlHelper(html.ViewContext.RequestContext);
        return helper.Action("Create", "Main", new { modulenum = moduleNumber });
      }

      private static MvcHtmlString actionLink(this HtmlHelper html, string text, string action, string controller, object routeValues = null, object htmlAttributes = null, bool isLabelVisible = false, string imgSrc = null)
      {
        if (String.IsNullOrWhiteSpace(imgSrc))
          return html.ActionLink(text, action, controller, routeValues, htmlAttributes);
        else
          return new MvcHtmlString(html.actionLinkWithImage(imgSrc, text, action, controller, routeValues, htmlAttributes, isLabelVisible));
      }

      private static string actionLinkWithImage(this HtmlHelper html, string imgSrc, string text, string action, string controller, object routeValues = null, object htmlAttributes = null, bool isLabelVisible = false)
      {
        UrlHelper helper = new UrlHelper(html.ViewContext.RequestContext);

        TagBuilder imgTag = new TagBuilder("img");
        imgTag.MergeAttribute("src", helper.Content(imgSrc));
        if (!isLabelVisible) imgTag.MergeAttribute("title", text);

        string url = helper.Action(action, controller, routeValues);
        TagBuilder tag = new TagBuilder("a");

        tag.InnerHtml = imgTag.ToString(TagRenderMode.Normal) + (isLabelVisible ? " " + text : "");
        tag.MergeAttribute("href", url);
        if (htmlAttributes != null)
        {
          foreach (PropertyInfo propInfo in htmlAttributes.GetType().GetProperties())
          {
            tag.MergeAttribute(propInfo.Name, propInfo.GetValue(htmlAttributes, null).ToString());
          }
        }

        return tag.ToString(TagRenderMode.Normal);
      }

      // This value can be set by web.config
      private static bool? _UseColonAfterFieldLabels;

      /// <summary>
      /// Returns true if we should add a colon after DataEntity field labels, false otherwise;
      /// This value can be controlled by a web.config setting.
      /// Example: <add key="UseColonAfterFieldLabels" value="false" />
      /// </summary>
      private static bool UseColonAfterFieldLabels
      {
        get
        {
          if (_UseColonAfterFieldLabels.HasValue)
            return _UseColonAfterFieldLabels.Value;

          // Default value is true
          _UseColonAfterFieldLabels = true;

          // Check the web.config for "UseColonAfterFieldLabels"
          string value = ConfigurationManager.AppSettings["UseColonAfterFieldLabels"];
          // Make sure we have a string, and it parses to a bool
          if (!String.IsNullOrWhiteSpace(value))
          {
            bool temp = false;
            _UseColonAfterFieldLabels = Boolean.TryParse(value, out temp) && temp;
          }
          return _UseColonAfterFieldLabels.Value;
        }
      }

      public static MvcHtmlString am_DataEntityField(this HtmlHelper html, AB_IPropertyMetadata propertyMetadata, bool showRequired = true, bool displayOnly = false, bool showLabel = true, string altLabel = null, AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left, string classes = null)
      {
        return html.am_DataEntityField(propertyMetadata.ap_PropertyName, showRequired, displayOnly, showLabel, altLabel, labelPosition, classes);
      }

      public static MvcHtmlString am_LabelForField(this HtmlHelper html, string field, bool showRequired = true, string altLabel = null)
        {

        html.ViewBag.Field = field;
        html.ViewBag.ShowRequired = showRequired;
        html.ViewBag.AltLabel = altLabel;
        html.ViewBag.UseColonAfterFieldLabels = UseColonAfterFieldLabels;
        return html.Partial("_LabelForField", html.ViewData.Model, html.ViewData);
      }

      /// <summary>
      /// Html Helper used to generate HTML for NORSAVAN DataEntity fields; this function encapsulates
      /// a lot of common display scenarios (for example, whether or not we display "(Required)"
      /// should depend on whether or not the field has client side validation).
      /// </summary>
      /// <param name="html">The Html Helper</param>
      /// <param name="field">Name of the property containing the NORSAVAN entity data.</param>
      /// <param name="showRequired">Whether or not we will show (Required) after the label (if the
      /// property is required). This value will take into account the current state of the
      /// ClientValidationEnabled property.</param>
      /// <param name="displayOnly">If true, will show field contents, but not as an input field.</param>
      /// <param name="showLabel">Set to false to not show label.</param>
      /// <param name="altLabel">Override default label exposed by metadata.</param>
      /// <param name="labelPosition">Left or Right.</param>
      /// <param name="classes">Additional CSS classes to apply to field.</param>
      /// <returns></returns>
      public static MvcHtmlString am_DataEntityField(this HtmlHelper html, string field, bool showRequired = true, bool displayOnly = false, bool showLabel = true, string altLabel = null, AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left, string classes = null)
      {
        // If we don't have client side validation, we don't need to show (Required) after a label.  Server side
        // validation will prevent submission of an invalid form - for example, if the server encounters the
        // null or empty string, a DataValidationException will be thrown, which the controller will handle -
        // see the Update action's catch of DataValidationException for the details.
        if (!html.ViewContext.ClientValidationEnabled)
          showRequired = false;


        // The select2 work in Edit/Add/Copy is poorly thought out.  the view has a controller that sets the dropdown items.
        // BUT the controller has the same filter and set dropdown items attributes as detail, and thus will lead to this
        // data entity field being disabled - this isn't wanted.  the controller was intended to only set the items for the field
        // and now that we wish to do further clean up, we must set the items from the controller and bypass the attribute.

        bool displayDisabled = false;
        if (html.ViewContext.TempData["ReadonlyFields"] != null && (bool)html.ViewContext.TempData["ReadonlyFields"])
          displayDisabled = true;

          html.ViewBag.Field = field;
        html.ViewBag.ShowRequired = showRequired;
        html.ViewBag.DisplayOnly = displayOnly;
        html.ViewBag.ReadOnlyFields = displayDisabled;
        html.ViewBag.ShowLabel = showLabel;
        html.ViewBag.AltLabel = altLabel;
        html.ViewBag.LabelPosition = labelPosition;
        html.ViewBag.ExtraClasses = classes;

        // Get attributes collection for this field from the entity
        var attributes = (html.ViewData.Model as AB_BusinessObjectEntityBase).ap_PropertyMetaDataObjects[field].ap_AttributesForProperty;
        html.ViewBag.Attributes = attributes;

        return html.Partial("_DataEntityField", html.ViewData.Model, html.ViewData);
      }

      public static MvcHtmlString am_DataEntityFieldSet(this HtmlHelper html, string legend, bool showRequired, bool displayOnly, bool showLabels = true, AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left, params AB_IPropertyMetadata[] fields)
      {
        return html.am_DataEntityFieldSet(legend, showRequired, displayOnly, showLabels, labelPosition, fields.Select(pm => pm.ap_PropertyName).ToArray());
      }

      /// <summary>
      /// Renders a set of fields from a Data Entity; particularly useful for conditional views.
      /// </summary>
      /// <param name="html">The HTML Helper.</param>
      /// <param name="legend">The fieldset enveloping the set of fields will have a label/legend.  This is it.</param>
      /// <param name="showRequired">Whether or not we will show (Required) after the label (if the
      /// property is required). This value will take into account the current state of the
      /// ClientValidationEnabled property.</param>
      /// <param name="displayOnly">If true, will show field contents, but not as an input field.</param>
      /// <param name="fields"></param>
      /// <returns></returns>
      public static MvcHtmlString am_DataEntityFieldSet(this HtmlHelper html, string legend, bool showRequired, bool displayOnly, bool showLabels = true, AB_FieldLabelPosition labelPosition = AB_FieldLabelPosition.Left, params string[] fields)
      {

        html.ViewBag.Legend = legend;
        html.ViewBag.ShowRequired = showRequired;
        html.ViewBag.DisplayOnly = displayOnly;
        html.ViewBag.Fields = fields;
        html.ViewBag.ShowLabels = showLabels;
        html.ViewBag.LabelPosition = labelPosition;

        return html.Partial("_DataEntityFieldSet", html.ViewData.Model, html.ViewData);
      }


      #region Select2, a jQuery control for enhanced select dropdowns
      /// <summary>
      /// Set dropdown options for a string property on a DataEntity that's decorated with an [Select2OptionsFor] attribute.
      /// The [Select2OptionsFor("MyOptions")] attribute sets metadata that a method named "am_LoadItemsFor_MyOptions" (AM_LoadItemsFor_MyOptions in VB.NET) exists
      /// on the DataEntity or a class it inherits from that will return data for the dropdown options.  IE:
      /// 
      ///  public List&lt;SelectListItem> AM_LoadItemsFor_MyOptions(OptionalParameters)
      ///  {
      ///    My code to return a List&lt;SelectListItem>
      ///  }
      /// 
      /// The optionalParameters are specified by the caller in additionalArgs()
      /// </summary>
      /// <typeparam name="TModel"></typeparam>
      /// <typeparam name="TProperty"></typeparam>
      /// <param name="controller"></param>
      /// <param name="model"></param>
      /// <param name="expression"></param>
      /// <param name="items"></param>
      /// <param name="additionalArgs">Arguments passed to the method that decorates the controller/dataentity field</param>
      public static void am_SetDropDownItemsFor<TModel, TProperty>(this Controller controller, TModel model, Expression<Func<TModel, TProperty>> expression, List<SelectListItem> items = null, object[] additionalArgs = null)
      {
        MemberExpression me = (expression.Body as MemberExpression);

        // Get the ModelType
        string propertyName = me.Member.Name;
        Type type = me.Expression.Type;

        // Get property based on the name
        PropertyInfo propInfo = type.GetProperty(propertyName);
        if (propInfo == null)
          return;

        // Get custom attributes
        var attributes = propInfo.GetCustomAttributes(true);
        if (attributes == null)
          return;

        // Find the AB_Select2OptionsFor property
        var att = attributes.FirstOrDefault(
          
          a =>
            a is AdditionalMetadataAttribute &&
            (a as AdditionalMetadataAttribute).Name.Equals("ViewDataKeyContainingItems"));

        if (att == null)
          return;

        var viewDataDictionaryKey = (att as AdditionalMetadataAttribute).Value as string;

        // If they didn't pass in items, check for an am_LoadItemsFor* method and call it
        if (items == null)
        {
          MethodInfo methodInfoOptionsMethod =
            type.GetMethod("am_LoadItemsFor_" + viewDataDictionaryKey );
          if (methodInfoOptionsMethod != null)
          {
            items = methodInfoOptionsMethod.Invoke(model, additionalArgs) as List<SelectListItem>;
          }
        }

        controller.ViewData[viewDataDictionaryKey] = items;
      }
      #endregion

      private static Dictionary<string, bool> _am_HasCoreImage = new Dictionary<string, bool>();

      /// <summary>
      /// Html helper that renders HTML for an image whose source is served by the AB_Content img action
      /// </summary>
      /// <param name="html"></param>
      /// <param name="imageUrl"></param>
      /// <param name="htmlAttributes"></param>
      /// <returns></returns>
      public static MvcHtmlString am_Image(this HtmlHelper html, string imageUrl, object htmlAttributes = null)
      {
        var urlHelper = new UrlHelper(html.ViewContext.RequestContext);

        var img = new TagBuilder("img");
        if (htmlAttributes != null)
        {
          foreach (PropertyInfo propInfo in htmlAttributes.GetType().GetProperties())
          {
            if (propInfo.Name.ToLower().Equals("src"))
            {
              continue;
            }
            img.MergeAttribute(propInfo.Name, propInfo.GetValue(htmlAttributes, null).ToString());
          }
        }


        var cachekey = "_am_Image:" + imageUrl;
        string imageSrc = null;

        var cache = html.ViewContext.RequestContext.HttpContext.Cache;
        imageSrc = cache[cachekey] as string;
        if (string.IsNullOrWhiteSpace(imageSrc))
        {
          var s = Regex.Replace(imageUrl, "^/?img/", "").Replace('/', '.');
          imageSrc = urlHelper.Action("img", "AB_Content", new { k = s });
          if (!string.IsNullOrWhiteSpace(imageSrc)) cache.Insert(cachekey, imageSrc, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0), System.Web.Caching.CacheItemPriority.Normal, null);
        }

        img.Attributes.Add("src", imageSrc);
        return new MvcHtmlString(img.ToString(TagRenderMode.SelfClosing));
      }

      /// <summary>
      /// Accepts a Module Entity, returns an img tag for it based on the Module.Image setting.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="module"></param>
      /// <param name="htmlAttributes"></param>
      /// <returns></returns>
      public static MvcHtmlString am_ModuleImage(this HtmlHelper html, AB_ModuleEntity module, object htmlAttributes = null)
      {
        return html.am_EntityImage(module.ModuleNumber, module.Image, htmlAttributes);
      }

      /// <summary>
      /// Accepts an Application Entity, returns an img tag for it based on the Application.OpenImage setting.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="application"></param>
      /// <param name="htmlAttributes"></param>
      /// <returns></returns>
      public static MvcHtmlString am_ApplicationImage(this HtmlHelper html, AB_ApplicationEntity application, object htmlAttributes = null)
      {
        return html.am_EntityImage(application.ApplicationNumber, application.OpenImage, htmlAttributes);
      }

      /// <summary>
      /// Accepts a Web Page Entity, returns an img tag for it based on the WebPage.Image setting.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="entity"></param>
      /// <param name="htmlAttributes"></param>
      /// <returns></returns>
      public static MvcHtmlString am_ModuleImage(this HtmlHelper html, AB_StandardBaseInterfaceEntity entity, object htmlAttributes = null)
      {
        return html.am_EntityImage(entity.ModuleNumber, entity.Image, htmlAttributes);
      }

      public static MvcHtmlString am_EntityImage(this HtmlHelper html, int entityNumber, string imageName, object htmlAttributes = null)
      {
        var urlHelper = new UrlHelper(html.ViewContext.RequestContext);

        var img = new TagBuilder("img");
        if (htmlAttributes != null)
        {
          foreach (PropertyInfo propInfo in htmlAttributes.GetType().GetProperties())
          {
            if (propInfo.Name.ToLower().Equals("src"))
            {
              continue;
            }
            img.MergeAttribute(propInfo.Name, propInfo.GetValue(htmlAttributes, null).ToString());
          }
        }

        img.Attributes.Add("src", am_EntityImageSrc(html, imageName, urlHelper));
        img.AddCssClass("ac-entity-image");
        return new MvcHtmlString(img.ToString(TagRenderMode.SelfClosing));
      }

      public static string am_EntityImageSrc(this HtmlHelper html, string imageName, UrlHelper urlHelper = null)
      {
        if (urlHelper == null) urlHelper = new UrlHelper(html.ViewContext.RequestContext);
        if (String.IsNullOrWhiteSpace(imageName)) return string.Empty;

        var cachekey = "_am_EntityImageSrc:" + imageName;
        string imageUrl = null;

        var cache = html.ViewContext.RequestContext.HttpContext;
        imageUrl = cache.Cache[cachekey] as string;
        if (!String.IsNullOrWhiteSpace(imageUrl)) return imageUrl;

        imageName = Path.GetFileNameWithoutExtension(imageName);
        var filePath = cache.Server.MapPath("~/Content/img/" + imageName + ".png");
        if (File.Exists(filePath))
        {
          imageUrl = urlHelper.Content("~/Content/img/" + imageName + ".png");
        }
        else if (!imageName.Equals("Default.png"))
        {
          if (am_HasCoreImage("AcceleratorCore." + imageName + ".png"))
          {
            imageUrl = urlHelper.Action("img", "AB_Content", new { k = "AcceleratorCore/" + imageName + ".png" });
          }
          else if (am_HasCoreImage("Accelerator." + imageName + ".png"))
          {
            imageUrl = urlHelper.Action("img", "AB_Content", new { k = "Accelerator/" + imageName + ".png" });
          }
          else if (am_HasCoreImage("MVC." + imageName + ".png"))
          {
            imageUrl = urlHelper.Action("img", "AB_Content", new { k = "MVC/" + imageName + ".png" });
          }
        }
        if (String.IsNullOrWhiteSpace(imageUrl))
        {
          imageUrl = urlHelper.Action("img", "AB_Content", new { k = "AcceleratorCore/Default.png" });
        }
        if (!String.IsNullOrWhiteSpace(imageUrl)) cache.Cache.Insert(cachekey, imageUrl, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0), System.Web.Caching.CacheItemPriority.Normal, null);

        return imageUrl;
      }

      public static bool am_HasCoreImage(string id)
      {
        bool found;
        lock (_am_HasCoreImage)
        {
          try
          {
            if (_am_HasCoreImage.TryGetValue(id, out found)) return found;
            found = ap_ManifestFiles.Any(f => f.EndsWith(id, StringComparison.InvariantCultureIgnoreCase));
            _am_HasCoreImage[id] = found;
            return found;
          }
          catch (Exception)
          {
            _am_HasCoreImage[id] = false;
            return false;
          }
        }
      }

      private static List<string> _apManifestFiles;
      public static List<string> ap_ManifestFiles
      {
        get
        {
          return _apManifestFiles ?? (_apManifestFiles = Assembly.GetExecutingAssembly().GetManifestResourceNames().ToList());
        }
        set { _apManifestFiles = value; }
      }
      



      /// <summary>
      /// Retrieve the command bars for a module, by location, then render them.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="module"></param>
      /// <param name="location"></param>
      /// <param name="style"></param>
      public static void am_RenderMenuBar(this HtmlHelper html, AB_ModuleEntity module, string location, string style)
      {
        AB_FrameworkHelper helper = html.ap_FrameworkHelper();

        html.ViewBag.CommandBars = helper.am_GetCommandBars(module, location);
        html.ViewBag.Location = location;
        html.ViewBag.Style = style;

        html.RenderPartial("~/Views/Main/MenuBar.cshtml", module);
      }

      /// <summary>
      /// Retrieve the command bars for a module for the small profile (phone), by location, then render them.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="module"></param>
      /// <param name="location"></param>
      /// <param name="style"></param>
      public static void am_RenderMenuBarMobile(this HtmlHelper html, AB_ModuleEntity module, string location, string style)
      {
        AB_FrameworkHelper helper = html.ap_FrameworkHelper();

        html.ViewBag.CommandBars = helper.am_GetCommandBars(module, location);
        html.ViewBag.Location = location;
        html.ViewBag.Style = style;

        html.RenderPartial("~/Views/Main/MenuBar.Mobile.cshtml", module);
      }

      /// <summary>
      /// Get the command bars for a module, by location, then render them as a content header to go within the CH_Left_Content of a layout.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="module"></param>
      /// <param name="location"></param>
      /// <param name="style"></param>
      public static void am_RenderContentHeader(this HtmlHelper html, AB_ModuleEntity module, string location, string style)
      {
        AB_FrameworkHelper helper = html.ap_FrameworkHelper();

        html.ViewBag.CommandBars = helper.am_GetCommandBars(module, location);
        html.ViewBag.Location = location;
        html.ViewBag.Style = style;

        html.RenderPartial("~/Views/Main/_ContentHeader.cshtml", module);
      }

      /// <summary>
      /// Remove underlines from any command bar text.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="text"></param>
      /// <returns></returns>
      public static MvcHtmlString CommandBarText(this HtmlHelper html, string text)
      {
        return MvcHtmlString.Create(string.IsNullOrWhiteSpace(text) ? "" : text.Replace("_", ""));
      }

      /// <summary>
      /// Get the mode (display, new, open (edit) or zero) from the style strings.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="style"></param>
      /// <returns></returns>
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
        }

        return "zeroitemsselected";
      }

      public static MvcHtmlString am_BuildActionForPopup(this HtmlHelper helper, string imageName, string actionText, string actionID = null)
      {
        var urlHelper = new UrlHelper(helper.ViewContext.RequestContext);

        var li = new TagBuilder("li");
        li.AddCssClass("COMMAND");

        if (actionID != null) li.GenerateId(actionID);
        var img = helper.am_Image(imageName);
        var span = new TagBuilder("span");
        span.InnerHtml = actionText;

        li.InnerHtml += img.ToHtmlString();
        li.InnerHtml += span.ToString();

        return new MvcHtmlString(li.ToString());
      }

      /// <summary>
      /// If you are creating Paged or Split module views, this helps you with the layout pattern for Idealized OBMERA modules.
      /// 
      /// chtml5 needs DefineSection content for layouts to be registered at a higher level.
      /// </summary>
      /// <param name="viewPage"></param>
      public static void am_RegisterMainView(this WebViewPage viewPage)
      {
        if (viewPage.TempData["AB_MainView"] == null)
          viewPage.TempData["AB_MainView"] = viewPage;
      }

      /// <summary>
      /// If you are creating Paged or Split module views, this helps you with the layout pattern for Idealized OBMERA modules.
      /// 
      /// chtml5 needs DefineSection content for layouts to be registered at a higher level.
      /// </summary>
      /// <param name="viewPage"></param>
      /// <param name="section"></param>
      /// <param name="content"></param>
      public static void am_DefineSection(this WebViewPage viewPage, string section, MvcHtmlString content)
      {
        WebViewPage mainView = (WebViewPage)viewPage.TempData["AB_MainView"];

        // no main view - page about to crash
        if (mainView == null) return;

        // this section hasn't been defined yet - define it in the namespace containing the AB_MainView
        if (viewPage.Context.Items[section + "SecDefined"] == null)
        {
          mainView.DefineSection(section, () => mainView.WriteLiteral(content));
        }

        // declare that the section has been defined
        viewPage.Context.Items[section + "SecDefined"] = true;
      }


      /// <summary>
      /// Given a moduleName, get the url and target for the given module. If the module doesn't specify
      /// that the target/url should be for something external and we don't have a url specified in the
      /// module, then set the url from the module controller and the target to null.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="moduleName"></param>
      /// <returns></returns>
      public static Tuple<string, string> am_GetModuleTargetAndUrl(this HtmlHelper html, string moduleName)
      {
        AB_FrameworkHelper helper = html.ap_FrameworkHelper();
        AB_ModuleEntity module = helper.am_GetModuleByModuleName(moduleName);

        return html.am_GetModuleTargetAndUrl(module);
      }

      /// <summary>
      /// Given a moduleNumber, get the url and target for the given module. If the module doesn't specify
      /// that the target/url should be for something external and we don't have a url specified in the
      /// module, then set the url from the module controller and the target to null.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="moduleNumber"></param>
      /// <returns></returns>
      public static Tuple<string, string> am_GetModuleTargetAndUrl(this HtmlHelper html, int moduleNumber)
      {
        AB_FrameworkHelper helper = html.ap_FrameworkHelper();
        AB_ModuleEntity module = helper.am_GetModuleByModuleNumber(moduleNumber);

        return html.am_GetModuleTargetAndUrl(module);
      }

      /// <summary>
      /// Given a module, get the url and target for the given module. If the module doesn't specify
      /// that the target/url should be for something external and we don't have a url specified in the
      /// module, then set the url from the module controller and the target to null.
      /// </summary>
      /// <param name="module"></param>
      /// <returns></returns>
      public static Tuple<string, string> am_GetModuleTargetAndUrl(this HtmlHelper html, AB_ModuleEntity module)
      {
        string target = null;
        string url = null;

        if (module.ap_ExplorerComponentAttributes != null)
        {
          AB_ModuleExplorerBaseAttribues attributes = module.ap_ExplorerComponentAttributes;

          if (attributes is AB_WebPageExplorerAttributes)
          {
            target = (attributes as AB_WebPageExplorerAttributes).Target;
            url = (attributes as AB_WebPageExplorerAttributes).Url ?? module.Path;
          }
          else if (attributes is AB_PDFExplorerAttributes)
          {
            target = (attributes as AB_PDFExplorerAttributes).Target;
            url = (attributes as AB_PDFExplorerAttributes).Url ?? module.Path;
          }

          if (target == "x-obmera-inline")
          {
            target = null;
            url = null;
          }
        }

        if (String.IsNullOrWhiteSpace(url))
        {
          var urlHelper = new UrlHelper(html.ViewContext.RequestContext);
          url = urlHelper.Action("Index", "Main", new { modulenum = module.ModuleNumber });
        }

        return new Tuple<string, string>(target, url);
      }

      /// <summary>
      /// Html helper used to create a link to the given module.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="moduleName"></param>
      /// <param name="htmlAttributes"></param>
      /// <returns></returns>
      public static MvcHtmlString am_LinkToModule(this HtmlHelper html, string moduleName, object htmlAttributes = null)
      {
        AB_FrameworkHelper helper = html.ap_FrameworkHelper();
        AB_ModuleEntity module = helper.am_GetModuleByModuleName(moduleName);

        return html.am_LinkToModule(module, htmlAttributes);
      }

      /// <summary>
      /// Html helper used to create a link to the given module.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="moduleNumber"></param>
      /// <param name="htmlAttributes"></param>
      /// <returns></returns>
      public static MvcHtmlString am_LinkToModule(this HtmlHelper html, int moduleNumber, object htmlAttributes = null)
      {
        AB_FrameworkHelper helper = html.ap_FrameworkHelper();
        AB_ModuleEntity module = helper.am_GetModuleByModuleNumber(moduleNumber);

        return html.am_LinkToModule(module, htmlAttributes);
      }

      /// <summary>
      /// Html helper used to create a link to the given module.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="module"></param>
      /// <param name="htmlAttributes"></param>
      /// <returns></returns>
      public static MvcHtmlString am_LinkToModule(this HtmlHelper html, AB_ModuleEntity module, object htmlAttributes = null)
      {
        Tuple<string, string> urlAndTarget = html.am_GetModuleTargetAndUrl(module);

        // Create a tag to tie it together
        var tag = new TagBuilder("a");
        if (!String.IsNullOrWhiteSpace(urlAndTarget.Item1))
        {
          tag.MergeAttribute("target", urlAndTarget.Item1);
        }
        tag.MergeAttribute("href", urlAndTarget.Item2);

        if (htmlAttributes != null)
        {
          foreach (PropertyInfo propInfo in htmlAttributes.GetType().GetProperties())
          {
            tag.MergeAttribute(propInfo.Name, propInfo.GetValue(htmlAttributes, null).ToString());
          }
        }

        return new MvcHtmlString(tag.ToString(TagRenderMode.Normal));
      }

      /// <summary>
      /// Given a propertyCodeTable, (for example: "US_States" "AIRLINE_CABIN" "PART_OF_SPEECH"), return a string of SelectListItems that can be used in an
      /// MVC select list [html.Select("andIwillNotBeNull", (List-of-SelectListItems).am_PropertyCodeSelectListItems("US_States"))]
      /// </summary>
      /// <param name="html"></param>
      /// <param name="propertyCodeTable"></param>
      /// <param name="currentValue"></param>
      /// <returns></returns>
      public static List<SelectListItem> am_PropertyCodeSelectListItems(this HtmlHelper html, string propertyCodeTable, string currentValue = null)
      {
        global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity ent = new global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity() { PropertyCodeTable = propertyCodeTable };
        return _am_PropertyCodeSelectListItems(html, ent, currentValue);
      }

      /// <summary>
      /// Given a propertyCodeTableID, (for example: "static GET_PropertyCodeTableID("US_States")" "static GET_PropertyCodeTableID("AIRLINE_CABIN")" "static GET_PropertyCodeTableID("PART_OF_SPEECH")"), return a string of SelectListItems that can be used in an
      /// MVC select list [html.Select("andIwillNotBeNull", (List-of-SelectListItems).am_PropertyCodeSelectListItems("US_States"))]
      /// </summary>
      /// <param name="html"></param>
      /// <param name="propertyCodeTableID"></param>
      /// <param name="currentValue"></param>
      /// <returns></returns>
      public static List<SelectListItem> am_PropertyCodeSelectListItems(this HtmlHelper html, int propertyCodeTableID, string currentValue = null)
      {
        global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity ent = new global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity() { PropertyCodeTableID = propertyCodeTableID };
        return _am_PropertyCodeSelectListItems(html, ent, currentValue);
      }

      private static List<SelectListItem> _am_PropertyCodeSelectListItems(this HtmlHelper html, global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity entity, string currentValue = null)
      {

        AB_FrameworkHelper helper = html.ap_FrameworkHelper();

        var propCodeValues = helper.am_PropertyCodeValues(entity);

        List<SelectListItem> items = new List<SelectListItem>();

        if (propCodeValues != null && propCodeValues.Count > 0)
        {
          items =
            (from p in propCodeValues
             select new SelectListItem
               {
                 Value = p.Value,
                 Text = string.IsNullOrWhiteSpace(p.Description) ? p.Value : p.Description
               }).ToList();
        }

        if (currentValue != null)
        {
          items.ForEach(sli => sli.Selected = (sli.Value == currentValue));
        }

        return items;
      }

      /// <summary>
      /// Given a string, checks for typical OBMERA scenarios (tbl_MediaLibrary, tbl_{moduleNumber}_00, /OBSO/Procs/Rpt/MediaLibraryAttachments/
      /// prefixed by hostname) and replaces with {~B4DN}/Media/ShowImage/{ID} methodology[where {~B4DN} is pulled from <add key="AB_StorageServer.RetrievalBaseUrl" value="http://localhost:17623/" />
      /// </summary>
      /// <param name="html"></param>
      /// <param name="content"></param>
      /// <returns></returns>
      public static MvcHtmlString am_SubstituteMediaLibraryURIs(this HtmlHelper html, string content)
      {
        return new MvcHtmlString(am_SubstituteOBMERAUris(content));
      }

      public static string am_SubstituteOBMERAUris(string content)
      {

        bool schemaless; bool.TryParse(ConfigurationManager.AppSettings["AB_StorageServer.UseSchemalessUrls"], out schemaless);

        string retrievalBaseUrl = ConfigurationManager.AppSettings["AB_StorageServer.RetrievalBaseUrl"];

        AB_FrameworkHelper fw = _ap_FrameworkHelper;

        List<int> acceptableModules = null;

        if (AB_ModuleUrlMapCollection.ap_MediaLibraryModulesForHostname != null)
        {
          var hostname = HttpContext.Current.ApplicationInstance.ap_WebsiteHostname();
          if (AB_ModuleUrlMapCollection.ap_MediaLibraryModulesForHostname.ContainsKey(hostname))
          {
            acceptableModules = AB_ModuleUrlMapCollection.ap_MediaLibraryModulesForHostname[hostname];
          }
        }

        // get the list of module numbers that we can modify - we do NOT get 'local only' or 'any'
        return fw.ap_ViewModel.am_SubstituteOBMERAUris(content, schemaless, retrievalBaseUrl, acceptableModules);
      }

      /// <summary>
      /// Creates a dictionary of property names and decoration-driven validation html5 attributes 
      /// suitable for scripted input validation creation.
      /// </summary>
      /// <typeparam name="TModel"></typeparam>
      /// <typeparam name="TProperty"></typeparam>
      /// <param name="html"></param>
      /// <param name="propertyExpression"></param>
      /// <returns></returns>
      public static IDictionary<string, object> am_UnobtrusiveValidationAttributeDictionaryFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> propertyExpression)
      {
        var name = html.NameFor<TModel, TProperty>(propertyExpression).ToString();
        var meta = ModelMetadata.FromLambdaExpression(propertyExpression, (html).ViewData);
        var dict = ((HtmlHelper)html).GetUnobtrusiveValidationAttributes(name, meta);
        return dict;
      }

      /// <summary>
      /// Creates a dictionary of property names and decoration-driven validation html5 attributes 
      /// suitable for scripted input validation creation.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="propertyName"></param>
      /// <returns></returns>
      public static IDictionary<string, object> am_UnobtrusiveValidationAttributeDictionary(this HtmlHelper html, string propertyName)
      {
        var name = propertyName;
        var meta = ModelMetadata.FromStringExpression(propertyName, (html).ViewData);
        var dict = ((HtmlHelper)html).GetUnobtrusiveValidationAttributes(name, meta);
        return dict;
      }

      /// <summary>
      /// Given a strongly-typed property, returns encoded parameters that can be placed in a scripted input creation's
      /// HTML5 'attributes'.
      /// </summary>
      /// <typeparam name="TModel"></typeparam>
      /// <typeparam name="TProperty"></typeparam>
      /// <param name="html"></param>
      /// <param name="propertyExpression"></param>
      /// <returns></returns>
      public static MvcHtmlString am_UnobtrusiveValidationAttributesFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> propertyExpression)
      {
        var dict = html.am_UnobtrusiveValidationAttributeDictionaryFor(propertyExpression);
        string s = string.Join(" ", dict.Keys.Select(key => key + "='" + html.AttributeEncode(dict[key]) + "'"));
        return new MvcHtmlString(s);
      }

      /// <summary>
      /// Given a string target property name, returns encoded parameters that can be placed in a scripted input creation's
      /// HTML5 'attributes'.
      /// </summary>
      /// <param name="html"></param>
      /// <param name="propertyName"></param>
      /// <returns></returns>
      public static MvcHtmlString am_UnobtrusiveValidationAttributes(this HtmlHelper html, string propertyName)
      {
        var dict = html.am_UnobtrusiveValidationAttributeDictionary(propertyName);
        string s = string.Join(" ", dict.Keys.Select(key => key + "='" + html.AttributeEncode(dict[key]) + "'"));
        return new MvcHtmlString(s);
      }
    }
  }
