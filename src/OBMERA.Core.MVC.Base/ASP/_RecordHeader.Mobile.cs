#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
    
#line default
#line hidden
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.Infrastructure;
    using OBMERA.Core.NORSAVAN.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Controllers;
    using OBMERA.Core.MVC.Base.Infrastructure;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Infrastructure.ValidationAttributes;
    using OBMERA.Core.MVC.Base.Models;
    using OBMERA.Core.MVC.Base.Views;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_RecordHeader.Mobile.cshtml")]
    public class _Views_Shared__RecordHeader_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity>
    {
public _Views_Shared__RecordHeader_Mobile_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 4 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
  
    //AB_Framework is created on Controller initialize and stored in Session if not yet created
    AB_FrameworkHelper helper;
    if (ViewContext.Controller is AB_BaseController)
    {
        helper = (ViewContext.Controller as AB_BaseController).ap_FrameworkHelper;
    }
    else
    {
        helper = Session["FrameworkHelper"] as AB_FrameworkHelper;
    }
    AB_ModuleEntity pageModule = Model ?? (ViewBag.Module as AB_ModuleEntity);
    string style = ViewBag.Style as string;
    ObservableCollection<AB_CommandBarEntity> detailCommandBars = helper.am_GetCommandBars(pageModule, "DETAIL", false);
    AB_ToolBarTray pageToolbarTray = new AB_ToolBarTray(detailCommandBars, AB_CommandBarType.TOOLBAR, "DETAIL", true);
    List<AB_StandardBaseInterfaceEntity> headerSubModules = ViewBag.SubBrowsers as List<AB_StandardBaseInterfaceEntity>;
    string displayHeaderBar = "";
    if (ViewBag.CurrentSB != null)
    {
        displayHeaderBar = "display: none;";
    }
    string uniqueKey = ViewBag.UniqueKey as string;
    String viewTitle = ViewBag.Title as string;
    if (viewTitle.StartsWith(pageModule.ModuleName + " Detail - "))
    {
        viewTitle = viewTitle.Substring(viewTitle.IndexOf("Detail - ") + 9);
    }
    else if (!String.IsNullOrWhiteSpace(uniqueKey))
    {
        viewTitle = uniqueKey;
    }

            
            #line default
            #line hidden
WriteLiteral("\n");

WriteLiteral("\n\n<div");

WriteLiteral(" id=\"record-header-bar\"");

WriteLiteral(" data-tap-toggle=\"false\"");

WriteLiteral(" data-position=\"fixed\"");

WriteLiteral(" data-role=\"header\"");

WriteLiteral("> \r\n    <h1");

WriteLiteral(" class=\"ui-title\"");

WriteLiteral(" role=\"heading\"");

WriteLiteral(" style=\"text-align: left; margin-left: 10px !important; margin-right: 90px !important;\"" +
"");

WriteLiteral(">");

            
            #line 74 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
        Write(Html.am_ModuleImage(pageModule, new { width = 24 }));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" id=\"record-header-text\"");

WriteLiteral(">&nbsp;</span></h1>\r\n    <div");

WriteLiteral(" class=\"ui-btn-right\"");

WriteLiteral(" data-role=\"controlgroup\"");

WriteLiteral(" data-type=\"horizontal\"");

WriteAttribute("style", Tuple.Create(" style=\"", 2198), Tuple.Create("\"", 2222)
, Tuple.Create(Tuple.Create("", 2206), Tuple.Create<System.Object, System.Int32>(displayHeaderBar
, 2206), false)
);

WriteLiteral(">\r\n        <a");

WriteLiteral(" class=\"record-header-previous-record\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" data-role=\"button\"");

WriteLiteral(" data-icon=\"arrow-u\"");

WriteLiteral(" data-iconpos=\"notext\"");

WriteLiteral("></a>\r\n        <a");

WriteLiteral(" class=\"record-header-next-record\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" data-role=\"button\"");

WriteLiteral(" data-icon=\"arrow-d\"");

WriteLiteral(" data-iconpos=\"notext\"");

WriteLiteral("></a>\r\n    </div>\r\n</div>\n\n<!--Build Record Menu Dropdown if in a Detail or " +
"SubBrowser. -->\n");

            
            #line 85 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
