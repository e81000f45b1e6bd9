namespace ASP {
    using System;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Main/_MultipleRecordDisplay.Mobile.cshtml")]
    public class _Views_Main__MultipleRecordDisplay_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> {
        public _Views_Main__MultipleRecordDisplay_Mobile_cshtml() {
        }
        public override void Execute() {
            
            #line 1 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
 
      string viewStyle = ViewBag.Style as String;
      var recCount = (this.ViewContext.Controller as OBMERA.Core.MVC.Base.Controllers.AB_BaseController).am_CurrentRecordCount(Model, null, viewStyle != "GridList");             
      var isSubBrowser = ViewBag.CurrentSB != null;

            
            #line default
            #line hidden
WriteLiteral("\n\r\n");

            
            #line 48 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
 if (!isSubBrowser) {

            
            #line default
            #line hidden
            
            #line 49 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
   try {
      

            
            #line default
            #line hidden
            
            #line 50 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
 Html.RenderPartial("~/Views/" + Model.Namespace + "/_ModuleHeader.cshtml", Model);

            
            #line default
            #line hidden
            
            #line 51 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
}catch(Exception) {
      

            
            #line default
            #line hidden
            
            #line 52 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
 Html.RenderPartial("_ModuleHeader", Model);

            
            #line default
            #line hidden
            
            #line 53 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
}

            
            #line default
            #line hidden
            
            #line 54 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
   try {
      

            
            #line default
            #line hidden
            
            #line 55 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
 Html.RenderPartial("~/Views/" + Model.Namespace + "/_ModuleFooter.cshtml", Model);

            
            #line default
            #line hidden
            
            #line 56 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
}catch(Exception) {
      

            
            #line default
            #line hidden
            
            #line 57 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
 Html.RenderPartial("_ModuleFooter", Model);

            
            #line default
            #line hidden
            
            #line 58 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
}

            
            #line default
            #line hidden
            
            #line 59 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\n<div");

WriteLiteral(" data-role=\"panel\"");

WriteLiteral(" id=\"searchPanel\"");

WriteLiteral(" data-display=\"overlay\"");

WriteLiteral(">");

            
            #line 61 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
       Html.RenderPartial("~/Views/Navigator/_ModuleSearch.Mobile.cshtml", Model); 

            
            #line default
            #line hidden
WriteLiteral("</div>\n\n<div");

WriteLiteral(" id=\"listFilterContainer\"");

WriteLiteral(">    \r\n    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"tbListFilter\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" placeholder=\"Filter Results\"");

WriteLiteral(" data-clear-btn=\"true\"");

WriteLiteral(" />\n</div>\n\n<div");

WriteLiteral(" id=\"multiRecordBrowser\"");

WriteLiteral(" class=\"ModuleHolder\"");

WriteLiteral(" data-modulenum=\"");

            
            #line 66 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                                  Write(Model.ModuleNumber);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-appnum=\"");

            
            #line 66 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                                                                 Write(Model.ApplicationNumber);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-modulenamespace=\"");

            
            #line 66 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                                                                                                    Write(Model.Namespace);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-issubbrowser=\"");

            
            #line 66 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                                                                                                                             Write(isSubBrowser);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-ajax=\"false\"");

WriteLiteral(">\n    <div");

WriteLiteral(" id=\"browsercontainer\"");

WriteAttribute("class", Tuple.Create(" class=\"", 1573), Tuple.Create("\"", 1597)
            
            #line 67 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 1581), Tuple.Create<System.Object, System.Int32>(Model.Namespace
            
            #line default
            #line hidden
, 1581), false)
);

WriteLiteral(">\n        <section");

WriteLiteral(" id=\"browserbody\"");

WriteLiteral(">\r\n            ");

WriteLiteral("\n        </section>\n    </div>\n</div>\n\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" data-ajax=\"false\"");

WriteLiteral(">\r\n    var getCacheOnPageShow = function (e) {     \r\n        var moduleGridUrl = \"" +
"");

            
            #line 82 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                        Write(Url.Action("am_ModuleGridContent", "Main"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n        var cacheFetchParameters;\r\n        cacheFetchParameters = { \r\n     " +
"       \'modulenum\': ");

            
            #line 85 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                     Write(Model.ModuleNumber);

            
            #line default
            #line hidden
WriteLiteral(", \r\n            \'style\': \'");

            
            #line 86 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                  Write(viewStyle);

            
            #line default
            #line hidden
WriteLiteral("\', \r\n            \'record_unique_key\': \"");

            
            #line 87 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                              Write(ViewBag.UniqueKey);

            
            #line default
            #line hidden
WriteLiteral("\", \r\n            \'sbkey\': \"");

            
            #line 88 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                 Write(ViewBag.CurrentSB);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n        };\r\n\r\n        obmera.core.mvc.am_LoadFromCacheOrRefreshGridList(module" +
"GridUrl, cacheFetchParameters);  \r\n    };\r\n\r\n    $(document).one(\'pageshow\', functi" +
"on(e) {\r\n        // Only handle SB caching on SubBrowser pages\r\n        var isSu" +
"bBrowser = ");

            
            #line 97 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                    Write(isSubBrowser ? "true" : "false");

            
            #line default
            #line hidden
