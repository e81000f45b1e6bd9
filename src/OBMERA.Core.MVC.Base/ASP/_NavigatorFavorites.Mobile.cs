#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Models;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/NavigatorItems/_NavigatorFavorites.Mobile.cshtml")]
    public class _Views_NavigatorItems__NavigatorFavorites_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.MVC.Base.Models.AB_NavigatorFavoritesModel>
    {
        public _Views_NavigatorItems__NavigatorFavorites_Mobile_cshtml()
        {

        }
        public override void Execute()
        {
            WriteLiteral("\r\n");
            Html.RenderPartial("_NavigationHeader");
            WriteLiteral("\r\n");
            Html.RenderPartial("_MainFooter");
            WriteLiteral("\r\n\r\n<div id=\"Nav_Favorites\">    \r\n" +
                "    <ul id=\"navigator\" data-role=\"collapsible-set\" data-collapsed=\"false\" data-corners=\"false\">\r\n" +
                "        <li data-role=\"collapsible\" data-iconpos=\"right\" data-collapsed=\"false\">\r\n" +
                "            <h3 class=\"navigator-application-header\">\t\r\n" +
                "                <div class=\"navigator-top-level-header-wrapper\"> \r\n" +
                "                    ");
            Write(Html.am_Image("AcceleratorCore/favstar_48_48_32.png", null));
            WriteLiteral("      \r\n                    <span>Favorites</span>\r\n" +
                "                </div>\t\r\n" +
                "            </h3>        \r\n" +
                "            \r\n" +
                "            <div style=\"clear:both;\"></div>\r\n" +
                "            \r\n" +
                "            <ul data-role=\"listview\">\r\n");
            if (Model.ap_Modules.Count == 0)
            {
                WriteLiteral("                <li data-theme=\"d\">\r\n" +
                    "                    <h1><i>No Favorite Modules</i></h1>\r\n" +
                    "                </li>\r\n");
            }
            WriteLiteral("            ");
            foreach (OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity module in Model.ap_Modules)
            {
                WriteLiteral("                <li data-theme=\"d\">\r\n                    <a class=\"ui-link-inherit\"");
                WriteAttribute("href", Tuple.Create(" href=\"", 1216), Tuple.Create("\"", 1292),
                    Tuple.Create(Tuple.Create("", 1223), Tuple.Create<object, int>(Url.Action("Index", "Main", new { moduleParam = module.ModuleNumber }), 1223), false));
                WriteLiteral(">\r\n                        ");
                Write(Html.am_ModuleImage(module, new { @class = "ui-li-icon" }));
                WriteLiteral("\r\n                        <span>");
                Write(module.ModuleName);
                WriteLiteral("</span>\r\n                    </a>\r\n                </li>\r\n");
            }
            WriteLiteral("            </ul>\r\n\r\n        </li>\r\n    </ul>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
