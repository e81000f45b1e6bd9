#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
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
    
    #line 1 "Views/Shared/_EntityBoilerplate.cshtml"
    using OBMERA.Core.MVC.Base.Infrastructure.WorkRequest;
    
    #line default
    #line hidden
    
    #line 2 "Views/Shared/_EntityBoilerplate.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_EntityBoilerplate.cshtml")]
    public class _Views_Shared__EntityBoilerplate_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase>
    {

public override void Execute()
{

#line 3 "Views/Shared/_EntityBoilerplate.cshtml"
     
        var eStyle = ViewData["Style"] as string;
        var eClass = Model == null ? "" : Model.GetType().Name;
        AB_ModuleEntity module = ViewData["Module"] as AB_ModuleEntity;

        var subBrowserCounts = ViewBag.SubBrowsersCount as Dictionary<int, int>;
        var scopedMessages = TempData["LastRetArgsMessages"] as List<OBMERA.Core.NORSAVAN.DataController.AB_Message>;
        string messagesScriptBody = "";
        if (scopedMessages != null && scopedMessages.Count > 0)
        {
            messagesScriptBody = string.Join("\\n", scopedMessages.OrderBy(msg => msg.MessageNumber).Select(msg => HttpUtility.JavaScriptStringEncode(msg.MessageType + ": " + msg.Text)));
        }

        Html.EnableClientValidation(true);
        Html.EnableUnobtrusiveJavaScript(true);

#line default
#line hidden

WriteLiteral("\r\n");

    
    #line 21 "Views/Shared/_EntityBoilerplate.cshtml"
 if (!string.IsNullOrWhiteSpace(messagesScriptBody))
{

    
    #line default
    #line hidden
WriteLiteral("    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n        window.setTimeout(function() { alert(\"");

    
    #line 24 "Views/Shared/_EntityBoilerplate.cshtml"
                                      Write(Html.Raw(messagesScriptBody));

    
    #line default
    #line hidden
WriteLiteral("\"); }, 100);   // Queue to run after other js code has a chance to run\r\n    </script>\r\n");

    
    #line 26 "Views/Shared/_EntityBoilerplate.cshtml"
}

    
    #line default
    #line hidden
    
    #line 27 "Views/Shared/_EntityBoilerplate.cshtml"
 if (Model == null)
{

    
    #line default
    #line hidden
WriteLiteral("    <h2");

WriteLiteral(" class=\"error\"");

WriteLiteral(">No Records</h2>\r\n");

    
    #line 29 "Views/Shared/_EntityBoilerplate.cshtml"
}
else
{

    
    #line default
    #line hidden
    
    #line 31 "Views/Shared/_EntityBoilerplate.cshtml"
           
                using (Html.BeginForm(eStyle, null, FormMethod.Post, new { @class = eStyle + " tabular " + eClass}))
                {
                    
    
    #line default
    #line hidden
    
    #line 33 "Views/Shared/_EntityBoilerplate.cshtml"
               Write(Html.Hidden("ap_Context", System.Web.HttpContext.Current.Request.Params["ap_Context"] ?? System.Web.HttpContext.Current.Request.Params["context"]));

    
    #line default
    #line hidden
    
    #line 34 "Views/Shared/_EntityBoilerplate.cshtml"
               Write(Html.Hidden("ap_ReturnUrl", System.Web.HttpContext.Current.Request.Params["ap_ReturnUrl"] ?? System.Web.HttpContext.Current.Request.Params["returnurl"]));

    
    #line default
    #line hidden
    
    #line 36 "Views/Shared/_EntityBoilerplate.cshtml"
                    
                        if(!eStyle.Equals("Audit")){

                    
    #line default
    #line hidden
    
    #line 37 "Views/Shared/_EntityBoilerplate.cshtml"
                        Html.am_RenderMenuBar(module, "DETAIL", eStyle);

                    
    #line default
    #line hidden
    
    #line 38 "Views/Shared/_EntityBoilerplate.cshtml"
                        }
                        
                    
    #line default
    #line hidden
    
    #line 39 "Views/Shared/_EntityBoilerplate.cshtml"
               Write(Html.ValidationSummary());

    
    #line default
    #line hidden
    
    #line 40 "Views/Shared/_EntityBoilerplate.cshtml"
                    
                        if (eStyle.Equals("Detail") || eStyle.Equals("Create") || eStyle.Equals("Edit") || eStyle.Equals("Delete") || eStyle.Equals("Copy")) {

                            bool requiredFieldsUsed = false;

                            if(eStyle.Equals("Delete")){
                    
    
    #line default
    #line hidden
WriteLiteral("                <h2>Are you sure you want to delete this record?</h2>\r\n");

    
    #line 46 "Views/Shared/_EntityBoilerplate.cshtml"
                            }


                            if( eStyle.Equals("Create") || eStyle.Equals("Edit") || eStyle.Equals("Copy")){
                    
    
    #line default
    #line hidden
WriteLiteral("                <p");

WriteLiteral(" class=\"requiredHelpText\"");

WriteLiteral("><span");

WriteLiteral(" class=\"requiredIndicator\"");

WriteLiteral(">*</span> Required Field</p>\r\n");

    
    #line 50 "Views/Shared/_EntityBoilerplate.cshtml"
                                requiredFieldsUsed = true;
                            }


                            ViewData["showRequired"] = requiredFieldsUsed;
                            if(eStyle == "Detail")
                                TempData["ReadonlyFields"] = true;

                            Html.RenderPartial(eClass + "Detail", Model, ViewData);

                            if(eStyle == "Detail")
                                TempData["ReadonlyFields"] = false;
                        
                        } else {


                            ViewData["showRequired"] = false;
                            if(eStyle == "Audit")
                                TempData["ReadonlyFields"] = true;

                            if(eStyle == "Audit"){
                                 Html.RenderPartial(eClass + "DetailAudit", Model, ViewData); 
                            }else{
                                 Html.RenderPartial(eClass + eStyle, Model, ViewData); 
                            }


                            if(eStyle == "Audit")
                                TempData["ReadonlyFields"] = false;
                        }
                    
    
    #line default
    #line hidden
WriteLiteral("        <input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" value=\"submit\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral("/>\r\n");

    
    #line 84 "Views/Shared/_EntityBoilerplate.cshtml"
                }
            

    
    #line default
    #line hidden
    
    #line 86 "Views/Shared/_EntityBoilerplate.cshtml"
       
            string subBrowserCountsArrayText = "";
            if(subBrowserCounts != null && subBrowserCounts.Count > 0)
            {
                subBrowserCountsArrayText = string.Join(",", subBrowserCounts.Select(kv => "[\"" + kv.Key + "\", \"" + kv.Value + "\"]"));
            }

    
    #line default
    #line hidden
WriteLiteral("    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n        $(document).ready(function () {\r\n            var sbCounts = [ ");

    
    #line 94 "Views/Shared/_EntityBoilerplate.cshtml"
                        Write(Html.Raw(subBrowserCountsArrayText));

    
    #line default
    #line hidden
WriteLiteral(@" ];
            for (i = 0; i < sbCounts.length; i++) {
                var recordHeaderItem = $(""ul#BrowserSections li div.Browser_SubBrowser h1 span[data-sb-number="" + sbCounts[i][0] + ""]"");

                if (recordHeaderItem.length > 0) 
                {
                    var countText = recordHeaderItem.html();
                    countText = countText.replace(""0"", sbCounts[i][1]);
                    recordHeaderItem.html(countText);

                    if (sbCounts[i][1] >= 0) {
                        recordHeaderItem.parent().data(""ab_expanderdisabled"", false).removeAttr(""disabled"");
                    }
                }
            }

            $("".readOnly input"").add("".readOnly textarea"").attr(""readonly"", ""readonly"");
        });
    </script>
");

    
    #line 114 "Views/Shared/_EntityBoilerplate.cshtml"
}

    
    #line default
    #line hidden
    
    #line 116 "Views/Shared/_EntityBoilerplate.cshtml"
Html.RenderPartial("_ShowHideBrowserHeaderControls");

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 119 "Views/Shared/_EntityBoilerplate.cshtml"
Html.RenderPartial("_StackTrace");

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 120 "Views/Shared/_EntityBoilerplate.cshtml"


    
    #line default
    #line hidden
}
    }
}
#pragma warning restore 1591
