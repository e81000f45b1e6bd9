namespace ASP
{
    #line 56 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
using System.Web;

#line default
#line hidden
    using System;
    using System.Collections.Generic;
    using System.IO;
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
    
    #line 1 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
using OBMERA.Core.NORSAVAN.FrameworkEntity;

#line default
#line hidden
    
    #line 2 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
using OBMERA.Core.MVC.Base;

#line default
#line hidden
    
    #line 3 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;

#line default
#line hidden
    
    #line 4 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
using OBMERA.Core.MVC.Base.Controllers;

#line default
#line hidden
    
    #line 5 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;

#line default
#line hidden
    
    #line 6 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
using NORSAVAN;

#line default
#line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/TaskPanes/_Folders.cshtml")]
    public partial class _Views_Shared_TaskPanes__Folders_cshtml : System.Web.Mvc.WebViewPage<List<AB_FoldersFavoritesEntity>>
    {
        public _Views_Shared_TaskPanes__Folders_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 8 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
   
    
    bool isTreeContainsFolder = Model.Any();
    

#line default
#line hidden
WriteLiteral("\n<div>\r\n");

            
            #line 12 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
	
	
	if(isTreeContainsFolder)
	{	
    

#line default
#line hidden
WriteLiteral("        <ul>\r\n");

            
            #line 16 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
        	foreach (var folder in Model)
        	{
            	if (folder.FolderType == "FOLDER")           	
				{
    

#line default
#line hidden
WriteLiteral("                        <li");

WriteLiteral(" class=\"ab_expanderGroup navfolderfolder\"");

WriteLiteral(" data-fid=\"");

            
            #line 18 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
                                                                                        Write(folder.FolderID);

#line default
#line hidden
WriteLiteral("\"");

WriteLiteral("><h1");

WriteLiteral(" class=\"closed\"");

WriteLiteral(">");

            
            #line 18 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
                                                                                                              Write(Html.am_Image("AcceleratorCore/Folder.png"));

#line default
#line hidden
WriteLiteral("<span>");

            
            #line 18 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
                                                                                                                                              Write(folder.FolderName);

#line default
#line hidden
WriteLiteral("</span><div");

WriteLiteral(" class=\"plusminus\"");

WriteLiteral("></div></h1>\r\n                            <div");

WriteLiteral(" class=\"folderloading\"");

WriteLiteral(">\r\n                                Loading...\r\n                            </div>\r\n                " +
"        </li>\r\n");

            
            #line 24 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
                }
                else 
                {
                    var moduleEntity = (ViewContext.Controller is AB_BaseController)
                                    ? (ViewContext.Controller as AB_BaseController).am_GetModuleEntity(folder.ModuleNumber.GetValueOrDefault())
                                    : (ViewContext.Controller as Controller).am_GetModuleEntity(folder.ModuleNumber.GetValueOrDefault(), (Session["FrameworkHelper"] as AB_FrameworkHelper));

					if(moduleEntity == null) { continue; }

    

#line default
#line hidden
WriteLiteral("                        <li");

WriteLiteral(" class=\"activeli\"");

WriteLiteral("><a");

WriteAttribute("title", Tuple.Create(" title=\"", 1785), Tuple.Create("\"", 1805)
, Tuple.Create(Tuple.Create("", 1793), Tuple.Create<System.Object, System.Int32>(folder.Title, 1793), false)
);

WriteAttribute("href", Tuple.Create(" href='", 1806), Tuple.Create("'", 1924)
, Tuple.Create(Tuple.Create("", 1813), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "Main", new { modulenum = folder.ModuleNumber, record_unique_key = folder.FileObjectKey })
, 1813), false)
);

WriteLiteral(">");

            
            #line 38 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
                                                                                                                                           Write(Html.am_ModuleImage(moduleEntity));

#line default
#line hidden
WriteLiteral(" <span>");

            
            #line 38 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
                                                                                                                                                                     Write(folder.Title);

#line default
#line hidden
WriteLiteral("</span></a></li>\r\n");

            
            #line 39 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
                }
        	}
        
    

#line default
#line hidden
WriteLiteral("\n        </ul>\r\n");

            
            #line 43 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
	}
    else
	{

    

#line default
#line hidden
WriteLiteral("        <ul>\r\n            <li>No records found.</li>\r\n        </ul>\r\n");

            
            #line 49 "..\..\Views\Shared\TaskPanes\_Folders.cshtml"
	}

#line default
#line hidden
WriteLiteral("</div>\n");

        }
    }
}
#pragma warning restore 1591
