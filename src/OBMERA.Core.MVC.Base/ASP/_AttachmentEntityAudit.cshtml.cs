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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Attachment/_AttachmentEntityAudit.cshtml")]
    public class _Views_Attachment__AttachmentEntityAudit_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity>
    {
        public _Views_Attachment__AttachmentEntityAudit_cshtml()
        {
        }
        public override void Execute()
        {

  
	bool show_required = (bool)ViewData["showRequired"];


            
            #line default
            #line hidden
WriteLiteral("\r\n<span");

WriteLiteral(" data-role=\"pagerLabel\"");

WriteLiteral(" data-value=\"\"");

WriteLiteral("></span>\r\n<fieldset");

WriteLiteral(" class=\"detaillayout\"");

WriteLiteral(">\r\n");


            
            #line 23 "..\..\Views\Attachment\_AttachmentEntityAudit.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.CreateDateProperty, show_required, false, true,
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Left));

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 24 "..\..\Views\Attachment\_AttachmentEntityAudit.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.CreateUserProperty, show_required, false, true,
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Left));

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 25 "..\..\Views\Attachment\_AttachmentEntityAudit.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.LastChangeDateProperty, show_required, false, true,
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Left));

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 26 "..\..\Views\Attachment\_AttachmentEntityAudit.cshtml"
Write(OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_DataEntityField(Html, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.LastChangeUserProperty, show_required, false, true,
                null, OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_FieldLabelPosition.Left));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n</fieldset>");

        }
    }
}
#pragma warning restore 1591
