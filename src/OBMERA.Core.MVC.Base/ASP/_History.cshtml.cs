#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.MVC.Base;
    
    #line 2 "../../Views/Shared/TaskPanes/_History.cshtml"
    using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
    
    #line default
    #line hidden
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/TaskPanes/_History.cshtml")]
    public class _Views_Shared_TaskPanes__History_cshtml : System.Web.Mvc.WebViewPage<List<AB_HistoryEntity>>
    {
        public _Views_Shared_TaskPanes__History_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 4 "../../Views/Shared/TaskPanes/_History.cshtml"
  
    dynamic modList = ViewBag.GroupBy;
    AB_FrameworkHelper a_FrameworkHelper = (
        ((this.ViewContext.Controller is OBMERA.Core.MVC.Base.Controllers.AB_BaseController)
        ? (this.ViewContext.Controller as OBMERA.Core.MVC.Base.Controllers.AB_BaseController).ap_FrameworkHelper
        : this.Session["FrameworkHelper"] as AB_FrameworkHelper)
    );

            
            #line default
            #line hidden
WriteLiteral("\n<div");

WriteLiteral(" id=\"HistoryTaskPane\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"taskPaneToolbar\"");

WriteLiteral(">\r\n        <span>Group By: </span>\r\n        <select");

WriteLiteral(" id=\"HistoryGrouping\"");

WriteLiteral(">\r\n            <option");

WriteLiteral(" value=\"Date\"");

WriteLiteral(" ");

            
            #line 17 "../../Views/Shared/TaskPanes/_History.cshtml"
                                     Write(modList != "Module" ? "selected" : "");

            
            #line default
            #line hidden
WriteLiteral(">Date</option>\r\n            <option");

WriteLiteral(" value=\"Module\"");

WriteLiteral(" ");

            
            #line 18 "../../Views/Shared/TaskPanes/_History.cshtml"
                                       Write(modList == "Module" ? "selected" : "");

            
            #line default
            #line hidden
WriteLiteral(">Module</option>\r\n        </select>\r\n        <div");

WriteLiteral(" class=\"contextActions\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 921), Tuple.Create("\"", 959)
, Tuple.Create(Tuple.Create("", 927), Tuple.Create<System.Object, System.Int32>(Href("~/AB_Content/img/MVC/actions.png")
, 927), false)
);

WriteLiteral(" class=\"context-menu-trigger\"");

WriteLiteral(" alt=\"Record Actions\"");

