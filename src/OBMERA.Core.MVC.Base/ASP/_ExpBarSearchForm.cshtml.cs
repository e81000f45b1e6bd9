#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;

    using System.Web.UI.WebControls;

    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;

    using AB = OBMERA.Core.NORSAVAN.Base;

    using NORSAVANBase = OBMERA.Core.NORSAVAN.Base;

    using DC = OBMERA.Core.NORSAVAN.DataController;


    using System.Web.Script.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Attachment/_ExpBarSearchForm.cshtml")]
    public class _Views_Attachment__ExpBarSearchForm_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity>
    {
        public _Views_Attachment__ExpBarSearchForm_cshtml()
        {
        }
        public override void Execute()
        {

            
            #line 3 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
   
    var moduleEntity = ViewBag.ModuleEntity as OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity;


            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 13 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Html.EnableClientValidation(false);

            
            #line default
            #line hidden

            
            #line 14 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Html.EnableUnobtrusiveJavaScript(false);

            
            #line default
            #line hidden
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"ExpBarSearchForm\"");

WriteLiteral(">\r\n<div");

WriteLiteral(" class=\"ab_expanderGroup\"");

WriteLiteral(">\r\n    <h1");

WriteLiteral(" class=\"open\"");

WriteLiteral(">Basic<div");

WriteLiteral(" class=\"plusminus\"");

WriteLiteral("></div></h1>\r\n    <div");

WriteLiteral(" data-isexpanded=\"true\"");

WriteLiteral(">\r\n        <table>\r\n\t\t\t<tr><td>");


            
            #line 21 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.AttachmentIDProperty,true,false,true, 
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Top));

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n<tr><td>");


            
            #line 22 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.SystemNumberProperty,true,false,true, 
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Top));

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n<tr><td>");


            
            #line 23 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.ApplicationNumberProperty,true,false,true, 
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Top));

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n<tr><td>");


            
            #line 24 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.ModuleNumberProperty,true,false,true, 
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Top));

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n<tr><td>");


            
            #line 25 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.FileObjectNameProperty,true,false,true, 
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Top));

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n<tr><td>");


            
            #line 26 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.FileObjectKeyProperty,true,false,true, 
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Top));

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n<tr><td>");


            
            #line 27 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.TitleProperty,true,false,true, 
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Top));

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n<tr><td>");


            
            #line 28 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.AttachmentTitleProperty,true,false,true, 
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Top));

            
            #line default
            #line hidden
WriteLiteral("</td></tr>\r\n        </table>\r\n    </div>\r\n\r\n    <h1");

WriteLiteral(" class=\"closed\"");

WriteLiteral(">Extended<div");

WriteLiteral(" class=\"plusminus\"");

WriteLiteral("></div></h1>\r\n    <div");

WriteLiteral(" data-isexpanded=\"false\"");

WriteLiteral(">\r\n        <table>\r\n\r\n        </table>\r\n    </div>\r\n</div>\r\n<div");

WriteLiteral(" class=\"expbarsubmit\"");

WriteLiteral("><input");

WriteLiteral(" name=\"btn.search\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" value=\"Search\"");

WriteLiteral(" /> <input");

WriteLiteral(" name=\"btn.clear\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" value=\"Clear\"");

WriteLiteral(" /></div>\r\n</div>\r\n");


            
            #line 52 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Html.EnableClientValidation(true);

            
            #line default
            #line hidden

            
            #line 53 "..\..\Views\Attachment\_ExpBarSearchForm.cshtml"
Html.EnableUnobtrusiveJavaScript(true);

            
            #line default
            #line hidden

        }
    }
}
#pragma warning restore 1591
