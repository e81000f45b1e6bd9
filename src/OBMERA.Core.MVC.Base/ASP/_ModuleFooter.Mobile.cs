#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Runtime.Remoting;
    using System.ServiceModel.Channels;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Async;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Xml.XPath;
    using NORSAVAN.ListingDataEntity;
    using NORSAVAN.ListingDataMaps;
    using NORSAVAN.ListingViewModel;
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Controllers;
    using OBMERA.Core.MVC.Base.Binders;
    using OBMERA.Core.MVC.Base.Security;
    using OBMERA.Core.MVC.Base.Http;
    using OBMERA.Core.MVC.Base.Infrastructure;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Models;
    using Microsoft.CSharp.RuntimeBinder;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_ModuleFooter.Mobile.cshtml")]
    public class _Views_Shared__ModuleFooter_Mobile_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity>
    {
        public _Views_Shared__ModuleFooter_Mobile_cshtml()
        {

        }
        public override void Execute()
        {    
            
            #line 6 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
            var style = ViewBag.Style as String;
            
            #line 7 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
            string commandBarCaller = "";
            
            #line 8 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
            string buttonCSSClass = "";
            
            #line 9 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
            switch (style)
            {
                
                #line 10 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                case "GridList":
                
                #line default
                #line hidden
                    
                    #line 11 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                              commandBarCaller = "MODULE";
                              
                    #line default
                    #line hidden
                    
                    #line 12 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                    break;
                
                #line default
                #line hidden
                
                #line 13 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                case "SubBrowser":
                
                #line default
                #line hidden
                    
                    #line 14 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                              commandBarCaller = "SUB-MODULE";
                              
                    #line default
                    #line hidden
                    
                    #line 15 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                    break;
                
                #line default
                #line hidden
                
                #line 16 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                case "Create":
                
                #line default
                #line hidden
                
                #line 17 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                case "Copy":
                
                #line default
                #line hidden
                
                #line 18 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                case "Edit":
                    
                    #line 19 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                               buttonCSSClass = "class=ui-disabled";
                               
                    #line default
                    #line hidden
                    
                    #line 20 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                               commandBarCaller = "DETAIL";
                               
                    #line default
                    #line hidden
                    
                    #line 21 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                    break;
                
                #line default
                #line hidden
                
                #line 22 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                default:
                
                #line default
                #line hidden
                    
                    #line 23 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                              commandBarCaller = "DETAIL";
                              
                    #line default
                    #line hidden
                    
                    #line 24 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                    break;
            }
            
            #line default
            #line hidden
            
            #line 25 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
      
            
            #line default
            #line hidden
            
            #line 26 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
             var routeArray = Context.Request.Path.Split('/');
            var refreshId = routeArray.Last();// this is the refresh record id for the module
            
            #line default
            #line hidden
            
            #line 27 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
      
            
            #line default
            #line hidden
            
            #line 28 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
             AB_FrameworkHelper loc_FrameworkHelper ;
            Controller controller = ViewContext.Controller as Controller; 
            if (controller is AB_BaseController)
            {
              loc_FrameworkHelper = (controller as AB_BaseController).ap_FrameworkHelper;
            }
            else
            {
              loc_FrameworkHelper = Session["FrameworkHelper"]  as AB_FrameworkHelper;;
            }
            

            
            #line default
            #line hidden
            
            #line 37 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
            System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarEntity> loc_CommandBarCommands = loc_FrameworkHelper.am_GetCommandBars(Model, commandBarCaller, false); 
            AB_ToolBarTray toolBars = new AB_ToolBarTray(
                loc_CommandBarCommands, 
                AB_CommandBarType.TOOLBAR, commandBarCaller, true);
            
            #line default
            #line hidden
            
            #line 40 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
       
            AB_MobileFooterModel footer;
            if (style == "GridList" || style == "SubBrowser")
            {
                footer = new AB_MobileFooterWithStatusBar();
                (footer as AB_MobileFooterWithStatusBar).StatusBar.Text = "";

                // Add the "isSearched" CSS class if the controller has its "SearchArguments" member filled.
                if(style == "GridList" && controller is AB_BaseController && (controller as AB_BaseController).am_IsSearchActive(Model))
                {
                    (footer as AB_MobileFooterWithStatusBar).StatusBar.CSSClass = "isSearched";
                }
            }
            else
            {
    	        footer = new AB_MobileFooterModel();
            }
    
            footer.CSSClass = "mobile-footer";
            footer.CSSId = "mobile-footer-id";
            footer.MaximumButtons = 5;

            // Add the home button
            footer.Buttons.Add(1, Html.am_GetHomeButton());

            // Add the stock button behavior
            if (commandBarCaller == "DETAIL" || commandBarCaller == "SUB-MODULE")
            {
            	footer.Buttons.Add(2, Html.am_GetListButton());
                if (buttonCSSClass != "")
                    footer.Buttons[2].CSSClass = buttonCSSClass;
            }
            else if (style == "GridList")
            {
                // Custom List Button
                footer.Buttons.Add(2, new AB_MobileFooterButtonModel()
                {
                    IconName = "arrow-l",
                    IconPosition = "top",
                    Text = Resources.DescriptionResource.MOBILEFOOTERNAVIGATORBUTTONLABEL,
                    LinkURL = Url.Action("Navigator", "Main")
                });
            }
            else
            {
            	footer.Buttons.Add(2, Html.am_GetBackButton());
                footer.Buttons[2].CSSClass = buttonCSSClass;
            }

            // Add the search button
            if (style == "GridList")
                footer.Buttons.Add(3, new AB_MobileFooterButtonModel()
                {
                    IconName = "search",
                    IconPosition = "top",
                    Text = Resources.DescriptionResource.MOBILEFOOTERSEARCHLABEL,
                    CSSId = "footer-search-btn"
                });

            // Set up the actions
            var commands = toolBars.ap_Commands.First().CommandBarElements;
            
            
            #line default
            #line hidden
            
            #line 90 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
             Func<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity, bool> commandSelector =
                x => {
                    string styleLower = style.ToLower();

                    return (styleLower == "new"     && x.NewState != "H") ||
                        (styleLower == "create"     && x.NewState !="H") ||
                        (styleLower == "copy"       && x.NewState != "H") ||
                        (styleLower == "open"       && x.OpenState != "H") ||
                        (styleLower == "edit"       && x.OpenState != "H") ||
                        (styleLower == "detail"     && x.DisplayState != "H") || 
                        (styleLower == "gridlist"   && x.DisplayState != "H") || 
                        (styleLower == "subbrowser" && x.DisplayState != "H");
                };

            
            #line default
            #line hidden
            
            #line 103 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
             Func<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity, MvcHtmlString> itemLayoutBuilder = x =>
            {
                x.ShowText = true;
                return Html.DisplayFor(m => x, new {
                    ap_CommandBarType = toolBars.ap_CommandBarType.ToString(),
                    ap_CommandBarLocation = toolBars.ap_CommandBarLocation
                });
            };

            var actionsList = (from command in commands.Where(commandSelector) select command).Select(itemLayoutBuilder);

            
            #line default
            #line hidden
            
            #line 114 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                    
            AB_MobileFooterActionButton actionsBtn = Html.am_GetActionsButton(actionsList);
            footer.Buttons.Add(5, actionsBtn);

            
            #line default
            #line hidden
            WriteLiteral("\n\n<!--Master Page Footer-->\n");
            
            #line 118 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
Write(Html.Partial("_MobileFooter", footer));

            
            #line default
            #line hidden
            WriteLiteral(@"

<script type=""text/javascript"">
    $(document).on(""pageshow"", function() { 
        // Check for values in the navigation stack
        var mostRecentFrame = obmera.core.mvc.am_PeekAtNavigationStack();
        if (mostRecentFrame == null) {
            return;
        }

        // Parse the most recent frame's type for text-matching.
        var urlObj = OBMERA_Util.am_Location(mostRecentFrame);
        var queryMatch = /\/Main\/(.+?)/.exec(urlObj.pathname);
        if (queryMatch == null || queryMatch[1] == null)
            return;

        var lastFramesType = queryMatch[1];

        // Modify the text of the ""List/Back"" button based on where the page will return to if the button is pressed.
        if (lastFramesType == ""Detail"") {
            $(""#footer-list-btn span.ui-btn-text"").html(""Detail"");
        }
    });

    $(""#footer-list-btn"").on(""click"", function () {        
        var navigationUrl = """";

        // Check for values in the Navigation Stack
        if (obmera.core.mvc.am_NavigationStackHasValues()) {
            // Take and remove the most recent URL from the stack.
            var lastSelectedSB = obmera.core.mvc.am_PopFromNavigationStack();
            navigationUrl = lastSelectedSB;
        }
        // If there are no values, fallback to the default button behavior
        else {
            var listPage = window.location.origin + """); 
            
            #line 152 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                       Write(Url.Action("Module", "Main", new { moduleParam = Model.ModuleNumber }));
            
            #line default
            #line hidden
            WriteLiteral(@""";
            var refreshID = """);
            
            #line 153 "../../Views/Shared/_ModuleFooter.Mobile.cshtml"
                       Write(refreshId);
            
            #line default
            #line hidden
            WriteLiteral(@""";
            var lpDataUrl = OBMERA_Util.am_AddParameterToURL(listPage, ""refreshRecordID"", refreshID);
            navigationUrl = OBMERA_Util.am_AddParameterToURL(lpDataUrl, ""scrollOnly"", ""true"");
        }

        window.location.href = navigationUrl;        
    });
</script>
");
        }
    }
}
#pragma warning restore 1591