WriteLiteral("/></div>\r\n    </div>\n    <ul>\r\n");

            
            #line 23 "../../Views/Shared/TaskPanes/_History.cshtml"
         if (modList != "Module")
        {
            
            #line default
            #line hidden
            
            #line 25 "../../Views/Shared/TaskPanes/_History.cshtml"
             foreach (var dateGroup in @Model.GroupBy(o => o.LastChangedDate))
            {
            
            #line default
            #line hidden
WriteLiteral("                <li");

WriteLiteral(" class=\"ab_expanderGroup\"");

WriteLiteral("><h1");

WriteLiteral(" class=\"closed\"");

WriteLiteral(">");

            
            #line 27 "../../Views/Shared/TaskPanes/_History.cshtml"
                                                          Write(Html.am_Image("AcceleratorCore/Calendar.png"));

            
            #line default
            #line hidden
WriteLiteral("<span>");

            
            #line 27 "../../Views/Shared/TaskPanes/_History.cshtml"
                                                                                                                     Write(dateGroup.Key.GetValueOrDefault().ToString("D"));

            
            #line default
            #line hidden
WriteLiteral("</span><div");

WriteLiteral(" class=\"plusminus\"");

WriteLiteral("></div></h1>\r\n                    <div>\r\n                        <ul>\r\n");

            
            #line 30 "../../Views/Shared/TaskPanes/_History.cshtml"
                             foreach (var ah in dateGroup)
                            {
                                AB_ModuleEntity ame = (this.ViewContext.Controller as Controller).am_GetModuleEntity(ah.ModuleNumber.GetValueOrDefault(), a_FrameworkHelper);
                                MvcHtmlString shortTitle = Html.am_ShortRecordTitle(ame, ah.Title);

            
            #line default
            #line hidden
WriteLiteral("                                <li");

WriteLiteral(" class=\"activeli\"");

WriteLiteral("><a");

WriteAttribute("title", Tuple.Create(" title=\"", 1852), Tuple.Create("\"", 1870)
            
            #line 32 "../../Views/Shared/TaskPanes/_History.cshtml"
, Tuple.Create(Tuple.Create("", 1860), Tuple.Create<System.Object, System.Int32>(ah.Title
            
            #line default
            #line hidden
, 1860), false)
);

WriteAttribute("href", Tuple.Create(" href='", 1871), Tuple.Create("'", 1987)
            
            #line 32 "../../Views/Shared/TaskPanes/_History.cshtml"
               , Tuple.Create(Tuple.Create("", 1878), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "Main", new { modulenum = ah.ModuleNumber, record_unique_key = ah.FileObjectKey })
            
            #line default
            #line hidden
, 1878), false)
);

WriteLiteral(">");

            
            #line 32 "../../Views/Shared/TaskPanes/_History.cshtml"
                                                                                                                                                                                        Write(Html.am_ModuleImage(ame, null));

            
            #line default
            #line hidden
WriteLiteral(" <span>");

            
            #line 32 "../../Views/Shared/TaskPanes/_History.cshtml"
                                                                                                                                                                                                                                Write(shortTitle);

            
            #line default
            #line hidden
WriteLiteral("</span></a></li>\r\n");

            
            #line 33 "../../Views/Shared/TaskPanes/_History.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </ul>\r\n                    </div>\r\n                </li>\r" +
"\n");

            
            #line 37 "../../Views/Shared/TaskPanes/_History.cshtml"
            }
        }
        else
        {
            
            #line default
            #line hidden
            
            #line 40 "../../Views/Shared/TaskPanes/_History.cshtml"
             foreach (var moduleGroup in @Model.GroupBy(o => o.ModuleNumber))
            {
                AB_ModuleEntity ame = (this.ViewContext.Controller as Controller).am_GetModuleEntity(moduleGroup.Key.GetValueOrDefault(), a_FrameworkHelper);
                if (ame != null)
                {
            
            
            #line default
            #line hidden
WriteLiteral("                <li");

WriteLiteral(" class=\"ab_expanderGroup\"");

WriteLiteral("><h1");

WriteLiteral(" class=\"closed\"");

WriteLiteral(">");

            
            #line 44 "../../Views/Shared/TaskPanes/_History.cshtml"
                                                            Write(Html.am_Image("AcceleratorCore/Folder.png"));

            
            #line default
            #line hidden
WriteLiteral("<span>");

            
            #line 44 "../../Views/Shared/TaskPanes/_History.cshtml"
                                                                                                   Write(ame.ModuleName);

            
            #line default
            #line hidden
WriteLiteral("</span><div");

WriteLiteral(" class=\"plusminus\"");

WriteLiteral("></div></h1>\r\n                    <div>\r\n                        <ul>\r\n");

            
            #line 46 "../../Views/Shared/TaskPanes/_History.cshtml"
                             foreach (var ah in moduleGroup)
                            {
                                MvcHtmlString shortTitle = Html.am_ShortRecordTitle(ame, ah.Title);

            
            #line default
            #line hidden
WriteLiteral("                                <li");

WriteLiteral(" class=\"activeli\"");

WriteLiteral("><a");

WriteAttribute("title", Tuple.Create(" title=\"", 2970), Tuple.Create("\"", 2984)
            
            #line 48 "../../Views/Shared/TaskPanes/_History.cshtml"
, Tuple.Create(Tuple.Create("", 2978), Tuple.Create<System.Object, System.Int32>(shortTitle
            
            #line default
            #line hidden
, 2978), false)
);

WriteAttribute("href", Tuple.Create(" href='", 2985), Tuple.Create("'", 3101)
            
            #line 48 "../../Views/Shared/TaskPanes/_History.cshtml"
               , Tuple.Create(Tuple.Create("", 2992), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "Main", new { modulenum = ah.ModuleNumber, record_unique_key = ah.FileObjectKey })
            
            #line default
            #line hidden
, 2992), false)
);

WriteLiteral(">");

            
            #line 48 "../../Views/Shared/TaskPanes/_History.cshtml"
                                                                                                                                                                                        Write(Html.am_ModuleImage(ame, null));

            
            #line default
            #line hidden
WriteLiteral(" <span>");

            
            #line 48 "../../Views/Shared/TaskPanes/_History.cshtml"
                                                                                                                                                                                                                                Write(shortTitle);

            
            #line default
            #line hidden
WriteLiteral("</span></a></li>\r\n");

            
            #line 49 "../../Views/Shared/TaskPanes/_History.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </ul>\r\n                    </div>\r\n                </li>\r" +
"\n");

            
            #line 53 "../../Views/Shared/TaskPanes/_History.cshtml"
                }
            }
        }

            
            #line default
            #line hidden
WriteLiteral("    </ul>\n</div>");

        }
    }
}
#pragma warning restore 1591
