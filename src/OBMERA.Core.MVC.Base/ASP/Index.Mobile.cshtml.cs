#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    #line 3 "..\..\Views\Main\Index.Mobile.cshtml"
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\Main\Index.Mobile.cshtml"
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Main/Index.Mobile.cshtml")]
    public class _Views_Main_Index_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity>
    {
        public _Views_Main_Index_Mobile_cshtml()
        {
        }
        public override void Execute()
        {            
            
            #line 10 "..\..\Views\Main\Index.Mobile.cshtml"
  
    string style = ViewBag.Style as string;
    bool specific = !(style == "BlockList" || style == "GridList");
    if (string.IsNullOrWhiteSpace(ViewBag.Title as string))
    {
        if (specific)
        {
            ViewBag.Title = Model.ModuleName;
        }
        else
        {
            ViewBag.Title = Model.SystemName;
        }
    }
    

            
            #line default
            #line hidden
WriteLiteral("\n\n<div");

WriteLiteral(" id=\"maincontainer\"");

WriteLiteral(">\r\n");

            
            #line 25 "..\..\Views\Main\Index.Mobile.cshtml"
 if (specific)
{
    try
    {
        Html.RenderPartial("~/Views/" + Model.Namespace + "/_RecordHeader.Mobile.cshtml", Model);
    }
    catch (InvalidOperationException)
    {
        Html.RenderPartial("_RecordHeader", Model);
    }
    catch (Exception e)
    {
        Write(Html.DisplayFor(m => e));
    }
    if (style == "SubBrowser")
    {
        Html.RenderPartial("_MultipleRecordDisplay", Model);
    }
    else
    {
        Html.RenderPartial("_SingleRecordDisplay", Model);
    }
    Html.am_RenderMenuBarMobile(Model, "DETAIL", style);
}
else
{

            
            #line default
            #line hidden
WriteLiteral("    <div");

WriteLiteral(" data-role=\"header\"");

WriteLiteral(">\r\n");

            
            #line 50 "..\..\Views\Main\Index.Mobile.cshtml"
    Html.RenderPartial("_Header");

            
            #line default
            #line hidden
WriteLiteral("            \r\n    </div>\r\n");

WriteLiteral("    <section");

WriteLiteral(" id=\"navigatorcontainer\"");

WriteLiteral(">            \r\n");

            
            #line 53 "..\..\Views\Main\Index.Mobile.cshtml"
        Html.RenderAction("Index", "Navigator", new { moduleNumber = Model.ModuleNumber });

            
            #line default
            #line hidden
WriteLiteral("\r\n    </section>                   \r\n");

            
            #line 55 "..\..\Views\Main\Index.Mobile.cshtml"
    Html.RenderPartial("_MainFooter");
}

            
            #line default
            #line hidden
WriteLiteral("</div>  ");

        }
    }
}
#pragma warning restore 1591
