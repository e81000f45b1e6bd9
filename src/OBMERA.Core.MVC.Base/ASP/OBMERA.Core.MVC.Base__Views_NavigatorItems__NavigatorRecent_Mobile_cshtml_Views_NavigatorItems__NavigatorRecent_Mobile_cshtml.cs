namespace ASP
{
	using System;
	using System.IO;
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Mvc;
	using System.Web.Mvc.Ajax;
	using System.Web.Mvc.Html;
	using System.Web.Optimization;
	using System.Web.Routing;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.WebPages;
	using OBMERA.Core.NORSAVAN.FrameworkEntity;
	using OBMERA.Core.NORSAVAN.PDFGenerator;
	using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Infrastructure.ControllerFactories;
	using OBMERA.Core.MVC.Base.Infrastructure.ModelBinders;
	using OBMERA.Core.MVC.Base.Models;
	using NORSAVAN.AcceleratorMaintenanceEntities;
	using NORSAVAN.AcceleratorShared;
	using NORSAVAN.AttachmentDataMaps;
	using NORSAVAN.AttachmentViewModel;
	using NORSAVAN.ListingDataEntity;
	using NORSAVAN.ListingDataMaps;
	using NORSAVAN.ListingViewModel;
	using NORSAVAN.PropCodeTableDataEntity;
	using NORSAVAN.PropCodeTableViewModel;
	using NORSAVAN.PropCodeValueDataEntity;
	using NORSAVAN.PropCodeValueViewModel;
	using NORSAVAN.UserGroupsDataEntity;
	using NORSAVAN.UserGroupsViewModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/NavigatorItems/_NavigatorRecent.Mobile.cshtml")]
    public class _Views_NavigatorItems__NavigatorRecent_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.MVC.Base.Models.AB_NavigatorRecentModel>
    {

#line hidden
        public _Views_NavigatorItems__NavigatorRecent_Mobile_cshtml()
        {
        }
public override void Execute()
{

WriteLiteral("\r\n");

 
Html.RenderPartial("_NavigationHeader");

WriteLiteral("\r\n");

 
Html.RenderPartial("_MainFooter");

WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"Nav_Recent\"");

WriteLiteral(">\r\n    <ul");

WriteLiteral(" id=\"navigator\"");

WriteLiteral(" data-role=\"collapsible-set\"");

WriteLiteral(" data-corners=\"false\"");

WriteLiteral(">\r\n        <li");

WriteLiteral(" data-role=\"collapsible\"");

WriteLiteral(" data-iconpos=\"right\"");

WriteLiteral(" data-collapsed=\"false\"");

WriteLiteral(">\r\n            <h3");

WriteLiteral(" class=\"navigator-application-header\"");

WriteLiteral(">\t\r\n                <div");

WriteLiteral(" class=\"navigator-top-level-header-wrapper\"");

WriteLiteral("> \r\n");

WriteLiteral("                    ");

Write(Html.am_Image("AcceleratorCore/recents_48_48_32.png", null));

WriteLiteral("      \r\n                    <span>Recent</span>\r\n                </div>\t\r\n            <" +
"/h3>        \r\n            \r\n            <div");

WriteLiteral(" style=\"clear:both;\"");

WriteLiteral("></div>\r\n            \r\n            <ul");

WriteLiteral(" data-role=\"listview\"");

WriteLiteral(">\r\n");

if (Model.ap_Modules.Count == 0){

            
WriteLiteral("                <li");

WriteLiteral(" data-theme=\"d\"");

WriteLiteral(">\r\n                    <h1><i>No Recent Modules</i></h1>\r\n                </li>\r\n");

}

WriteLiteral("            ");

            
            #line 49 "..\..\Views\NavigatorItems\_NavigatorRecent.Mobile.cshtml"
             foreach (AB_ModuleEntity recentModuleEntity in Model.ap_Modules)
            { 

            
WriteLiteral("                <li");

WriteLiteral(" data-theme=\"d\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"ui-link-inherit\"");

WriteAttribute("href", Tuple.Create(" href=\"", 1178), Tuple.Create("\"", 1254)
            
            #line 52 "..\..\Views\NavigatorItems\_NavigatorRecent.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 1185), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "Main", new { moduleNumber = recentModuleEntity.ModuleNumber })
            
            #line default
            #line hidden
, 1185), false));

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 53 "..\..\Views\NavigatorItems\_NavigatorRecent.Mobile.cshtml"
                         Write(Html.am_ModuleImage(recentModuleEntity, new { @class = "ui-li-icon" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        <span>");

            
            #line 54 "..\..\Views\NavigatorItems\_NavigatorRecent.Mobile.cshtml"
                         Write(recentModuleEntity.ModuleName);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                    </a>\r\n                </li>\r\n");

            
            #line 57 "..\..\Views\NavigatorItems\_NavigatorRecent.Mobile.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("            </ul>\r\n\r\n        </li>\r\n    </ul>\r\n\r\n");

WriteLiteral("\r\n</div>");

        }
    }
}
#pragma warning restore 1591
