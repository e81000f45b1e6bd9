#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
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
    
    #line default
    #line hidden
    
    #line 11 "Views/_ViewStart.cshtml"
    
    #line default
    #line hidden
    
    using OBMERA;
    
    #line 1 "Views/Shared/_CompletionStatusOverflow.cshtml"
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_CompletionStatusOverflow.cshtml")]
    public class _Views_Shared__CompletionStatusOverflow_cshtml : System.Web.Mvc.WebViewPage<object>
    {

public override void Execute()
{

    
    #line 3 "Views/Shared/_CompletionStatusOverflow.cshtml"
     if(ViewBag.ap_CompletionStatus != null && (ViewBag.ap_CompletionStatus as string).Equals("MX")){

    
    #line default
    #line hidden
WriteLiteral("    <caption");

WriteLiteral(" class=\"error\"");

WriteLiteral(">More records available...</caption>\r\n");

    
    #line 5 "Views/Shared/_CompletionStatusOverflow.cshtml"
    }

    
    #line default
    #line hidden
}
    }
}
#pragma warning restore 1591
