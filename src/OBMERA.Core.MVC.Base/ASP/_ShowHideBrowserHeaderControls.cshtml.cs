namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web.Helpers;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_ShowHideBrowserHeaderControls.cshtml")]
    public class _Views_Shared__ShowHideBrowserHeaderControls_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
#line hidden
        public _Views_Shared__ShowHideBrowserHeaderControls_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\n");

            
#line 3 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
  
    string style = ViewBag.Style as string;
    string detailStyle = ViewBag.DetailStyle as string;
    string detailStyleClass = string.IsNullOrWhiteSpace(detailStyle) ? "" : "ac_" + detailStyle.ToLower().Replace(' ', '_');

    bool isMultipleRecordDisplay = style.Equals("BlockList") || style.Equals("GridList");

    List<string> ap_AvailableListStyles = ViewBag.ap_AvailableListStyles as List<string> ?? new List<string>();

    string browserHeaderSelector = ViewBag.BrowserHeaderSelector as string;
    string pagerSelector = ViewBag.ap_PagerSelector as string;
#line default
#line hidden
WriteLiteral("\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\n    $(document).ready(function () {\n        var $browserHeaderSelector = $(\"");

            
#line 19 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                                  Write(browserHeaderSelector);

#line default
#line hidden
WriteLiteral("\");\n        if ($browserHeaderSelector.length && $.AB_ModuleHeaderControls) {\n    " +
"        $(\"");

            
#line 21 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
            Write(browserHeaderSelector);

#line default
#line hidden
WriteLiteral("\").AB_ModuleHeaderControls({\n                isMultipleRecordDisplay: ");

            
#line 22 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                                  Write(isMultipleRecordDisplay ? "true" : "false");

#line default
#line hidden
WriteLiteral(",\n                ap_ViewDropdownIsVisible: ");

            
#line 23 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                                     Write(ViewBag.ap_ViewDropdownIsVisible != null && ViewBag.ap_ViewDropdownIsVisible == true ? "true" : "false");

#line default
#line hidden
WriteLiteral(",\n                ap_NextPreviousIsVisible: ");

            
#line 24 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                                     Write(ViewBag.ap_NextPreviousIsVisible != null && ViewBag.ap_NextPreviousIsVisible == true ? "true" : "false");

#line default
#line hidden
WriteLiteral(",\n                ap_PagerSelector: \'");

            
#line 25 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                              Write(pagerSelector);

#line default
#line hidden
WriteLiteral("\',\n                availableListStyles: ");

            
#line 26 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                                Write(Html.Raw(Json.Encode(@ap_AvailableListStyles)));

#line default
#line hidden
WriteLiteral(",\n                style: \'");

            
#line 27 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                   Write(style);

#line default
#line hidden
WriteLiteral("\',\n                detailStyle: \'");

            
#line 28 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                         Write(detailStyle);

#line default
#line hidden
WriteLiteral("\',\n                detailStyleClass: \'");

            
#line 29 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
                              Write(detailStyleClass);

#line default
#line hidden
WriteLiteral("\'\n            });\n        }\n    });\n</script>\n\n");

            
#line 36 "..\..\Views\Shared\_ShowHideBrowserHeaderControls.cshtml"
Html.RenderPartial("_PagingControls");

#line default
#line hidden
        }
    }
}
#pragma warning restore 1591
