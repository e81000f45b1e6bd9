namespace ASP
{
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_MainFooter.Mobile.cshtml")]
    public class _Views_Shared__MainFooter_Mobile_cshtml : System.Web.Mvc.WebViewPage<object>
    {

#line hidden
        public _Views_Shared__MainFooter_Mobile_cshtml()
        {
        }
public override void Execute()
{


            
            #line 4 "..\..\Views\Shared\_MainFooter.Mobile.cshtml"
  
    var pageType = ViewBag.Style as string;
    var FootLib = new AB_MobileFooterModel()
        {
            // Set the specific set of properties for this instance of the footer
            CSSClass = "mobile-footer",
            CSSId = "mobile-footer-id",
            MaximumButtons = 5
        };

    // Set the specific buttons for this instance of the footer
    FootLib.Buttons.Add(1, Html.am_GetHomeButton());
    FootLib.Buttons.Add(2, Html.am_GetBackButton());

            
            #line default
            #line hidden


WriteLiteral("\n\n<!--Master Page Footer-->\n");

            
            #line 25 "..\..\Views\Shared\_MainFooter.Mobile.cshtml"
Write(Html.Partial("_MobileFooter", FootLib));

            
            #line default
            #line hidden

        }
    }
}
#pragma warning restore 1591
