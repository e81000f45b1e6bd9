using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;

namespace ASP {
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Main/_SingleRecordDisplay.Mobile.cshtml")]
    public class _Views_Main__SingleRecordDisplay_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> {
        public _Views_Main__SingleRecordDisplay_Mobile_cshtml() {
        }
        public override void Execute()
        {
            var displayMode = ViewBag.Style as string;
            var subBrowserCount = ViewBag.SubBrowsersCount != null;

WriteLiteral("\r\n\r\n");

            if (displayMode.Equals("SubBrowser") || displayMode.Equals("Detail") || displayMode.Equals("Create") || displayMode.Equals("Edit") || displayMode.Equals("Delete") || displayMode.Equals("Copy"))
            {
            WriteLiteral("    <div");

WriteLiteral(" id=\"single-record-browser\"");

WriteLiteral(" class=\"ModuleHolder\"");

WriteLiteral(" data-modulenum=\"");

           Write(Model.ModuleNumber);

WriteLiteral("\"");

WriteLiteral(" data-appnum=\"");

                                                   Write(Model.ApplicationNumber);

WriteLiteral("\"");

WriteLiteral(" data-modulenamespace=\"");

                                                                                             Write(Model.Namespace);

WriteLiteral("\"");

WriteLiteral(">\r\n");

                try
                {
                    Html.RenderPartial("~/Views/" + Model.Namespace + "/_SingleRecordExpandedContent.Mobile.cshtml", Model);                    
                }
                catch (System.InvalidOperationException)
                {
                    Html.RenderPartial("_SingleRecordExpandedContent", Model);
                }
                catch (Exception ex)
                {
                    Write(Html.DisplayFor(m => ex));
                }
            WriteLiteral("    </div>\r\n");

            }


WriteLiteral("\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    $(document).ready(function () {\r\n        obmera.core.mvc.ap_RecordUniqueKey = \"");

                                      Write(Html.Raw(HttpUtility.JavaScriptStringEncode(Convert.ToString((object)ViewBag.UniqueKey))));

WriteLiteral("\";\r\n        obmera.core.mvc.ap_ReferringDocument = \"");

                                         Write(Html.Raw(HttpUtility.JavaScriptStringEncode(Convert.ToString(Request.UrlReferrer))));

WriteLiteral("\".replace(\"&amp;\", \"&\");\r\n        var currentUID = \"");

                                      Write(Html.Raw(HttpUtility.JavaScriptStringEncode(Convert.ToString((object)ViewBag.UniqueKey))));

WriteLiteral("\";\r\n\r\n        // Generate click handlers for the next/previous buttons on the detail.      \r\n        var pagingUrl = \"");

           Write(Html.Raw(AB_UrlHelpers.am_ModuleAction(Url, "Page", Model, new { im = ViewBag.UniqueKey, mode = displayMode.Equals("SubBrowser")?"Detail":displayMode, ajax = false, wp = 1})));

WriteLiteral("\";\r\n        var pagingUrlBase = OBMERA_Util.am_ClearParametersFromURL(pagingUrl);            \r\n        var pagingUrlQueryData = OBMERA_Util.am_GetAllParametersFromUrl(pagingUrl);\r\n        var pagingUrlHash = \"");

                                      Write(Url.Action("Detail", "Main", new {
                                    module = Model.ModuleNumber,
                                    im = ViewBag.UniqueKey })
                                );

WriteLiteral("\";\r\n          \r\n        $(\"#record-header-bar a.record-header-previous-record\").on(\"click\", function () {            \r\n            location.href = pagingUrl + \"&sm=PreviousSet\";            \r\n        });\r\n        $(\"#record-header-bar a.record-header-next-record\").on(\"click\", function () {\r\n            location.href = pagingUrl + \"&sm=NextSet\";\r\n        });\r\n        $(\"#record-header-bar a.record-header-previous-record\").removeClass(\"ui-disabled\");\r\n        $(\"#record-header-bar a.record-header-next-record\").removeClass(\"ui-disabled\");\r\n\r\n        obmera.core.mvc.am_SingleRecordDisplayFormBehaviorSetup(true);\r\n\r\n");

            if (subBrowserCount) {WriteLiteral("            ");
            WriteLiteral("            \r\n            var sbCounts = [\r\n");

                foreach(var element in ViewBag.SubBrowsersCount) {
                WriteLiteral("                ");

WriteLiteral("[\"");

        Write(element.Key);

WriteLiteral("\", \"");

                Write(element.Value);

WriteLiteral("\"],");

WriteLiteral("\r\n");

                }
WriteLiteral("];\r\n\r\n            obmera.core.mvc.am_ReplaceDropDownWithSubBrowserCounts(sbCounts);    \r\n            ");
            WriteLiteral("\r\n");

            };
WriteLiteral("    });     \r\n\r\n</script>");

        }
    }
}
#pragma warning restore 1591
