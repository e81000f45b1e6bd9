namespace ASP
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Routing;
    using System.Web.WebPages;
	using RazorGenerator.Mvc;
	
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_OBMERA_CSS_Plugins.Mobile.cshtml")]
    public class _Views_Shared__OBMERA_CSS_Plugins_Mobile_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__OBMERA_CSS_Plugins_Mobile_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<link");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(" rel=\"stylesheet\"");

WriteAttribute("href", Tuple.Create(" href=\"", 38), Tuple.Create("\"", 123)
            
            #line 1 "..\..\Areas\OBMERA_MVC2012_CSharp_Framework_MVC4\Views\Shared\_OBMERA_CSS_Plugins.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 45), Tuple.Create<System.Object, System.Int32>(@Href("~/AB_Content/css/jquery-ui-themes-1.9.2/themes/smoothness/jquery-ui.mobile.css")
            
            #line default
            #line hidden
, 45), false)
);

WriteLiteral(" />  \r\n");

WriteLiteral("<link");

WriteLiteral(" type=\"text/css\"");

WriteAttribute("href", Tuple.Create(" href=\"", 152), Tuple.Create("\"", 213)
            
            #line 2 "..\..\Areas\OBMERA_MVC2012_CSharp_Framework_MVC4\Views\Shared\_OBMERA_CSS_Plugins.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 159), Tuple.Create<System.Object, System.Int32>(@Href("~/AB_Content/css/jquery.mobile.structure-1.3.1.min.css")
            
            #line default
            #line hidden
, 159), false)
);

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" />\r\n");

WriteLiteral("<link");

WriteLiteral(" type=\"text/css\"");

WriteAttribute("href", Tuple.Create(" href=\"", 257), Tuple.Create("\"", 314)
            
            #line 3 "..\..\Areas\OBMERA_MVC2012_CSharp_Framework_MVC4\Views\Shared\_OBMERA_CSS_Plugins.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 264), Tuple.Create<System.Object, System.Int32>(@Href("~/AB_Content/css/jquery.mobile.theme-1.3.1.min.css")
            
            #line default
            #line hidden
, 264), false)
);

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" /> \r\n");

WriteLiteral("<link");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(" rel=\"stylesheet\"");

WriteAttribute("href", Tuple.Create(" href=\"", 376), Tuple.Create("\"", 430)
            
            #line 4 "..\..\Areas\OBMERA_MVC2012_CSharp_Framework_MVC4\Views\Shared\_OBMERA_CSS_Plugins.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 383), Tuple.Create<System.Object, System.Int32>(@Href("~/AB_Content/css/jquery.ui.timepicker.addon.css")
            
            #line default
            #line hidden
, 383), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("<link");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(" rel=\"stylesheet\"");

WriteAttribute("href", Tuple.Create(" href=\"", 474), Tuple.Create("\"", 513)
            
            #line 5 "..\..\Areas\OBMERA_MVC2012_CSharp_Framework_MVC4\Views\Shared\_OBMERA_CSS_Plugins.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 481), Tuple.Create<System.Object, System.Int32>(@Href("~/AB_Content/css/obmera.mobile.css")
            
            #line default
            #line hidden
, 481), false)
);

WriteLiteral(" />");

        }
    }
}
#pragma warning restore 1591
