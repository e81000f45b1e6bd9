namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Models;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Navigator/_Navigator.cshtml")]
    public class _Views_Navigator__Navigator_cshtml : System.Web.Mvc.WebViewPage<IEnumerable<AB_ModuleEntity>>
    {
        public _Views_Navigator__Navigator_cshtml()
        {
        }

        public override void Execute()
        {
            var navSection = ViewData["SectionModel"] as AB_NavigatorSectionModel;
            List<int> hiddenModules = ViewBag.HiddenModules;
            AB_FrameworkHelper fwHelper = Html.ap_FrameworkHelper();

            var applications = new List<AB_ApplicationEntity>();

            foreach (var module in Model)
            {
                if (!applications.Any(o => o.ApplicationNumber == module.ApplicationNumber))
                {
                    applications.Add(fwHelper.ap_Applications.FirstOrDefault(o => o.ApplicationNumber == module.ApplicationNumber));
                }
            }

            AB_ModuleEntity currentModule = (ViewData.ContainsKey("CurrentModule") ?
                                                ViewData["CurrentModule"] as AB_ModuleEntity : null);

            string headerClass = navSection.IsExpanded ? "open" : "closed";

            WriteLiteral("\n<div id=\"Nav_Navigator\" class=\"ab_expanderGroup\">\n    <h1");
            WriteAttribute("class", Tuple.Create(" class=\"", 988), Tuple.Create("\"", 1003)
            , Tuple.Create(Tuple.Create("", 996), Tuple.Create<System.Object, System.Int32>(headerClass
            , 996), false)
            );
            WriteLiteral(" onclick=\"\"><span>");
            Write(Html.am_Image(navSection.IconRelativeURL));
            WriteLiteral("</span><span>");
            Write(navSection.Title);
            WriteLiteral("</span><div class=\"arrow\"></div></h1>\n    <div>\n");
            Html.RenderPartial("_Header");
            WriteLiteral("\n        <section>\n        <ul id=\"Nav_Section\">\n");

            foreach (var app in applications)
            {
                string appName = app.ApplicationName;

                var modules = Model.Where(m => m.ApplicationNumber == app.ApplicationNumber &&
                                               (hiddenModules == null || !hiddenModules.Contains(m.ModuleNumber))).ToList();

                if (!modules.Any()) { continue; }

                var style = "closed";

                if (currentModule != null && app.ApplicationNumber == currentModule.ApplicationNumber)
                {
                    style = "open";
                }

                WriteLiteral("                <li class=\"ac_accordiantab\">\n                    <div class=\"ab_ex" +
                "panderGroup\">\n                        <h1");
                WriteAttribute("class", Tuple.Create(" class=\"", 2029), Tuple.Create("\"", 2049)
                , Tuple.Create(Tuple.Create("", 2037), Tuple.Create<System.Object, System.Int32>(style
                , 2037), false)
                );
                WriteLiteral("><span>");
                Write(Html.am_ApplicationImage(app));
                WriteLiteral("</span><span>");
                Write(appName);
                WriteLiteral("</span><div class=\"arrow\"></div></h1>\n                        <ul>\n");

                for (int moduleCounter = 0; moduleCounter < modules.Count; moduleCounter++)
                {
                    AB_ModuleEntity module = modules[moduleCounter];
                    string currentModuleStyle = "";

                    if (currentModule != null && module.ModuleNumber == currentModule.ModuleNumber)
                    {
                        currentModuleStyle = "currentModule";
                    }
                    var moduleTargetAndUrl = Html.am_GetModuleTargetAndUrl(module);
                    WriteLiteral("                                <li data-name=\"");
                    Write(module.ModuleName);
                    WriteLiteral("\"><a");
                    WriteAttribute("target", Tuple.Create(" target=\"", 2808), Tuple.Create("\"", 2836)
                    , Tuple.Create(Tuple.Create("", 2817), Tuple.Create<System.Object, System.Int32>(moduleTargetAndUrl.Item1
                    , 2817), false)
                    );
                    WriteAttribute("title", Tuple.Create(" title=\"", 2837), Tuple.Create("\"", 2863)
                    , Tuple.Create(Tuple.Create("", 2845), Tuple.Create<System.Object, System.Int32>(module.ModuleName
                    , 2845), false)
                    );
                    WriteAttribute("class", Tuple.Create(" class=\"", 2864), Tuple.Create("\"", 2882)
                    , Tuple.Create(Tuple.Create("", 2872), Tuple.Create<System.Object, System.Int32>(currentModuleStyle
                    , 2872), false)
                    );
                    WriteAttribute("accesskey", Tuple.Create(" accesskey=\"", 2883), Tuple.Create("\"", 2929)
                    , Tuple.Create(Tuple.Create("", 2895), Tuple.Create<System.Object, System.Int32>(module.ModuleName.Substring(0, 1)
                    , 2895), false)
                    );
                    WriteAttribute("href", Tuple.Create(" href=\"", 2930), Tuple.Create("\"", 2956)
                    , Tuple.Create(Tuple.Create("", 2937), Tuple.Create<System.Object, System.Int32>(moduleTargetAndUrl.Item2
                    , 2937), false)
                    );
                    WriteLiteral("><span>");
                    Write(Html.am_ModuleImage(module));
                    WriteLiteral("</span><p>");
                    Write(module.ModuleName);
                    WriteLiteral("</p></a></li>\r\n");
                }

                WriteLiteral("                        </ul>\n                    </div>\n                </li>\r\n");
            }

            WriteLiteral("        </ul>\n        </section>\n         </div>\n</div>");
        }
    }
}
