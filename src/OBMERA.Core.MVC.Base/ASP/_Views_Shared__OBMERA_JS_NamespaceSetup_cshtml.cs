namespace ASP
{
    using System.Diagnostics.CodeAnalysis;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Routing;
    using System.Web.WebPages;
	using RazorGenerator.Mvc;
	
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_OBMERA_JS_NamespaceSetup.cshtml")]
    public class _Views_Shared__OBMERA_JS_NamespaceSetup_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__OBMERA_JS_NamespaceSetup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    var obmera;\r\n    if (typeof obmera == \"undefined\") {\r\n      obmera = {};\r\n" +
"    } else if (typeof obmera != \'object\') {\r\n      throw new Error(\"obmera already exists" +
" and is not an object.\");\r\n    }\r\n    if (!obmera.core) {\r\n      obmera.core = {};\r\n    } else" +
" if (typeof obmera.core != \'object\') {\r\n      throw new Error(\"obmera.core already exists a" +
"nd is not an object.\");\r\n    }\r\n    if (!obmera.core.mvc) {\r\n      obmera.core.mvc = {};\r\n    }" +
" else if (typeof obmera.core.mvc != \'object\') {\r\n      throw new Error(\"obmera.core.mvc alrea" +
"dy exists and is not an object.\");\r\n    }\r\n\r\n    obmera.core.mvc.ap_RootDir = \"");

            
            #line 1 "..\..\Areas\OBMERA_MVC2012_CSharp_Framework_MVC4\Views\Shared\_OBMERA_JS_NamespaceSetup.cshtml"
                                   Write(OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_UrlHelpers.am_AbsoluteContent(Url, "~/"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n</script>");

        }
    }
}
#pragma warning restore 1591
