namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;

    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_ErrorLayoutMainPage.cshtml")]
    public partial class _Views_Shared__ErrorLayoutMainPage_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__ErrorLayoutMainPage_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("\n");


            
            #line 27 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
     
        if (string.IsNullOrWhiteSpace(ViewBag.Title))
        {
            ViewBag.Title = "...";    
        }

    
            
            #line default
            #line hidden
WriteLiteral("\n<!DOCTYPE html>\n<!-- author-blog.example/2008/conditional-stylesheets-vs-css-hacks-answer-neither/ -->\n" +
"<!--[if lt IE 7 ]> <html class=\"no-js ie6\" lang=\"en\"> <![endif]-->\n" +
"<!--[if IE 7 ]>    <html class=\"no-js ie7\" lang=\"en\"> <![endif]-->\n" +
"<!--[if IE 8 ]>    <html class=\"no-js ie8\" lang=\"en\"> <![endif]-->\n" +
"<!--[if (gte IE 9)|!(IE)]><!--> <html class=\"no-js\" lang=\"en\"> <!--<![endif]-->\n" +
"<head>\n  <meta charset=\"utf-8\">\n\n" +
"  <!-- Always force latest IE rendering engine (even in intranet) & Chrome Frame\n" +
"       Remove this if you use the .htaccess -->\n" +
"  <meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge,chrome=1\">\n\n  <title>");


            
            #line 53 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
    Write(ViewBag.Title);

            
            #line default
            #line hidden
WriteLiteral("</title>\n  <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0, minim" +
"um-scale=1.0, maximum-scale=1.0\" />\n  <meta name=\"description\" content=\"\">");

WriteLiteral("\n  <meta name=\"author\" content=\"\">\n\n  <!-- Mobile viewport optimized: j.mp/bplatev" +
"iewport -->\n  <!--<meta name=\"viewport\" content=\"width=device-width, initial" +
"-scale=1.0\">-->\n\n  <!-- Place favicon.ico & apple-touch-icon.png in the root of your domain and delete these references -->\n  <link rel=\"shortcut icon\"");

WriteAttribute("href", Tuple.Create(" href=\"", 1260), Tuple.Create("\"", 1304)
, Tuple.Create(Tuple.Create("", 1267), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/favicon.ico")
, 1267), false)
);

WriteLiteral(">\n  <link rel=\"apple-touch-icon\"");

WriteAttribute("href", Tuple.Create(" href=\"", 1337), Tuple.Create("\"", 1390)
, Tuple.Create(Tuple.Create("", 1344), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/apple-touch-icon.png")
, 1344), false)
);

WriteLiteral(">\n\n\n  <!-- CSS: implied media=\"all\" -->\n");


WriteLiteral("  ");


            
            #line 70 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
Write(Html.Partial("_OBMERA_CSS_Plugins"));

            
            #line default
            #line hidden
WriteLiteral("\n  <link type=\"text/css\" rel=\"stylesheet\"");

WriteAttribute("href", Tuple.Create(" href=\"", 1508), Tuple.Create("\"", 1553)
, Tuple.Create(Tuple.Create("", 1515), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/css/Site.css")
, 1515), false)
);

WriteLiteral(" />\n\n  <!-- Uncomment if you are specifically targeting less enabled mobile browsers\n" +
"  <link rel=\"stylesheet\" media=\"handheld\"");

WriteAttribute("href", Tuple.Create(" href=\"", 1680), Tuple.Create("\"", 1725)
, Tuple.Create(Tuple.Create("", 1687), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/handheld.css")
, 1687), false)
);

WriteLiteral(">  -->\n\n  <!-- All JavaScript at the bottom, except for Modernizr which enables HTML" +
"5 elements & feature detects -->\n  <script");

WriteAttribute("src", Tuple.Create(" src=\"", 1852), Tuple.Create("\"", 1915)
, Tuple.Create(Tuple.Create("", 1858), Tuple.Create<System.Object, System.Int32>(Url.Content("~/AB_Content/Scripts/modernizr-1.7.min.js")
, 1858), false)
);

WriteLiteral(" type=\"text/javascript\"></script>\n\n  <!-- Have to move jQuery to the top because s" +
"ome Html Helpers (eg: WebGrid) complain otherwise -->\n  <script src=\"//ajax." +
"googleapis.com/ajax/libs/jquery/1.7.2/jquery.min.js\" type=\"text/javascript\"><" +
"/script>");

