namespace ASP
{
	using System;
	using System.IO;
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Mvc;
	using System.Web.Mvc.Ajax;
	using System.Web.Mvc.Html;
	using System.Web.Optimization;
	using System.Web.Routing;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.WebPages;
	using OBMERA.Core.NORSAVAN.FrameworkEntity;
	using OBMERA.Core.NORSAVAN.PDFGenerator;
	using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Infrastructure.ControllerFactories;
	using OBMERA.Core.MVC.Base.Infrastructure.ModelBinders;
	using OBMERA.Core.MVC.Base.Models;
	using NORSAVAN.AcceleratorMaintenanceEntities;
	using NORSAVAN.AcceleratorShared;
	using NORSAVAN.AttachmentDataMaps;
	using NORSAVAN.AttachmentViewModel;
	using NORSAVAN.ListingDataEntity;
	using NORSAVAN.ListingDataMaps;
	using NORSAVAN.ListingViewModel;
	using NORSAVAN.PropCodeTableDataEntity;
	using NORSAVAN.PropCodeTableViewModel;
	using NORSAVAN.PropCodeValueDataEntity;
	using NORSAVAN.PropCodeValueViewModel;
	using NORSAVAN.UserGroupsDataEntity;
	using NORSAVAN.UserGroupsViewModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_RecordFooter.Mobile.cshtml")]
    public class _Views_Shared__RecordFooter_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity>
    {

#line hidden
        public _Views_Shared__RecordFooter_Mobile_cshtml()
        {
        }
public override void Execute()
{


            
            #line 4 "..\..\Views\Shared\_RecordFooter.Mobile.cshtml"
  
    string actionType = ViewBag.Style as string;
    string tbBackClass = "";

    if (actionType == "Create" || actionType == "Copy" || actionType == "Edit")
    {
        tbBackClass = "class=ui-disabled";
    }

            
            #line default
            #line hidden


WriteLiteral("\n\n\n<div");

WriteLiteral(" data-role=\"footer\"");

WriteLiteral(" class=\"mobile-footer\"");

WriteLiteral(" data-position=\"fixed\"");

WriteLiteral(" data-tap-toggle=\"false\"");

WriteLiteral("> \r\n    <div");

WriteLiteral(" data-role=\"navbar\"");

WriteLiteral(" data-grid=\"d\"");

WriteLiteral("> \r\n        <ul> \r\n            <li><a");

WriteAttribute("href", Tuple.Create(" href=\"", 488), Tuple.Create("\"", 523)
            
            #line 21 "..\..\Views\Shared\_RecordFooter.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 495), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "Main")
            
            #line default
            #line hidden
, 495), false));

WriteLiteral(" data-icon=\"home\"");

WriteLiteral(" data-iconpos=\"top\"");

WriteLiteral(">Home</a></li> \r\n            <li><a");

WriteLiteral(" id=\"footer-back-btn\"");

WriteLiteral(" ");

            
            #line 22 "..\..\Views\Shared\_RecordFooter.Mobile.cshtml"
       Write(tbBackClass);

            
            #line default
            #line hidden
WriteLiteral(" data-ajax=\"true\" data-rel=\"back\" data-iconpos=\"top\" data-icon=\"arrow-l\">Back</a></li>" +
" \r\n            <li></li> \r\n            <li></li> \r\n            <li><a");

WriteLiteral(" id=\"footerCommands\"");

WriteLiteral(" data-iconpos=\"top\"");

WriteLiteral(" data-icon=\"grid\"");

WriteLiteral(" data-transition=\"slideup\"");

WriteLiteral(" data-role=\"button\"");

WriteLiteral(" data-inline=\"true\"");

WriteLiteral(" data-rel=\"commandsPopup\"");

WriteLiteral(">Commands</a></li>\r\n        </ul> \r\n    </div> \r\n</div> \n\n");

        }
    }
}
#pragma warning restore 1591
