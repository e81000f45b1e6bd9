#pragma warning disable 1591


#line 1 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System;

#line default
#line hidden
#line 2 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Collections;

#line default
#line hidden
#line 3 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Collections.Generic;

#line default
#line hidden
#line 4 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.ComponentModel.DataAnnotations;

#line default
#line hidden
#line 5 "..\..\Views\Shared\_GridList.Mobile.cshtml"

#line default
#line hidden
#line 6 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Linq;

#line default
#line hidden
#line 7 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Linq.Expressions;

#line default
#line hidden
#line 8 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web;

#line default
#line hidden
#line 9 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.Helpers;

#line default
#line hidden
#line 10 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.Mvc;

#line default
#line hidden
#line 11 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.Mvc.Ajax;

#line default
#line hidden
#line 12 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.Mvc.Html;

#line default
#line hidden
#line 13 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.Routing;

#line default
#line hidden
#line 14 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.Script.Serialization;

#line default
#line hidden
#line 15 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.Security;

#line default
#line hidden
#line 16 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.UI;

#line default
#line hidden
#line 17 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using System.Web.WebPages;

#line default
#line hidden
#line 18 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;

#line default
#line hidden

#line 19 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using OBMERA.Core.NORSAVAN.FrameworkEntity;

#line default
#line hidden

#line 20 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using OBMERA.Core.MVC.Base.Controllers;

#line default
#line hidden

#line 21 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using OBMERA.Core.MVC.Base.Models;

#line default
#line hidden

#line 22 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using OBMERA.Core.MVC.Base.Infrastructure.HtmlHelperUtilities;

#line default
#line hidden

#line 23 "..\..\Views\Shared\_GridList.Mobile.cshtml"
using OBMERA.Core.NORSAVAN.Base;