WriteLiteral("\n  <script");

WriteAttribute("src", Tuple.Create(" src=\"", 2169), Tuple.Create("\"", 2234)
, Tuple.Create(Tuple.Create("", 2175), Tuple.Create<System.Object, System.Int32>(Url.Content("~/AB_Content/Scripts/jquery.validate.min.js")
, 2175), false)
);

WriteLiteral(" type=\"text/javascript\"></script>");

WriteLiteral("\n  <script");

WriteAttribute("src", Tuple.Create(" src=\"", 2278), Tuple.Create("\"", 2355)
, Tuple.Create(Tuple.Create("", 2284), Tuple.Create<System.Object, System.Int32>(Url.Content("~/AB_Content/Scripts/jquery.validate.unobtrusive.min.js")
, 2284), false)
);

WriteLiteral(" type=\"text/javascript\"></script>");

WriteLiteral("\n  <script type=\"text/javascript\">\n    var obmera;\n    if (typeof obmera =" +
"= \"undefined\") {\n  \t  obmera = {};\n    } else if (typeof obmera != \'object\') {\n" +
"  \t  throw new Error(\"obmera already exists and is not an object.\");\r\n    }\n" +
"    if (!obmera.core) {\r\n  \t  obmera.core = {};\n    } else if (typeof obmera.core" +
" != \'object\') {\n  \t  throw new Error(\"obmera.core already exists and is not " +
"an object.\");\n    }\n    if (!obmera.core.mvc) {\r\n  \t  obmera.core.mvc = {};" +
"\n    } else if (typeof obmera.core.mvc != \'object\') {\r\n  \t  throw new Error(" +
"\"obmera.core.mvc already exists and is not an object.\");\n    }\n  \n    obmera" +
".core.mvc.ap_RootDir = \"");


            
            #line 142 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                         Write(Url.Content("~/"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n  </script>\n</head>\n\n<body>\n\n  <div id=\"container\">\n");


            
            #line 149 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
      
        if(IsSectionDefined("NavigatorContainer"))
        {
            
            #line default
            #line hidden
            
            #line 152 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
       Write(RenderSection("NavigatorContainer", false));

            
            #line default
            #line hidden
            
            #line 152 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                                                       
        }
    
            
            #line default
            #line hidden
WriteLiteral("    <section id=\"main\" role=\"main\">\n");


WriteLiteral("        <header id=\"layout_header\">\n");


            
            #line 158 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
Html.RenderPartial("_Header");

            
            #line default
            #line hidden
WriteLiteral("\n");


            
            #line 159 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
      
        if (IsSectionDefined("SystemToolbar"))
        {
            
            #line default
            #line hidden
            
            #line 162 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
       Write(RenderSection("SystemToolbar", false));

            
            #line default
            #line hidden
            
            #line 162 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                                                 
        }
    
            
            #line default
            #line hidden
WriteLiteral("            <div class=\"MainHeader\">\n                <div class=\"Header" +
"Links\">\n");


            
            #line 166 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                      
                        if (IsSectionDefined("NavigatorLinks"))
                        {
                            
            #line default
            #line hidden
            
            #line 169 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                       Write(RenderSection("NavigatorLinks", false));

            
            #line default
            #line hidden
            
            #line 169 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                                                               
                        }
                    
            
            #line default
            #line hidden
WriteLiteral("                </div>\n                <div class=\"HeaderModule\">\n");


            
            #line 172 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                      
                        if (IsSectionDefined("ModuleHeader"))
                        {
                            
            #line default
            #line hidden
            
            #line 175 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                       Write(RenderSection("ModuleHeader", false));

            
            #line default
            #line hidden
            
            #line 175 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                                                             
                        }
                    
            
            #line default
            #line hidden
WriteLiteral("\t\t\t\t\t");


            
            #line 177 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                      
                        if (IsSectionDefined("ModuleActions"))
                        {
                            
            #line default
            #line hidden
            
            #line 180 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                       Write(RenderSection("ModuleActions", false));

            
            #line default
            #line hidden
            
            #line 180 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                                                              
                        }
                    
            
            #line default
            #line hidden
WriteLiteral("                </div>\n            </div>\n        </header>\n\n");


WriteLiteral("        ");


            
            #line 185 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
Write(RenderBody());

            
            #line default
            #line hidden