WriteLiteral(";\r\n        if (isSubBrowser) {\r\n            // If there is a LastSelectedSBS" +
"ource cache object for this page already, remove it.\r\n            if (obmera.core.m" +
"vc.am_ExistsInLocalStorage(\"LastSelectedSBSource\")) {\r\n                var lastS" +
"electedSB = obmera.core.mvc.am_GetFromLocalStorage(\"LastSelectedSBSource\");\r\n    " +
"            if (lastSelectedSB.SubBrowserPageUrl == window.location.href){\r\n     " +
"               obmera.core.mvc.am_RemoveItemFromLocalStorage(\"LastSelectedSBSource" +
"\");\r\n                }\r\n            }           \r\n        }\r\n        else {" +
"\r\n            obmera.core.mvc.am_SetFooterStatusWithTotalRecordCount(\"");

            
            #line 109 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                                                            Write(recCount);

            
            #line default
            #line hidden
WriteLiteral("\");\r\n        }\r\n\r\n        getCacheOnPageShow(e);                \r\n    });" +
"\r\n\r\n    $(document).bind(\'pageinit\', function () {\r\n        $.each($(\"input.recor" +
"d_select\"), function (i, e) {\r\n            if (e.checked) {\r\n                e." +
"checked = false;\r\n            }\r\n        });\r\n    });\r\n\r\n    $(document).ready(" +
"function () {\r\n        window.onscroll = function (ev) {\r\n            var reco" +
"rdLoader = $(\"#record_loader_spacer:visible\");\r\n            var filterText = $(" +
"\"#listFilterContainer input\");\r\n            if (recordLoader.length == 0 || reco" +
"rdLoader.attr(\"data-additional-records\").toLowerCase() != \"true\" || \r\n          " +
"      (filterText.length > 0 && filterText.val().length > 0)) {\r\n               " +
" return;\r\n            }\r\n\r\n            var mainContainer = $(\"body #container" +
"\").filter(\":visible\");\r\n            var containerHeight = mainContainer.height(" +
") + 15;\r\n            var pixelBuffer = recordLoader.height();\r\n            var " +
"pageBottomYCoord = $(document).scrollTop() + $(window).height();\r\n            if" +
" (containerHeight - pixelBuffer <= pageBottomYCoord) {\r\n                var scrol" +
"lProgress = pixelBuffer - (containerHeight - pageBottomYCoord);\r\n                " +
"var percentComplete = scrollProgress / pixelBuffer;\r\n                if (percent" +
"Complete > 0.5) {\r\n                    recordLoader.css(\"opacity\", percentComp" +
"lete);\r\n                }\r\n\r\n                if (scrollProgress >= pixelBuffer" +
") {\r\n                    obmera.core.mvc.am_GetNextRecordSet($(\"#multiRecordBrowse" +
"r\"));\r\n                }\r\n            }\r\n        };\r\n\r\n        var subBrowserN" +
"amespace = \"");

            
            #line 142 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                                Write(ViewBag.SubBrowserNamespace);

            
            #line default
            #line hidden
WriteLiteral("\";\r\n        var subBrowserModuleNumber = \"");

            
            #line 143 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                                 Write(ViewBag.CurrentSB);

            
            #line default
            #line hidden
WriteLiteral("\";\r\n        if (subBrowserNamespace.length > 0 || subBrowserModuleNumber.length " +
"> 0) {\r\n            obmera.core.mvc.ap_CurrentSubBrowser = { };\r\n            a" +
"4dn.core.mvc.ap_CurrentSubBrowser.ParentUniqueKey = \"");

            
            #line 146 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                                                             Write(ViewBag.UniqueKey);

            
            #line default
            #line hidden
WriteLiteral("\";\r\n            obmera.core.mvc.ap_CurrentSubBrowser.Namespace = subBrowserNames" +
"pace;\r\n            obmera.core.mvc.ap_CurrentSubBrowser.ModuleNumber = subBrowser" +
"ModuleNumber;\r\n        }\r\n\r\n        var rawUrl = \"");

            
            #line 150 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
              Write(Request.RawUrl);

            
            #line default
            #line hidden
WriteLiteral("\";\r\n        if (Modernizr.localstorage && rawUrl.indexOf(\"error\") < 0 && rawUr" +
"l.indexOf(\"/null\") < 0) {\r\n            localStorage.setItem(\"");

            
            #line 152 "..\..\Views\Main\_MultipleRecordDisplay.Mobile.cshtml"
                           Write(Model.Namespace);

            
            #line default
            #line hidden
WriteLiteral("\", rawUrl);\r\n        }\r\n\r\n        ");

WriteLiteral("\r\n\r\n        // Fire an ae_ContentContainerChanged event to let any interested" +
" js\r\n        // code know there is now content loaded. This is used, for exampl" +
"e,\r\n        // by the AB_GridFilter plugin that\'s set up by _BrowserHeader.cshtml" +
"\r\n        $(\"body\").trigger(\"ae_ContentContainerChanged\");\r\n    });\n</script>");

        }
    }
}
#pragma warning restore 1591