#line default
#line hidden
using OBMERA.Core.MVC.Base;

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_GridList.Mobile.cshtml")]
    public class _Views_Shared__GridList_Mobile_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.IEnumerable<OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase>>
    {
        public _Views_Shared__GridList_Mobile_cshtml()
        {
        }
        public override void Execute()
        {

#line 1 "..\..\Views\Shared\_GridList.Mobile.cshtml"
  
    AB_ModuleEntity reportModule = ViewData["Module"] as AB_ModuleEntity;
    var visibleColumns = (ViewBag.DisplayColumns as List<AB_DataEntityColumn>).Where(col => col.Entity.Visible == true && col.IsAuditStamp == false);
    AB_FrameworkHelper fh;
    if (ViewContext.Controller is AB_BaseController)
       fh = (ViewContext.Controller as AB_BaseController).ap_FrameworkHelper;
    else
       fh = Session["FrameworkHelper"] as AB_FrameworkHelper;

    var commandBars = fh.am_GetCommandBars(reportModule, "RECORD_ACTION", false);
    bool mShowRecordCommandBar = commandBars != null && commandBars.Count > 0;

    var subBrowsersCount = ViewBag.SubBrowsersCount != null;
    var subBrowserParent = ViewBag.SubBrowserParentTitle != null;
    
    MvcHtmlString subBrowserParentTitleString = null;
    if(subBrowserParent)
    {
        subBrowserParentTitleString = AB_HtmlHelpers.am_ShortRecordTitle(Html, reportModule, ViewBag.SubBrowserParentTitle as string);
    }

    string actualSubBrowserCounts = null;
    if (subBrowsersCount)
    {
        List<List<int>> subBrowsers = new List<List<int>>();
        foreach (var mi in ViewBag.SubBrowsersCount as Dictionary<int, int>)
        {
            subBrowsers.Add(new List<int>() { mi.Key, mi.Value });
        }
        actualSubBrowserCounts = Json.Encode(subBrowsers);
    }
    
    

#line default
#line hidden
            WriteLiteral("\r\n<div");

            WriteLiteral(" class=\"webgridcontainer\"");

            WriteLiteral(" data-ap_completionstatus=\"");

#line 40 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                    Write(ViewBag.ap_CompletionStatus);

#line default
#line hidden
            WriteLiteral("\"");

            WriteLiteral(" data-ap_modulenumber=\"");

#line 40 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                                                              Write(reportModule.ModuleNumber);

#line default
#line hidden
            WriteLiteral("\"");

            WriteLiteral(" data-ap_subbrowserparenttitle=\"");

#line 40 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                                                                                                                      Write(subBrowserParentTitleString);

#line default
#line hidden
            WriteLiteral("\"");

            WriteLiteral(" data-ap_subbrowserscount=\"");

#line 40 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                                                                                                                                                               Write(actualSubBrowserCounts);

#line default
#line hidden
            WriteLiteral("\"");

            WriteLiteral(">\r\n");

#line 41 "..\..\Views\Shared\_GridList.Mobile.cshtml"
    
    
    if(Model.Count() == 0 )
    {

#line default
#line hidden
            WriteLiteral("        <h2");

            WriteLiteral(" id=\"no-records-label\"");

            WriteLiteral(" style=\"margin-left: 10px;\"");

            WriteLiteral(">No Records Found.</h2>\r\n");

#line 46 "..\..\Views\Shared\_GridList.Mobile.cshtml"
    }
    else
    {

#line default
#line hidden
            WriteLiteral("        <ul");

            WriteLiteral(" data-role=\"listview\"");

            WriteLiteral(" data-inset=\"true\"");

            WriteLiteral(" data-corners=\"false\"");

            WriteLiteral(">        \r\n");

#line 49 "..\..\Views\Shared\_GridList.Mobile.cshtml"
              	    foreach(var item in Model)
	    {
               	    HtmlHelper eh = Html.am_EntityHelper(item);
          	    string moduleClassType = item.GetType().Namespace as string;

#line default
#line hidden
            WriteLiteral("                <li>\r\n                    <div");

            WriteLiteral(" class=\"grid-item-selector ui-block-a\"");

            WriteLiteral(" style=\"padding-right:40px;padding-top:27px;\"");

            WriteLiteral(">\r\n                        <input");

            WriteLiteral(" class=\"record_select\"");

            WriteLiteral(" data-uniquekey=\"");

#line 56 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                                                         Write(item.ap_CompactUniqueKey);

#line default
#line hidden
            WriteLiteral("\"");

            WriteLiteral(" type=\"checkbox\"");

            WriteLiteral(" />                    \r\n                    </div>\r\n\t\t\t\t\r\n                    <a");

            WriteLiteral(" class=\"grid-item-link\"");

            WriteAttribute("href", Tuple.Create(" href=\"", 2553), Tuple.Create("\"", 2630)
            
            #line 59 "..\..\Views\Shared\_GridList.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 2560), Tuple.Create<System.Object, System.Int32>(AB_HtmlHelpers.DetailRecordUrl(Html, reportModule.ModuleNumber, item.ap_CompactUniqueKey)
            
            #line default
            #line hidden
, 2560), false)
);

            WriteLiteral(">\t\t\r\n");

#line 60 "..\..\Views\Shared\_GridList.Mobile.cshtml"
			    for (int i = 0; i < 4; i++)
	   		    {
			
			    AB_DataEntityColumn column = visibleColumns.ElementAtOrDefault(i);
			
			    if (column == null)
				    break;

#line default
#line hidden
            WriteLiteral("                            <div");

            WriteLiteral(" class=\"grid-item-field\"");

            WriteLiteral(">\r\n");

#line 68 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                 if(i > 0)
                                {

#line default
#line hidden
            WriteLiteral(" <span");

            WriteLiteral(" class=\"grid-item-field-name\"");

            WriteLiteral(">");

#line 68 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                                                                                   Write(column.Entity.ColumnDescription);

#line default
#line hidden
            WriteLiteral(": </span> ");

#line 68 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                                                                                                                              }

#line default
#line hidden
            WriteLiteral("                                <span");

            WriteLiteral(" class=\"grid-item-field-value\"");

            WriteLiteral(">");

#line 69 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                                                        Write(eh.Display(column.Metadata.ap_PropertyName));

#line default
#line hidden
            WriteLiteral("</span>\r\n                            </div>\r\n");

#line 71 "..\..\Views\Shared\_GridList.Mobile.cshtml"
      	    		    }
		    

#line default
#line hidden
            WriteLiteral("                    </a>\r\n                    <div");

            WriteLiteral(" style=\"clear:both;\"");

            WriteLiteral("></div> \r\n                </li>\r\n");

#line 75 "..\..\Views\Shared\_GridList.Mobile.cshtml"
               
      }

#line default
#line hidden
            WriteLiteral("        </ul>\r\n");

            WriteLiteral("        <div");

            WriteLiteral(" id=\"record_loader_spacer\"");

            WriteLiteral(" data-additional-records=\"");

#line 83 "..\..\Views\Shared\_GridList.Mobile.cshtml"
                                                         Write(ViewBag.ap_MoreRecordsAvailable);

#line default
#line hidden
            WriteLiteral("\"");

            WriteLiteral(" style=\"height: 125px; opacity: 0;\"");

            WriteLiteral(">\r\n            <div");

            WriteLiteral(" id=\"record_loader_spinner\"");

            WriteLiteral(" style=\"margin:auto; width: 300px; padding-top: 30px; text-align: center; line-h" +
            "eight: 30px; font-size: 16pt;\"");

            WriteLiteral(">\r\n                <img");

            WriteAttribute("src", Tuple.Create(" src=\"", 3937), Tuple.Create("\"", 3998)
            
            #line 86 "..\..\Views\Shared\_GridList.Mobile.cshtml"
, Tuple.Create(Tuple.Create("", 3943), Tuple.Create<System.Object, System.Int32>(Url.Content("~/AB_Content/css/images/ajax-loader.gif")
            
            #line default
            #line hidden
, 3943), false)
);

            WriteLiteral(" />\r\n            </div>\r\n        </div>        \r\n");

#line 89 "..\..\Views\Shared\_GridList.Mobile.cshtml"
    }

#line default
#line hidden
            WriteLiteral("</div>");

        }
    }
}
#pragma warning restore 1591
