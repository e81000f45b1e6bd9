namespace ASP
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.CompilerServices;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using Microsoft.CSharp.RuntimeBinder;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Main/_ContentHeader.cshtml")]
    public class _Views_Main__ContentHeader_cshtml : System.Web.Mvc.WebViewPage<AB_ModuleEntity>
    {
        public _Views_Main__ContentHeader_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 1 "E:\GALVARELConvertedFolder\APPS\JA\JA\Views\Main\_ContentHeader.cshtml"
  
    string title = string.IsNullOrWhiteSpace(Model.ap_Title) ? Model.ModuleName : Model.ap_Title;
    string favoritLinkClasses = "favoritesLink" + (Html.ap_FrameworkHelper().am_IsNavigatorFavorite(Model) ? " isfavorited" : "");

    var commandbars = ViewBag.CommandBars as ObservableCollection<AB_CommandBarEntity>;
    string commandbarLocation = ViewBag.Location as string;
    string commandbarStyle = ViewBag.Style as string;

            
            #line default
            #line hidden
WriteLiteral("\n<h1");

WriteLiteral(" class=\"menubar\"");

WriteLiteral("><div>");

            
            #line 12 "E:\GALVARELConvertedFolder\APPS\JA\JA\Views\Main\_ContentHeader.cshtml"
             Write(Html.am_ModuleImage(Model, new { ModuleImage = "ModuleImage" }));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"modulename\"");

WriteLiteral(" data-namespace=\"");

            
            #line 13 "E:\GALVARELConvertedFolder\APPS\JA\JA\Views\Main\_ContentHeader.cshtml"
                                                                    Write(Model.Namespace);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">");

            
            #line 13 "E:\GALVARELConvertedFolder\APPS\JA\JA\Views\Main\_ContentHeader.cshtml"
                                                                                    Write(title);

            
            #line default
            #line hidden
WriteLiteral("</span>\n<a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" data-module=\"");

            
            #line 14 "E:\GALVARELConvertedFolder\APPS\JA\JA\Views\Main\_ContentHeader.cshtml"
                                                                                               Write(Model.ModuleNumber);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" data-application=\"");

            
            #line 14 "E:\GALVARELConvertedFolder\APPS\JA\JA\Views\Main\_ContentHeader.cshtml"
                                                                                           Write(Model.ApplicationNumber);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("class", Tuple.Create(" class=\"", 839), Tuple.Create("\"", 857)
            
            #line 14 "E:\GALVARELConvertedFolder\APPS\JA\JA\Views\Main\_ContentHeader.cshtml"
, Tuple.Create(Tuple.Create("", 847), Tuple.Create<System.Object, System.Int32>(favoritLinkClasses
            
            #line default
            #line hidden
, 847), false)
);

WriteLiteral("> </a></div></h1>\n     \n");

            
            #line 16 "E:\GALVARELConvertedFolder\APPS\JA\JA\Views\Main\_ContentHeader.cshtml"
 if (!string.IsNullOrWhiteSpace(commandbarLocation))
{
    Html.am_RenderMenuBar(Model, commandbarLocation, commandbarStyle);
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
