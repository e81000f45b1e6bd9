namespace ASP
{
    #line 1 "Main/Index.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "Main/Index.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.Office;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Main/Index.cshtml")]
    public class _Views_Main_Index_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity>
    {
public _Views_Main_Index_cshtml()
{
}
public override void Execute()
{

    
    #line 4 "Main/Index.cshtml"
  
    /**
     *  Initialization
     **/
    var module = (ViewBag).ModuleExplorer as AB_ModuleExplorerEntity;
    var user = Session["User"] as AB_ValidatedUser;
    var style = null as String;
    var location = "";
    var moduleType = (ViewBag).ModuleType as string ?? "";
    var showMenuBar = true;
    var showBrowserHeader = true;
    var showBrowserFooter = true;
    var isListing = false;
    var attrs = (ViewBag).ExtensionAttributes as Object;

    // determine the "Style" of the module
    switch (moduleType.ToUpper())
    {
        case "SB_WEBI":
        case "AB_WEBPAGEEXPLORER":
            style = "AB_WEBPAGEEXPLORER";
            location = "MODULE";
            showMenuBar = false;
            showBrowserHeader = false;
            showBrowserFooter = false;
            break;

        case "AB_PDFEXPLORER":
            style = "AB_PDFEXPLORER";
            location = "MODULE";
            showMenuBar = false;
            showBrowserHeader = false;
            showBrowserFooter = false;
            break;
            
        case "AB_STATICWEBCONTENT":
            style = "AB_STATICWEBCONTENT";
            location = "MODULE";
            break;
            
        case "AB_NEWSEXPLORER":
        case "AB_NEWSLETTEREXPLORER":
        case "AB_EVENTSEXPLORER":
        {
            style = ViewBag.Style as string;
            isListing = (style.Equals("BlockList") || style.Equals("GridList"));
            style = moduleType.ToUpper();
            location = "MODULE";
            showBrowserHeader = false;
            showBrowserFooter = false;
        }
            break;
            
        case "AB_DRABEVIKEXPLORER":
        case "AB_PROPERTYTABLEEXPLORER":
        default:
            style = ViewBag.Style as string;
            isListing = (style.Equals("BlockList") || style.Equals("GridList"));
            location = (style.Equals("BlockList") || style.Equals("GridList"))? "MODULE" : "";
            
            break;
    }

    /**
     *  Page Information Setup
     **/
    ((ViewBag).Title) = Model.ModuleDescription;

#line default
#line hidden
WriteLiteral("\r\n");

            
            #line 80 "Main/Index.cshtml"
DefineSection("SystemToolbar", () => {

    
    #line default
    #line hidden
WriteLiteral("\r\n");

        
        #line 82 "Main/Index.cshtml"
         if (showMenuBar)
        {
            Html.am_RenderMenuBar(Model, "SYSTEM", style);
        }
        
        #line default
        #line hidden
WriteLiteral("\r\n");

            
            #line 85 "Main/Index.cshtml"
}
);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 87 "Main/Index.cshtml"
DefineSection("ModuleHeader", () => {

    
    #line default
    #line hidden
WriteLiteral("\r\n");

        
        #line 89 "Main/Index.cshtml"
Html.am_RenderContentHeader(Model, location, style);

        
        #line default
        #line hidden
WriteLiteral("\r\n");

            
            #line 90 "Main/Index.cshtml"
}
);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 92 "Main/Index.cshtml"
DefineSection("ModuleActions", () => {

    
    #line default
    #line hidden
WriteLiteral("\r\n");

        
        #line 94 "Main/Index.cshtml"
         if (showBrowserHeader)
        {
            Html.RenderPartial("_BrowserHeader", Model);
        }
        
        #line default
        #line hidden
WriteLiteral("\r\n");

            
            #line 97 "Main/Index.cshtml"
}
);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 99 "Main/Index.cshtml"
DefineSection("ModuleFooter", () => {

    
    #line default
    #line hidden
WriteLiteral("\r\n");

        
        #line 101 "Main/Index.cshtml"
         if (showBrowserFooter)
        {
            Html.RenderPartial("_BrowserFooter", Model);
        }
        
        #line default
        #line hidden
WriteLiteral("\r\n");

            
            #line 104 "Main/Index.cshtml"
}
);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 106 "Main/Index.cshtml"
DefineSection("NavigatorContainer", () => {

    
    #line default
    #line hidden
WriteLiteral("\r\n");

        
        #line 108 "Main/Index.cshtml"
          if (style != "Edit" && style != "Create" && style != "Copy")
        {

    
    #line default
    #line hidden
WriteLiteral("        <section");

WriteLiteral(" id=\"navigatorcontainer\"");

WriteLiteral(">\r\n");

            
            #line 110 "Main/Index.cshtml"
       Html.RenderAction("Index", "Navigator", new { clientModuleNumber = Model.ModuleNumber });

            
            #line default
            #line hidden
WriteLiteral("\r\n        </section> \r\n");

            
            #line 112 "Main/Index.cshtml"
        }
        else
        {
            
            
            #line default
            #line hidden
WriteLiteral("        <section");

WriteLiteral(" id=\"navigatorcontainer\"");

WriteLiteral("></section>\r\n");

WriteLiteral("        <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n            $(\"#container\").addClass(\"nonavigator\");\r\n        </script>\r\n");

            
            #line 118 "Main/Index.cshtml"
        }
        
        #line default
        #line hidden

            
            #line 119 "Main/Index.cshtml"
}
);

            
            #line default
            #line hidden
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"maincontainer\"");

WriteLiteral(">\r\n    <section");

WriteLiteral(" id=\"contentcontainer\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" id=\"browser\"");

WriteLiteral(" class=\"ModuleHolder\"");

WriteLiteral(" data-modulenum=\"");

            
            #line 122 "Main/Index.cshtml"
                                                    Write(Model.ModuleNumber);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-appnum=\"");

            
            #line 122 "Main/Index.cshtml"
                                                                                      Write(Model.ApplicationNumber);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-modulenamespace=\"");

            
            #line 122 "Main/Index.cshtml"
                                                                                                                       Write(Model.Namespace);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n");

            
            #line 123 "Main/Index.cshtml"
             if (style == "AB_WEBPAGEEXPLORER")
            {
                var moduleUrl = (attrs as AB_WebPageExplorerAttributes).Url ?? module.Path;
                ViewBag.Title = Model.ModuleDescription;

    
    #line default
    #line hidden
WriteLiteral("                <h1");

WriteLiteral(" class=\"page-header\"");

WriteLiteral(">");

            
            #line 127 "Main/Index.cshtml"
                                      Write(Model.ModuleName);

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n");

WriteLiteral("                <iframe");

WriteLiteral(" class=\"ac-webpageexplorer ac-embeddedcontent\"");

WriteAttribute("src", Tuple.Create(" src=\"", 4714), Tuple.Create("\"", 4724)
, Tuple.Create(Tuple.Create("", 4720), Tuple.Create<System.Object, System.Int32>(moduleUrl
, 4720), false)
);

WriteLiteral(" style=\"position: absolute; width: 100%; height: 100%;\"");

WriteLiteral("></iframe>\r\n");

            
            #line 129 "Main/Index.cshtml"
            }
            else if (style == "AB_PDFEXPLORER")
            {
                var moduleUrl = (attrs as AB_PDFExplorerAttributes).Url ?? module.Path;
                if ( moduleUrl.StartsWith("obmera:"))
                {
                    moduleUrl = Url.am_SubstituteOBMERAUri(moduleUrl);
                }
                ; if (!moduleUrl.Contains(".pdf")) { moduleUrl += ".pdf"; };
                if (!moduleUrl.StartsWith("//") && !moduleUrl.StartsWith("http:") && !moduleUrl.StartsWith("https:") && !moduleUrl.Contains(":\\"))
                {
                    moduleUrl = new Uri(System.IO.Path.Combine(System.Web.HttpContext.Current.Request.ApplicationPath, moduleUrl), UriKind.RelativeOrAbsolute).ToString();
                }
                ViewBag.Title = Model.ModuleDescription;

    
    #line default
    #line hidden
WriteLiteral("                <h1");

WriteLiteral(" class=\"page-header\"");

WriteLiteral(">");

            
            #line 139 "Main/Index.cshtml"
                                      Write(Model.ModuleName);

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n");

WriteLiteral("                <embed");

WriteLiteral(" class=\"ac-pdfexplorer ac-embeddedcontent\"");

WriteAttribute("src", Tuple.Create(" src=\"", 6113), Tuple.Create("\"", 6124)
, Tuple.Create(Tuple.Create("", 6119), Tuple.Create<System.Object, System.Int32>(moduleUrl
, 6119), false)
);

WriteLiteral(" type=\"application/pdf\"");

WriteLiteral(" style=\"position: absolute; width: 100%; height: 100%;\"");

WriteLiteral(" />\r\n");

            
            #line 141 "Main/Index.cshtml"
            }
            else if (style == "AB_STATICWEBCONTENT")
            {

            
            #line 143 "Main/Index.cshtml"
           Html.RenderPartial("_StaticWebContentDisplay", Model);
            
            #line default
            #line hidden

            
            #line 144 "Main/Index.cshtml"
            } 
            else if (style == "AB_NEWSEXPLORER" || style == "AB_NEWSLETTEREXPLORER" || style == "AB_EVENTSEXPLORER")
            {
                if (isListing)
                {

            
            #line 147 "Main/Index.cshtml"
               Html.RenderPartial("_ListingDisplay", Model);
            
            #line default
            #line hidden

            
            #line 148 "Main/Index.cshtml"
                }
                else
                {

            
            #line 150 "Main/Index.cshtml"
               Html.am_RenderModuleAction("Detail", Model, new { keyStack = (ViewBag.UniqueKey as Object) });
            
            #line default
            #line hidden

            
            #line 151 "Main/Index.cshtml"
                }
            }
            else if (isListing)
            {

            
            #line 154 "Main/Index.cshtml"
           Html.RenderPartial("_MultipleRecordDisplay", Model);
            
            #line default
            #line hidden

            
            #line 155 "Main/Index.cshtml"
            }
            else
            {

            
            #line 157 "Main/Index.cshtml"
           Html.RenderPartial("_SingleRecordDisplay", Model);
            
            #line default
            #line hidden

            
            #line 158 "Main/Index.cshtml"
            }
            
            #line default
            #line hidden
WriteLiteral("        </div>\r\n    </section>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    $(document).ready(function () {\r\n");

            
            #line 163 "Main/Index.cshtml"
          if (user == null || user.ap_UISettings.ap_ShowMenu)
        {

    
    #line default
    #line hidden
WriteLiteral("            ");

WriteLiteral("obmera.core.mvc.am_ShowHideMenu(true);");

WriteLiteral("\r\n");

            
            #line 165 "Main/Index.cshtml"
        }

    
    #line default
    #line hidden
WriteLiteral("    });\r\n</script>");

        }
    }
}

#pragma warning restore 1591
