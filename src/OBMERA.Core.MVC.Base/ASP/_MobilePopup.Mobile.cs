#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Models;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_MobilePopup.Mobile.cshtml")]
    public class _Views_Shared__MobilePopup_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.MVC.Base.Models.AB_MobileActionsPopup>
    {
        public _Views_Shared__MobilePopup_Mobile_cshtml()
        {

        }
        public override void Execute()
        {
            string toolBarClass = "ui-grid-";

            switch (Model.ActionsPerRow)
            {
                case 1: case 2: toolBarClass += "a"; break;
                case 3: toolBarClass += "b"; break;
                case 4: toolBarClass += "c"; break;
                case 5:
                default: toolBarClass += "d"; break;
            }

            WriteLiteral("\r\n<div data-role=\"popup\" data-tolerance=\"0\"");
            WriteAttribute("id", Tuple.Create(" id=\"", 624), Tuple.Create("\"", 641),
                Tuple.Create(Tuple.Create("", 629), Tuple.Create<object, int>(Model.CSSId, 629), false));
            WriteAttribute("class", Tuple.Create(" class=\"", 642), Tuple.Create("\"", 665),
                Tuple.Create(Tuple.Create("", 650), Tuple.Create<object, int>(Model.CSSClass, 650), false));
            WriteLiteral(" data-corners=\"");
            Write(Model.ShowCorners.ToString().ToLower());
            WriteLiteral("\" \r\n     data-history=\"");
            Write(Model.CreatesHistoryItem.ToString().ToLower());
            WriteLiteral("\" ");
            Write(Model.AdditionalAttributes);
            WriteLiteral(">    \r\n    <div class=\"menubar toolbar\">\r\n        <div");
            WriteAttribute("class", Tuple.Create(" class=\"", 872), Tuple.Create("\"", 961),
                Tuple.Create(Tuple.Create("", 880), Tuple.Create("toolBarContainer", 880), true),
                Tuple.Create(Tuple.Create(" ", 896), Tuple.Create("location_MODULE", 897), true),
                Tuple.Create(Tuple.Create(" ", 912), Tuple.Create<object, int>(Html.am_StateFromStyle(ViewBag.Style as string), 913), false));
            WriteLiteral(">            \r\n            \r\n            <ul data-role=\"toolbar\"");
            WriteAttribute("class", Tuple.Create(" class=\"", 1369), Tuple.Create("\"", 1390),
                Tuple.Create(Tuple.Create("", 1377), Tuple.Create<object, int>(toolBarClass, 1377), false));
            WriteLiteral(" data-savecommandstomanage='[\"SAVE\", \"SAVE AND CLOSE\", \"SAVE AND NEW\", \"SAVE AND COPY\"]'>  \r\n");
            foreach (MvcHtmlString item in Model.ActionsAsHTML)
            {
                Write(item);
            }
            WriteLiteral("            </ul>\r\n        </div>\r\n    </div>    \r\n</div>\r\n");
        }
    }
}
#pragma warning restore 1591