WriteLiteral("\n\n\t\t<footer>\n");


            
            #line 188 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
      
        if (IsSectionDefined("ModuleFooter"))
        {
            
            #line default
            #line hidden
            
            #line 191 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
       Write(RenderSection("ModuleFooter", false));

            
            #line default
            #line hidden
            
            #line 191 "..\..\Views\Shared\_ErrorLayoutMainPage.cshtml"
                                                 
        }
    
            
            #line default
            #line hidden
WriteLiteral("\t\t</footer>\n    </section>\n  </div> <!--! end of #container -->\n\n\n " +
" <!-- Most JavaScript at the bottom for fast page loading -->\n\n  <!-- scr" +
"ipts concatenated and minified via ant build script-->\n  <script src=\"http:" +
"//cdn.jquerytools.org/1.2.7/full/jquery.tools.min.js\" type=\"text/javascript\"><" +
"/script>");

WriteLiteral("\n  <script type=\"text/javascript\"");

WriteAttribute("src", Tuple.Create(" src=\"", 4477), Tuple.Create("\"", 4540)
, Tuple.Create(Tuple.Create("", 4483), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/js/jquery.encapsulatedPlugin.js")
, 4483), false)
);

WriteLiteral("></script>\n  <script type=\"text/javascript\"");

WriteAttribute("src", Tuple.Create(" src=\"", 4584), Tuple.Create("\"", 4634)
, Tuple.Create(Tuple.Create("", 4590), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/js/obmera.webgrid.js")
, 4590), false)
);

WriteLiteral("></script>\n  <script type=\"text/javascript\"");

WriteAttribute("src", Tuple.Create(" src=\"", 4678), Tuple.Create("\"", 4726)
, Tuple.Create(Tuple.Create("", 4684), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/js/obmera.forms.js")
, 4684), false)
);

WriteLiteral("></script>\n  <script type=\"text/javascript\"");

WriteAttribute("src", Tuple.Create(" src=\"", 4770), Tuple.Create("\"", 4819)
, Tuple.Create(Tuple.Create("", 4776), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/js/obmera.dialog.js")
, 4776), false)
);

WriteLiteral("></script>");

WriteLiteral("\n  <script type=\"text/javascript\"");

WriteAttribute("src", Tuple.Create(" src=\"", 4863), Tuple.Create("\"", 4905)
, Tuple.Create(Tuple.Create("", 4869), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/js/obmera.js")
, 4869), false)
);

WriteLiteral("></script>\n  <script type=\"text/javascript\"");

WriteAttribute("src", Tuple.Create(" src=\"", 4949), Tuple.Create("\"", 5005)
, Tuple.Create(Tuple.Create("", 4955), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/js/jquery.placeholder.js")
, 4955), false)
);

WriteLiteral("></script>");

WriteLiteral("\n  <script");

WriteAttribute("src", Tuple.Create(" src=\"", 5026), Tuple.Create("\"", 5068)
, Tuple.Create(Tuple.Create("", 5032), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Content/js/Site.js")
, 5032), false)
);

WriteLiteral(" type=\"text/javascript\"></script>");

WriteLiteral("\n  <!-- end scripts-->\n\n  <script type=\"text/javascript\">\n    $(docu" +
"ment).ready(function () {\n        // Add placeholder attribute support fo" +
"r IE and older browsers\n        $(\"input, textarea\").placeholder();\n\n   " +
"     if ($.browser.msie && parseInt($.browser.version) < 9) {\n            /" +
"/ IE 8 chokes on the else block, which is a bit more general\n            $(" +
"\"input[autofocus=autofocus]\").eq(0).focus();\n        }\n        else {\n    " +
"        // Set focus for browsers that don\'t support autofocus attribute\n    " +
"        $(\'[autofocus]:not(:focus)\').eq(0).focus();\n        }\n\n     });" +
"\n  </script>\n\n  <!--[if lt IE 7 ]>\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 5733), Tuple.Create("\"", 5781)
, Tuple.Create(Tuple.Create("", 5739), Tuple.Create<System.Object, System.Int32>(Url.Content("~/Scripts/dd_belatedpng.js")
, 5739), false)
);

WriteLiteral("></script>\n    <script>DD_belatedPNG.fix(\"img, .png_bg\"); // Fix any <img> o" +
"r .png_bg bg-images. Also, please read goo.gl/mZiyb </script>\n  <![endif]-->" +
"\n\n</body>\n</html>");

        }
    }
}
#pragma warning restore 1591
