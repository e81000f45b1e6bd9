namespace ASP
{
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
    using NORSAVAN.AcceleratorMaintenanceEntities;
    using Resources;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Navigator/_ModuleSearch.Mobile.cshtml")]
    public class _Views_Navigator__ModuleSearch_Mobile_cshtml : System.Web.Mvc.WebViewPage<AB_ModuleEntity>
    {
        public _Views_Navigator__ModuleSearch_Mobile_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("\n<div>\n    <div data-role=\"header\" data-position=\"fixed\" data-theme=\"b\">\n"
            + "        ");
            Write(Html.am_Image("AcceleratorCore/Find_24_24_32.png", new { @class = "ui-btn-left", width = 24 }));
            WriteLiteral("\n        <h1>");
            Write(DescriptionResource.MOBILEFOOTERSEARCHLABEL);
            WriteLiteral("</h1>\n        <div class=\"ui-btn-right\" data-th" +
            "eme=\"b\" data-role=\"controlgroup\" data-type=\"horizontal\">        \n            <a data-role=\"button\" id=" +
            "\"search-clear-btn-wrapper\">\n                ");
            Write(Html.am_Image("eraser-padded.png", new { @class = "ui-icon ui-icon-shadow", id = "search-clear-btn", width = 16, height = 16 }));
            WriteLiteral("\n            </a>\n            <a data-role=\"button\" id=\"search-reset-btn\" data-icon=\"back\" data-iconpos=\"notext\"></a" +
            ">\n            <a data-role=\"button\" id=\"search-close-btn\" data-icon=\"delete\" data-iconpos=\"notext\"></a>\n " +
            "       </div>\n    </div>\n    <div id=\"Nav_ModuleSearch\" class=\"Nav_ModuleSearch\">\n        <section>" +
            "\n");
            Html.am_RenderModuleAction("ExpBarSearch", Model, null);
            WriteLiteral("\n        </section>\n    </div>\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(f" +
            "unction () {\r\n        // Attach Explorer Bar Search plugin \r\n        $(\"#Nav_ModuleSearch form\").AB_ExpBarSea" +
            "rch();\r\n    });\r\n</script>");
        }
    }
}
