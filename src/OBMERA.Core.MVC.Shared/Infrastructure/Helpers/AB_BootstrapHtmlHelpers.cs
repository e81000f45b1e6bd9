namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    #region USING DIRECTIVES

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    //using OBMERA.Core.MVC.Shared.Infrastructure.Menu; (declared nowhere, nothing used from it)

    #endregion

    /// <summary>
    /// Bootstrap HTML helpers are literally that - extensions to the HTML 
    /// helper object to help build elements that will fit Bootstrap's CSS 
    /// framework.
    /// 
    /// The advantage to these over the default "EditorFor" and "TextBoxFor"
    /// HTML helpers is that they automatically include a label for the HTML
    /// element in question, that conforms to the Bootstrap form field design
    /// standards.  Also, in the case of Dropdowns and Radio Boxes, Bootstrap's
    /// framework has some specific structures and styles, and making it into
    /// a one-liner hopefully makes it easier for developers.
    /// 
    /// </summary>
    public static class AB_BootstrapHtmlHelpers
    {
        /// <summary>
        /// Renders the sitemap/tile navigation for the site, starting at the
        /// default root.
        /// </summary>
        /// <param name="html">
        /// The HTML.
        /// </param>
        /// <param name="rootSelector">
        /// The root Selector.
        /// </param>
        /// <param name="className">
        /// The class Name.
        /// </param>
        /// <returns>
        /// Renders the Drop Down menu.
        /// </returns>
        public static MvcHtmlString am_RenderBootstrapMenu(
            this HtmlHelper html, 
            string rootSelector, 
            string className)
        {
            AB_FrameworkHelper helper =
                HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();

            AB_NavigatorModuleTree tree = 
                new AB_NavigatorModuleTree(rootSelector, null)
                    {
                        ClassName = className,
                    };

            // fake a view page to contain the model information
            ViewPage viewPage = new ViewPage
            {
                ViewData = new ViewDataDictionary(tree)
            };

            foreach (string key in html.ViewData.Keys)
            {
                viewPage.ViewData.Add(key, html.ViewData[key]);
            }

            // now fake a ViewData context wrapping it
            ViewContext viewContext = new ViewContext(
                html.ViewContext.Controller.ControllerContext,
                html.ViewContext.View,
                viewPage.ViewData,
                new TempDataDictionary(),
                html.ViewContext.Writer);

            // and now create a new HtmlHelper wrapping our new ViewContext
            HtmlHelper<AB_NavigatorModuleTree> newHelper =
                new HtmlHelper<AB_NavigatorModuleTree>(
                    viewContext,
                    viewPage,
                    html.RouteCollection);

            // now we can use it as always
            var completeHTMLString = newHelper.DisplayFor(
                m => tree,
                new { @DisplayMode = "Navbar" });
            return completeHTMLString;
        }

        /// <summary>
        /// The am_ render bootstrap menu items.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="moduleList">
        /// The module list.
        /// </param>
        /// <param name="tree">
        /// The tree.
        /// </param>
        /// <param name="parentModule">
        /// The parent module.
        /// </param>
        /// <typeparam name="Tmodel">
        /// The model
        /// </typeparam>
        /// <returns>
        /// The String.
        /// </returns>
        public static MvcHtmlString am_RenderBootstrapMenuItems<Tmodel>(
            this HtmlHelper<Tmodel> html,
            IEnumerable<AB_ModuleEntity> moduleList,
            AB_NavigatorModuleTree tree,
            AB_ModuleEntity parentModule)
        {
            StringBuilder result = new StringBuilder();

            bool showCarets =
                html.ViewData["ShowCaretsOnDropdowns"] as bool? != false;

            foreach (AB_ModuleEntity childModule in moduleList.OrderBy(
                m => m.DisplaySequence))
            {
                if (!html.am_WebsitePageIsVisible(childModule))
                {
                    continue;
                }

                AB_NavigatorModuleTreeItem model =
                    new AB_NavigatorModuleTreeItem(
                        tree,
                        childModule,
                        showCarets);

                // fake a view page to contain the model information
                ViewPage viewPage = new ViewPage
                {
                    ViewData = new ViewDataDictionary(model),
                };

                foreach (string key in html.ViewData.Keys)
                {
                    viewPage.ViewData.Add(key, html.ViewData[key]);
                }

                // now fake a ViewData context wrapping it
                ViewContext viewContext = new ViewContext(
                    html.ViewContext.Controller.ControllerContext,
                    html.ViewContext.View,
                    viewPage.ViewData,
                    new TempDataDictionary(),
                    html.ViewContext.Writer);

                // and now create a new HtmlHelper wrapping our new ViewContext
                HtmlHelper<AB_NavigatorModuleTreeItem> newHelper =
                    new HtmlHelper<AB_NavigatorModuleTreeItem>(
                        viewContext,
                        viewPage,
                        html.RouteCollection);

                // now we can use it as always
                result.AppendLine(
                    newHelper.DisplayFor(
                        m => model,
                        new { @DisplayMode = "Navbar" }).ToString());
            }

            return new MvcHtmlString(result.ToString());
        }

        /// <summary>
        /// The am_ render bootstrap sitemap footer.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="rootSelector">
        /// The root selector.
        /// </param>
        /// <param name="className">
        /// The class name.
        /// </param>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_RenderBootstrapSitemapFooter(
            this HtmlHelper html,
            string rootSelector,
            string className)
        {
            AB_FrameworkHelper helper =
                HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();

            AB_NavigatorModuleTree tree =
                new AB_NavigatorModuleTree(rootSelector, null)
                    {
                        ClassName = className,
                    };

            UrlHelper url = new UrlHelper(html.ViewContext.RequestContext);

            TagBuilder sitemap = new TagBuilder("section");
            sitemap.AddCssClass(
                string.Concat(
                    "row ",
                    tree.ClassName));

            int x = 0;
            int shown = 0;

            while (x < tree.RootModules.Count)
            {
                TagBuilder outerDiv = new TagBuilder("div");

                outerDiv.AddCssClass("col-sm-6 col-md-3");

                AB_ModuleEntity module = tree.RootModules[x];

                if (!html.am_WebsitePageIsVisible(module))
                {
                    x++;
                    continue;
                }

                if (shown > 0 && shown % 2 == 0)
                {
                    var sm2xcols = new TagBuilder("div");
                    sm2xcols.AddCssClass("clearfix visible-sm");
                    sitemap.InnerHtml += sm2xcols;
                }

                shown++;

                var title = string.IsNullOrWhiteSpace(
                                module.AlternateModuleName)
                                ? module.ModuleName
                                : module.AlternateModuleName;
                var description = module.AlternateModuleDescription ?? "";
                int modNum = module.ModuleNumber;
                var children = tree.Modules.Where(
                    m => m.ParentModuleNumber == modNum);

                TagBuilder img = new TagBuilder("img");
                img.AddCssClass("img-responsive");
                img.Attributes.Add(
                    "title",
                    description);
                img.Attributes.Add(
                    "src",
                    url.am_SubstituteOBMERAUri(
                        module.ap_ExplorerComponentAttributes.SiteMapImageName));

                outerDiv.InnerHtml += new TagBuilder("div")
                {
                    InnerHtml = img.ToString()
                };

                TagBuilder titleElement = new TagBuilder("h4");
                titleElement.InnerHtml = title;
                outerDiv.InnerHtml += new TagBuilder("div")
                {
                    InnerHtml = titleElement.ToString()
                };

                foreach (var child in children)
                {
                    if (!html.am_WebsitePageIsVisible(child))
                    {
                        continue;
                    }
                    outerDiv.InnerHtml += new TagBuilder("div")
                    {
                        InnerHtml = html.am_WebsitePageHyperlink(
                            child,
                            new MvcHtmlString(
                                "<span class='glyphicon glyphicon-new-window'></span>")).ToString()
                    };
                }

                sitemap.InnerHtml += outerDiv;

                x++;
            }

            MvcHtmlString final = new MvcHtmlString(sitemap.ToString());

            return final;
        }

        /// <summary>
        /// The am_ website page is visible.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="module">
        /// The module.
        /// </param>
        /// <returns>
        /// The Boolean.
        /// </returns>
        public static bool am_WebsitePageIsVisible(
            this HtmlHelper html,
            AB_ModuleEntity module)
        {
            var isVisible = module.ap_ModuleParametersAttributes.VisibilityFlagName;

            bool vis = true;

            if (!string.IsNullOrWhiteSpace(isVisible))
            {
                if (Regex.IsMatch(isVisible, @"^[^=]+=([Tt]rue|[Ff]alse)$"))
                {
                    string[] pieces = isVisible.Split('=');
                    string weNeed = pieces[0];
                    bool thisIsWhatWeWant = bool.Parse(pieces[1]);
                    vis = html.ViewData[weNeed] as bool? == thisIsWhatWeWant;
                }
                else
                {
                    vis = html.ViewData[isVisible] as bool? == true;
                }
            }

            return vis;
        }

        /// <summary>
        /// The am_ website page hyperlink.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="module">
        /// The module.
        /// </param>
        /// <param name="externalLinkIcon">
        /// The icon shown on external links.
        /// </param>
        /// <returns>
        /// The MvcHtmlString.
        /// </returns>
        public static MvcHtmlString am_WebsitePageHyperlink(
            this HtmlHelper html,
            AB_ModuleEntity module,
            MvcHtmlString externalLinkIcon = null)
        {
            UrlHelper url = new UrlHelper(html.ViewContext.RequestContext);
            string path = url.am_ModuleRouteUrl(
                module.ModuleNumber);
            string target = module.ap_ModuleParametersAttributes.Target;

            if (module.ap_ExplorerComponentAttributes is
                AB_CustomExplorerAttributes)
            {
                var attr = module.ap_ExplorerComponentAttributes as
                    AB_CustomExplorerAttributes;

                string controller = attr.Controller;
                string method = attr.Method;
                if (!string.IsNullOrWhiteSpace(controller) &&
                    !string.IsNullOrWhiteSpace(method))
                {
                    path = url.Action(
                        method,
                        controller);
                }
            }
            else if (module.ap_ExplorerComponentAttributes is
                AB_WebPageExplorerAttributes)
            {
                var attr = module.ap_ExplorerComponentAttributes as
                           AB_WebPageExplorerAttributes;

                path = attr.Url ?? module.Path;
                target = target ?? attr.Target;
            }
            else if (module.ap_ExplorerComponentAttributes is
                AB_PDFExplorerAttributes)
            {
                var attr = module.ap_ExplorerComponentAttributes as
                           AB_PDFExplorerAttributes;

                path = attr.Url ?? module.Path;
                target = target ?? attr.Target;
            }

            string hash = module.ap_ModuleParametersAttributes.Fragment;
            string queryStr = module.ap_ModuleParametersAttributes.QueryParameters;

            if (!string.IsNullOrWhiteSpace(queryStr))
            {
                path += (queryStr.StartsWith("?") ? "" : "?") + queryStr;
            }

            if (!string.IsNullOrWhiteSpace(hash))
            {
                path += (hash.StartsWith("#") ? "" : "#") + hash;
            }
            var title = string.IsNullOrWhiteSpace(
                module.AlternateModuleName)
                ? module.ModuleName
                : module.AlternateModuleName;
            var description = module.AlternateModuleDescription ?? "";

            TagBuilder anchor = new TagBuilder("a");
            anchor.Attributes.Add("href", path);
            anchor.Attributes.Add("title", description);

            if (!string.IsNullOrWhiteSpace(target))
            {
                anchor.Attributes.Add("target", target);
            }

            anchor.InnerHtml = title;

            if (path?.StartsWith("http") == true)
            {
                anchor.AddCssClass("ac-extern-link");
                if (externalLinkIcon != null)
                {
                    anchor.InnerHtml += " " + externalLinkIcon;
                }
            }

            return new MvcHtmlString(anchor.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// The am_ bootstrap form field.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="outerClass">
        /// The outer Class.
        /// </param>
        /// <param name="addColonToLabel">
        /// The add Colon To Label.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="defaultDatepicker">
        /// The default Datepicker.
        /// </param>
        /// <param name="innerClass">
        /// The inner Class.
        /// </param>
        /// <param name="labelClass">
        /// The label Class.
        /// </param>
        /// <typeparam name="TModel">
        /// The Model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The Property
        /// </typeparam>
        /// <returns>
        /// The MvcHtmlString.
        /// </returns>
        public static MvcHtmlString am_BootstrapFormField<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string outerClass,
            bool addColonToLabel = true,
            MvcHtmlString label = null,
            bool defaultDatepicker = true,
            string innerClass = null,
            string labelClass = null)
        {
            var displayMode = html.ViewBag.DisplayMode as string;
            if (displayMode == "Print")
            {
                outerClass = outerClass.Replace("-sm-", "-xs-");
                innerClass = innerClass?.Replace("-sm-", "-xs-");
                labelClass = labelClass?.Replace("-sm-", "-xs-");
            }

            TagBuilder outer = new TagBuilder("div");
            outer.AddCssClass(outerClass);

            TagBuilder labelTag = new TagBuilder("label");
            labelTag.AddCssClass("control-label");
            if (labelClass != null) labelTag.AddCssClass(labelClass);
            labelTag.Attributes.Add(
                "for",
                html.NameFor(expression).ToHtmlString());

            labelTag.InnerHtml = string.Join(
                "",
                label ?? html.DisplayNameFor(expression),
                addColonToLabel ? ": " : "");

            TagBuilder innerTag = new TagBuilder("div");
            if (innerClass != null) innerTag.AddCssClass(innerClass);
            innerTag.AddCssClass("ac-field");

            if (displayMode == "Display" || displayMode == "Print")
            {
                innerTag.InnerHtml = string.Join(
                    "",
                    html.DisplayFor(expression));
                if (string.IsNullOrWhiteSpace(innerTag.InnerHtml))
                    innerTag.InnerHtml = "&nbsp;";
            }
            else
            {
                DataType? passedDataType = null;
                var attrs = html.am_GetAttributes(expression);
                if (attrs != null)
                {
                    DataTypeAttribute dataTypeAttr =
                        attrs.FirstOrDefault(att => att is DataTypeAttribute)
                        as DataTypeAttribute;
                    if (dataTypeAttr != null)
                    {
                        passedDataType = dataTypeAttr.DataType;
                    }
                }

                if (passedDataType.HasValue &&
                    passedDataType == DataType.Date)
                {
                    TagBuilder dateOuter = new TagBuilder("div");
                    if (defaultDatepicker)
                        dateOuter.AddCssClass("input-group date wrec-js-date");
                    else
                        dateOuter.AddCssClass("input-group date");

                    TagBuilder textbox = new TagBuilder("input");
                    textbox.AddCssClass("form-control");
                    textbox.Attributes.Add("type", defaultDatepicker ? "date" : "text");
                    textbox.Attributes.Add("name", html.NameFor(expression).ToHtmlString());
                    textbox.Attributes.Add(
                        "value",
                        html.ValueFor(
                            expression,
                            defaultDatepicker ? "{0:yyyy-MM-dd}" : "{0:MM/dd/yyyy}").ToHtmlString());

                    textbox.MergeAttributes(
                        html.GetUnobtrusiveValidationAttributes(
                            html.NameFor(expression).ToHtmlString(),
                            metadata: ModelMetadata.FromLambdaExpression(
                                expression,
                                html.ViewData)));

                    TagBuilder addon = new TagBuilder("span");
                    addon.AddCssClass("input-group-addon");

                    TagBuilder iconTag = new TagBuilder("i");
                    iconTag.AddCssClass(
                        "glyphicon glyphicon-th");

                    addon.InnerHtml = string.Join(
                        "",
                        iconTag);

                    dateOuter.InnerHtml = string.Join(
                        "",
                        textbox,
                        addon);

                    innerTag.InnerHtml = string.Join(
                        "",
                        dateOuter,
                        html.ValidationMessageFor(expression));
                }
                else
                {
                    innerTag.InnerHtml = string.Join(
                        "",
                        html.EditorFor(expression),
                        html.ValidationMessageFor(expression));
                }
            }

            outer.InnerHtml = string.Join(
                "",
                labelTag,
                innerTag);

            return new MvcHtmlString(outer.ToString());
        }

        /// <summary>
        /// The am_ bootstrap dropdown.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="outerClass">
        /// The outer class.
        /// </param>
        /// <param name="selectList">
        /// The select list.
        /// </param>
        /// <param name="addColonToLabel">
        /// The add colon to label.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="innerClass">
        /// The inner class.
        /// </param>
        /// <param name="labelClass">
        /// The label class.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapDropdown<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string outerClass,
            IEnumerable<SelectListItem> selectList,
            bool addColonToLabel = true,
            MvcHtmlString label = null,
            string innerClass = null,
            string labelClass = null)
        {
            var displayMode = html.ViewBag.DisplayMode as string;
            if (displayMode == "Print")
            {
                outerClass = outerClass.Replace("-sm-", "-xs-");
                innerClass = innerClass?.Replace("-sm-", "-xs-");
                labelClass = labelClass?.Replace("-sm-", "-xs-");
            }

            TagBuilder outer = new TagBuilder("div");
            outer.AddCssClass(outerClass);

            TagBuilder labelTag = new TagBuilder("label");
            labelTag.AddCssClass("control-label");
            if (labelClass != null) labelTag.AddCssClass(labelClass);
            labelTag.Attributes.Add(
                "for",
                html.NameFor(expression).ToHtmlString());

            labelTag.InnerHtml = string.Join(
                "",
                label ?? html.DisplayNameFor(expression),
                addColonToLabel ? ": " : "");

            TagBuilder innerTag = new TagBuilder("div");
            if (innerClass != null) innerTag.AddCssClass(innerClass);
            innerTag.AddCssClass("ac-field");

            if (displayMode == "Display" || displayMode == "Print")
            {
                innerTag.InnerHtml = string.Join(
                    "",
                    html.DisplayFor(expression));
                if (string.IsNullOrWhiteSpace(innerTag.InnerHtml))
                    innerTag.InnerHtml = "&nbsp;";
            }
            else
            {
                innerTag.InnerHtml = string.Join(
                    "",
                    html.DropDownListFor(
                        expression,
                        selectList,
                        new { @class = "form-control" }),
                    html.ValidationMessageFor(expression));
            }

            outer.InnerHtml = string.Join(
                "",
                labelTag,
                innerTag);

            return new MvcHtmlString(outer.ToString());
        }

        /// <summary>
        /// The am_ bootstrap checkbox.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="htmlAttributes">
        /// The html attributes.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapCheckbox<TModel>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, bool>> expression,
            string colClass,
            object htmlAttributes = null,
            MvcHtmlString label = null)
        {
            var displayMode = html.ViewBag.DisplayMode as string;
            if (displayMode == "Print")
                colClass = colClass.Replace("-sm-", "-xs-");

            TagBuilder outer = new TagBuilder("div");
            outer.AddCssClass(
                "checkbox " + colClass);

            TagBuilder labelTag = new TagBuilder("label");
            labelTag.InnerHtml = string.Join(
                " ",
                html.CheckBoxFor(expression, htmlAttributes),
                label ?? html.DisplayNameFor(expression));

            if (displayMode == "Display" || displayMode == "Print")
            {
                outer.InnerHtml = string.Join(
                    "",
                    labelTag);
            }
            else
            {
                outer.InnerHtml = string.Join(
                    "",
                    labelTag,
                    html.ValidationMessageFor(expression));
            }

            return new MvcHtmlString(outer.ToString());
        }

        /// <summary>
        /// The am_ bootstrap radio.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="displayName">
        /// The display name.
        /// </param>
        /// <param name="nameIsEncoded">
        /// The name is encoded.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        ///
        public static MvcHtmlString am_BootstrapRadio<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string value,
            string displayName,
            bool nameIsEncoded = false)
        {
            TagBuilder outer = new TagBuilder("div");
            outer.AddCssClass("radio");

            var label = new TagBuilder("label");
            var inputRadio = new TagBuilder("input");

            inputRadio.Attributes.Add("type", "radio");
            inputRadio.Attributes.Add("name", html.NameFor(expression).ToHtmlString());
            inputRadio.Attributes.Add("value", value);
            inputRadio.MergeAttributes(
                html.GetUnobtrusiveValidationAttributes(
                    html.NameFor(expression).ToHtmlString(),
                    metadata: ModelMetadata.FromLambdaExpression(
                        expression,
                        html.ViewData)));

            // Check to see if it is already set
            try
            {
                var value2 = ModelMetadata.FromLambdaExpression(
                    expression,
                    html.ViewData).Model;

                if (value2 == null)
                {
                    if (value == null)
                        inputRadio.Attributes.Add("checked", "checked");
                }
                else if (value2.ToString().Equals(value))
                {
                    inputRadio.Attributes.Add("checked", "checked");
                }
            }
            catch (Exception)
            {
                if (Debugger.IsAttached)
                    throw;
            }

            label.InnerHtml = string.Join(
                " ",
                inputRadio.ToString(TagRenderMode.SelfClosing),
                nameIsEncoded ? displayName : html.Encode(displayName));

            outer.InnerHtml = string.Join("", label);

            return new MvcHtmlString(outer.ToString());
        }

        /// <summary>
        /// The am_ bootstrap inline radio.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="displayName">
        /// The display name.
        /// </param>
        /// <param name="nameIsEncoded">
        /// The name is encoded.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapInlineRadio<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string value,
            string displayName,
            bool nameIsEncoded = false)
        {
            var label = new TagBuilder("label");
            label.AddCssClass("radio-inline control-label");

            var inputRadio = new TagBuilder("input");

            inputRadio.Attributes.Add("type", "radio");
            inputRadio.Attributes.Add("name", html.NameFor(expression).ToHtmlString());
            inputRadio.Attributes.Add("value", value);
            inputRadio.MergeAttributes(
                html.GetUnobtrusiveValidationAttributes(
                    html.NameFor(expression).ToHtmlString(),
                    metadata: ModelMetadata.FromLambdaExpression(
                        expression,
                        html.ViewData)));

            // Check to see if it is already set
            try
            {
                var value2 = ModelMetadata.FromLambdaExpression(
                    expression,
                    html.ViewData).Model;

                if (value2 == null)
                {
                    if (value == null)
                        inputRadio.Attributes.Add("checked", "checked");
                }
                else if (value2.ToString().Equals(value))
                {
                    inputRadio.Attributes.Add("checked", "checked");
                }
            }
            catch (Exception)
            {
                if (Debugger.IsAttached)
                    throw;
            }

            label.InnerHtml = string.Join(
                " ",
                inputRadio.ToString(TagRenderMode.SelfClosing),
                nameIsEncoded ? displayName : html.Encode(displayName));

            return new MvcHtmlString(label.ToString());
        }

        /// <summary>
        /// The am_ bootstrap inline radio group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapInlineRadioGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            params MvcHtmlString[] options)
        {
            return html.am_BootstrapInlineRadioGroup(
                expression,
                colClass,
                addColonToLabel: true,
                label: null,
                options: options);
        }

        /// <summary>
        /// The am_ bootstrap inline radio group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapInlineRadioGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            string label,
            params MvcHtmlString[] options)
        {
            return html.am_BootstrapInlineRadioGroup(
                expression,
                colClass,
                addColonToLabel: true,
                label: label,
                options: options);
        }

        /// <summary>
        /// The am_ bootstrap inline radio group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="addColonToLabel">
        /// The add colon to label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapInlineRadioGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            bool addColonToLabel,
            params MvcHtmlString[] options)
        {
            return html.am_BootstrapInlineRadioGroup(
                expression,
                colClass,
                addColonToLabel,
                label: null,
                options: options);
        }

        /// <summary>
        /// The am_ bootstrap inline radio group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="addColonToLabel">
        /// The add colon to label.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapInlineRadioGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            bool addColonToLabel,
            string label,
            params MvcHtmlString[] options)
        {
            var displayMode = html.ViewBag.DisplayMode as string;
            if (displayMode == "Print")
                colClass = colClass.Replace("-sm-", "-xs-");

            TagBuilder outer = new TagBuilder("div");
            outer.AddCssClass(colClass);

            TagBuilder labelTag = new TagBuilder("label");
            labelTag.Attributes.Add(
                "for",
                html.NameFor(expression).ToHtmlString());
            if (label == null)
                label = string.Join("", html.DisplayNameFor(expression));
            labelTag.InnerHtml = string.Join(
                "",
                label,
                addColonToLabel ? ": " : "");

            TagBuilder innerTag = new TagBuilder(
                "div");

            innerTag.InnerHtml = string.Join(
                "",
                options.Select(s => s));

            if (displayMode == "Display" || displayMode == "Print")
            {
                outer.InnerHtml = string.Join(
                    "",
                    labelTag,
                    innerTag);
            }
            else
            {
                outer.InnerHtml = string.Join(
                    "",
                    labelTag,
                    innerTag,
                    html.ValidationMessageFor(expression));
            }

            return new MvcHtmlString(outer.ToString());
        }

        /// <summary>
        /// The am_ bootstrap radio group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapRadioGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            params MvcHtmlString[] options)
        {
            return am_BootstrapRadioGroup(
                html,
                expression,
                colClass,
                true,
                null,
                options);
        }

        /// <summary>
        /// The am_ bootstrap radio group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="addColonToLabel">
        /// The add colon to label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapRadioGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            bool addColonToLabel,
            params MvcHtmlString[] options)
        {
            return am_BootstrapRadioGroup(
                html,
                expression,
                colClass,
                addColonToLabel,
                null,
                options);
        }

        /// <summary>
        /// The am_ bootstrap radio group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapRadioGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            string label,
            params MvcHtmlString[] options)
        {
            return am_BootstrapRadioGroup(
                html,
                expression,
                colClass,
                true,
                label,
                options);
        }

        /// <summary>
        /// The am_ bootstrap radio group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="addColonToLabel">
        /// The add colon to label.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapRadioGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            bool addColonToLabel,
            string label,
            params MvcHtmlString[] options)
        {
            var displayMode = html.ViewBag.DisplayMode as string;
            if (displayMode == "Print")
                colClass = colClass.Replace("-sm-", "-xs-");

            TagBuilder outer = new TagBuilder("div");
            outer.AddCssClass(colClass);

            TagBuilder labelTag = new TagBuilder("label");
            labelTag.Attributes.Add("for", html.NameFor(expression).ToHtmlString());
            if (label == null)
                label = html.DisplayNameFor(expression).ToString();
            labelTag.InnerHtml = string.Join(
                "",
                label,
                addColonToLabel ? ": " : "");

            TagBuilder innerTag = new TagBuilder(
                "div");

            innerTag.InnerHtml = string.Join(
                "",
                options.Select(s => s));

            if (displayMode == "Display" || displayMode == "Print")
            {
                outer.InnerHtml = string.Join(
                    "",
                    labelTag,
                    innerTag);
            }
            else
            {
                outer.InnerHtml = string.Join(
                    "",
                    labelTag,
                    innerTag,
                    html.ValidationMessageFor(expression));
            }

            return new MvcHtmlString(outer.ToString());
        }

        /// <summary>
        /// The am_ bootstrap checkbox group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapCheckboxGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            params MvcHtmlString[] options)
        {
            return html.am_BootstrapCheckboxGroup(
                expression,
                colClass,
                addColonToLabel: true,
                label: null,
                options: options);
        }

        /// <summary>
        /// The am_ bootstrap checkbox group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="addColonToLabel">
        /// The add colon to label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapCheckboxGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            bool addColonToLabel,
            params MvcHtmlString[] options)
        {
            return html.am_BootstrapCheckboxGroup(
                expression,
                colClass,
                addColonToLabel,
                null,
                options: options);
        }

        /// <summary>
        /// The am_ bootstrap checkbox group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapCheckboxGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            string label,
            params MvcHtmlString[] options)
        {
            return html.am_BootstrapCheckboxGroup(
                expression,
                colClass,
                true,
                label,
                options: options);
        }

        /// <summary>
        /// The am_ bootstrap checkbox group.
        /// </summary>
        /// <param name="html">
        /// The html.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <param name="colClass">
        /// The col class.
        /// </param>
        /// <param name="addColonToLabel">
        /// The add colon to label.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="options">
        /// The options.
        /// </param>
        /// <typeparam name="TModel">
        /// The model
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The property
        /// </typeparam>
        /// <returns>
        /// The HTML.
        /// </returns>
        public static MvcHtmlString am_BootstrapCheckboxGroup<TModel, TProperty>(
            this HtmlHelper<TModel> html,
            Expression<Func<TModel, TProperty>> expression,
            string colClass,
            bool addColonToLabel,
            string label,
            params MvcHtmlString[] options)
        {
            return html.am_BootstrapRadioGroup(
                expression,
                colClass,
                addColonToLabel,
                label,
                options: options);
        }
    }
}
