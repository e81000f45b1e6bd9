#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "Views/_ViewStart.cshtml"
    using OBMERA.Core.MVC.Base.Infrastructure.HTMLHelperExtension;
    
    #line default
    #line hidden
    
    #line 2 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    #line 8 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    #line 9 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    #line 10 "Views/_ViewStart.cshtml"
    using System.Configuration;
    
    #line default
    #line hidden
    
    #line 11 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    using OBMERA;
    
    #line 1 "Views/Shared/_DebugLog.cshtml"
    using OBMERA.Core.NORSAVAN.DataController;
    
    #line default
    #line hidden
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkViewModel;
    using OBMERA.Core.NORSAVAN.PDFGenerator;
    using OBMERA.Core.NORSAVAN.TwitterAPI;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Infrastructure.WorkRequest;
    using OBMERA.Core.MVC.Base.Models;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_DebugLog.cshtml")]
    public class _Views_Shared__DebugLog_cshtml : System.Web.Mvc.WebViewPage<object>
    {

public override void Execute()
{

#line 3 "Views/Shared/_DebugLog.cshtml"
   
    var debugLog = ViewBag.DebugLog as List<string>;
    bool displayDebugLog = (ConfigurationManager.AppSettings["ShowDebugLog"] ?? "").ToUpper().StartsWith("T");

#line default
#line hidden
WriteLiteral("\r\n");

#line 6 "Views/Shared/_DebugLog.cshtml"
     if (displayDebugLog && debugLog != null && debugLog.Count > 0) { 

#line default
#line hidden
WriteLiteral("    <div");

WriteLiteral(" class=\"debugLog\"");

WriteLiteral(">\r\n        <h1>Debug Log</h1>\r\n        <ul>\r\n");

    
    #line 9 "Views/Shared/_DebugLog.cshtml"
             foreach (var log in debugLog) { 

    
    #line default
    #line hidden
WriteLiteral("                <li>");

    
    #line 10 "Views/Shared/_DebugLog.cshtml"
               Write(log);

    
    #line default
    #line hidden
WriteLiteral("</li>\r\n");

    
    #line 11 "Views/Shared/_DebugLog.cshtml"
             } 

    
    #line default
    #line hidden
WriteLiteral("        </ul>\r\n    </div>\r\n");

    
    #line 13 "Views/Shared/_DebugLog.cshtml"
    } 

    
    #line default
    #line hidden
WriteLiteral("    ");

}
    }
}
#pragma warning restore 1591