if (style == "Detail" || style == "SubBrowser")
{

            
            #line default
            #line hidden
WriteLiteral("    <div");

WriteLiteral(" id=\"record-menu-dropdown\"");

WriteLiteral(" data-role=\"collapsible\"");

WriteLiteral(" data-iconpos=\"right\"");

WriteLiteral(" data-theme=\"b\"");

WriteLiteral(" data-content-theme=\"c\"");

WriteLiteral(">\r\n        <!-- Build Header -->\r\n");

            
            #line 90 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
        
            
            #line default
            #line hidden
            
            #line 90 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
         if (ViewBag.CurrentSB != null)
        {
            int sbNumber = ViewBag.CurrentSB;
            AB_StandardBaseInterfaceEntity headerSubModule = headerSubModules.Find(m => m.ModuleNumber == sbNumber);
            headerSubModules = headerSubModules.Where(m => m != headerSubModule).ToList();

            
            #line default
            #line hidden
WriteLiteral("            <h2>\r\n");

WriteLiteral("                ");

            
            #line 96 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
           Write(Html.am_ModuleImage(headerSubModule, new { cssClass = "Image24Pixel ui-btn-left" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 97 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
           Write(headerSubModule.Name);

            
            #line default
            #line hidden
WriteLiteral("\r\n            </h2>        \r\n");

            
            #line 99 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
WriteLiteral("            <h2>\r\n");

WriteLiteral("                ");

            
            #line 103 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
           Write(Html.am_ModuleImage(pageModule, new { cssClass = "Image24Pixel ui-btn-left" }));

            
            #line default
            #line hidden
WriteLiteral(" \r\n");

WriteLiteral("                ");

            
            #line 104 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
           Write(pageModule.ModuleName);

            
            #line default
            #line hidden
WriteLiteral(" Detail\r\n            </h2>\r\n");

            
            #line 106 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n        <!-- Build Dropdown -->\r\n        <ul");

WriteLiteral(" data-role=\"listview\"");

WriteLiteral(">   \r\n");

            
            #line 110 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
            
            
            #line default
            #line hidden
            
            #line 110 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
             if (ViewBag.CurrentSB != null)
            {

            
            #line default
            #line hidden
WriteLiteral("                <li>\r\n                    <a");

WriteAttribute("href", Tuple.Create(" href=\"", 3621), Tuple.Create("\"", 3680)
            
            #line 112 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 3628), Tuple.Create<System.Object, System.Int32>(Html.DetailRecordUrl(pageModule.ModuleNumber, uniqueKey)
            
            #line default
            #line hidden
, 3628), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 113 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
                   Write(Html.am_ModuleImage(pageModule, new { cssClass = "ui-li-icon" }));

            
            #line default
            #line hidden
WriteLiteral(" \r\n");

WriteLiteral("                        ");

            
            #line 114 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
                   Write(pageModule.ModuleName);

            
            #line default
            #line hidden
WriteLiteral(" Detail\r\n                    </a>\r\n                </li> \r\n");

            
            #line 117 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("            ");

            
            #line 118 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
            foreach (var subModule in headerSubModules)
            {

            
            #line default
            #line hidden
WriteLiteral("                <li>\r\n                    <a");

WriteAttribute("href", Tuple.Create(" href=\"", 3994), Tuple.Create("\"", 4138)
            
            #line 120 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 4001), Tuple.Create<System.Object, System.Int32>(Url.Action("SubBrowser", "Main", new { parentModuleId = pageModule.ModuleNumber, uniqueKey = ViewBag.UniqueKey, moduleId = subModule.ModuleNumber })
            
            #line default
            #line hidden
, 4001), false)
);

WriteLiteral(" data-ab_expanderdisabled=\"true\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 121 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
                   Write(Html.am_ModuleImage(subModule, new { cssClass = "ui-li-icon" }));

            
            #line default
            #line hidden
            
            #line 121 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
                                                                                       Write(subModule.Name);

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"ui-li-count\"");

WriteLiteral(" data-sb-number=\"");

            
            #line 121 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
                                                                                                                                                    Write(subModule.ModuleNumber);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">0</span>\r\n                    </a>\r\n                </li>         \r\n");

            
            #line 123 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("            <li><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(">");

            
            #line 124 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
                                 Write(Html.am_Image("AcceleratorCore/AuditStamp.png", new { cssClass = "ui-li-icon" }));

            
            #line default
            #line hidden
WriteLiteral(" Audit</a></li>\r\n        </ul>\r\n    </div>\r\n");

            
            #line 126 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
}
else if (style == "Create" || style == "Copy" || style == "Edit")
{

            
            #line default
            #line hidden
WriteLiteral("    <ul");

WriteLiteral(" id=\"edit-record-toolbar\"");

WriteLiteral(" data-role=\"toolbar\"");

WriteLiteral(" class=\"ui-grid-d\"");

WriteLiteral(" data-savecommandstomanage=\"");

            
            #line 129 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
                                                                                           Write(Json.Encode(pageToolbarTray.ap_SaveCommandsToManage));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n");

            
            #line 130 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
        
            
            #line default
            #line hidden
            
            #line 130 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
         if (pageToolbarTray.ap_AnyCommandsAreVisible)
        {
            foreach (var cmd in pageToolbarTray.ap_MobileDetailEditCommands)
            {
                cmd.ShowText = false;
                
            
            #line default
            #line hidden
            
            #line 140 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
           Write(Html.DisplayFor(m => cmd, new { commandBarType = pageToolbarTray.ap_CommandBarType.ToString(), commandBarLocation = pageToolbarTray.ap_CommandBarLocation}));

            
            #line default
            #line hidden
            
            #line 140 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
                                                                                                                                                                     
            }
        }

            
            #line default
            #line hidden
WriteLiteral("    </ul>\r\n");

            
            #line 143 "..\..\Views\Shared\_RecordHeader.Mobile.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    \r\n</script>");

        }
    }
}
#pragma warning restore 1591
