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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_OBMERA_JS_MobileSafariStandalone.cshtml")]
    public class _Views_Shared__OBMERA_JS_MobileSafariStandalone_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__OBMERA_JS_MobileSafariStandalone_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 1 "..\..\Areas\OBMERA_MVC2012_CSharp_Framework_MVC4\Views\Shared\_OBMERA_JS_MobileSafariStandalone.cshtml"
  
    bool? keepRemotes = ViewBag.KeepRemotesStandalone as bool?;
    string paramValue = keepRemotes == true ? "true" : "false";

            
            #line default
            #line hidden
WriteLiteral("\r\n<script>\r\n    ");

WriteLiteral("\r\n    if ((\"standalone\" in window.navigator) && window.navigator.standalone) {\r\n        " +
            "");

WriteLiteral("\r\n        var noddy, remotes = ");

            
            #line 10 "..\..\Areas\OBMERA_MVC2012_CSharp_Framework_MVC4\Views\Shared\_OBMERA_JS_MobileSafariStandalone.cshtml"
                         Write(paramValue);

            
            #line default
            #line hidden
WriteLiteral(";\r\n        document.addEventListener(\'click\', function (event) {\r\n            nodd" +
            "y = event.target;\r\n            ");

WriteLiteral("\r\n            while (noddy.nodeName !== \"A\" && noddy.nodeName !== \"HTML\") {\r\n                " +
            "noddy = noddy.parentNode;\r\n            }\r\n            if (\'href\' in noddy && noddy.hre" +
            "f.indexOf(\'http\') !== -1 && (noddy.href.indexOf(document.location.host) !== -1 || remot" +
            "es) && event.defaultPrevented !== true) {\r\n                event.preventDefault();\r\n   " +
            "             document.location.href = noddy.href;\r\n            }\r\n        }, false);\r\n  " +
            "  }\r\n</script>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
