namespace ASP
{
#line 1 "..\..\..\..\Shared\_Toolbar.cshtml"
using NORSAVAN;

#line default
#line hidden
	using System;
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Mvc;
	using System.Web.Security;
	using System.Web.UI;
	
	#line 1 "..\..\..\..\Shared\_Toolbar.cshtml"
	using OBMERA.Core.NORSAVAN.Base;
	
	#line default
	#line hidden
	
	#line 2 "..\..\..\..\Shared\_Toolbar.cshtml"
	using OBMERA.Core.NORSAVAN.FrameworkEntity;
	
	#line default
	#line hidden
	
	#line 2 "..\..\..\..\Shared\_Toolbar.cshtml"
	using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
	
	#line default
	#line hidden
	
	#line 3 "..\..\..\..\Shared\_Toolbar.cshtml"
	using OBMERA.Core.NORSAVAN.FrameworkViewModel;
	
	#line default
	#line hidden
	
	#line 3 "..\..\..\..\Shared\_Toolbar.cshtml"
	using OBMERA.Core.NORSAVAN.FrameworkEntity;
	
	#line default
	#line hidden
	using System.Web.Routing;
	
	#line 4 "..\..\..\..\Shared\_Toolbar.cshtml"
	using Resources;
	
	#line default
	#line hidden
	
	#line 5 "..\..\..\..\Shared\_Toolbar.cshtml"
	using System.IO;
	
	#line default
	#line hidden
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
	[System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Toolbar.cshtml")]
	public class _Views_Shared__Toolbar_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase>
	{
		public _Views_Shared__Toolbar_cshtml()
		{
		}
		public override void Execute()
		{
			
			#line 7 "..\..\..\..\Shared\_Toolbar.cshtml"

	String sModuleNumber;
	if (ViewData["Module"] != null)
		sModuleNumber = (ViewData["Module"] as AB_ModuleEntity).ModuleNumber.ToString();
	else
		sModuleNumber = Request.RequestContext.RouteData.Values["modulenum"].ToString();

	var sURLCreate = Url.Action("Create", "Main", new
	{
		modulenum = sModuleNumber
	});
	var sURLEdit = Url.Action("Edit", "Main", new
	{
		modulenum = sModuleNumber,
		id = Model.ap_UniqueKey.Trim()
	});
	var sURLDelete = Url.Action("Delete", "Main", new
	{
		modulenum = sModuleNumber,
		id = Model.ap_UniqueKey.Trim()
	});

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n<header");

WriteLiteral(" class=\"menubar embedded toolbar\"");

WriteLiteral(">\r\n");

            
            #line 36 "..\..\..\..\Shared\_Toolbar.cshtml"
     if (ViewData["Style"].Equals("Detail"))
    {

#line default
#line hidden
WriteLiteral("    <ul");

WriteLiteral(" data-role=\"toolbar\"");

WriteLiteral(">\r\n        <li><a");

WriteAttribute("href", Tuple.Create(" href=\"", 984), Tuple.Create("\"", 1001)
, Tuple.Create(Tuple.Create("", 991), Tuple.Create<System.Object, System.Int32>(sURLCreate
, 991), false)
);

WriteLiteral(" accesskey=\"n\"");

WriteLiteral(" title=\"Add [N]ew Record\"");

WriteLiteral(">");

            
            #line 38 "..\..\..\..\Shared\_Toolbar.cshtml"
                                           Write(Html.am_Image("MVC/new-record.png", null));

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n        ");

WriteLiteral("\r\n        <li><a");

WriteAttribute("href", Tuple.Create(" href=\"", 1222), Tuple.Create("\"", 1237)
, Tuple.Create(Tuple.Create("", 1229), Tuple.Create<System.Object, System.Int32>(sURLEdit
, 1229), false)
);

WriteLiteral(" accesskey=\"e\"");

WriteLiteral(" title=\"[E]dit Record\"");

WriteLiteral(">");

            
            #line 40 "..\..\..\..\Shared\_Toolbar.cshtml"
                                                      Write(Html.am_Image("MVC/edit.png", null));

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n        <li><a");

WriteAttribute("href", Tuple.Create(" href=\"", 1330), Tuple.Create("\"", 1347)
, Tuple.Create(Tuple.Create("", 1337), Tuple.Create<System.Object, System.Int32>(sURLDelete
, 1337), false)
);

WriteLiteral(" accesskey=\"d\"");

WriteLiteral(" title=\"[D]elete Record\"");

WriteLiteral(">");

            
            #line 41 "..\..\..\..\Shared\_Toolbar.cshtml"
                                                        Write(Html.am_Image("MVC/delete-x.png", null));

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n        ");

WriteLiteral("\r\n        <li><a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" accesskey=\"r\"");

WriteLiteral(" title=\"[R]efresh Record\"");

WriteLiteral(">");

            
            #line 43 "..\..\..\..\Shared\_Toolbar.cshtml"
                                                              Write(Html.am_Image("AcceleratorCore/Refresh.png", null));

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n    </ul>\r\n");

            
            #line 45 "..\..\..\..\Shared\_Toolbar.cshtml"
    }
    else if (ViewData["Style"].Equals("Create"))
    {

#line default
#line hidden
WriteLiteral("    <ul");

WriteLiteral(" data-role=\"toolbar\"");

WriteLiteral(">\r\n        <li><input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"primaryAction\"");

WriteLiteral(" name=\"btnSubmit\"");

WriteLiteral(" value=\"Save\"");

WriteLiteral(" /></li>\r\n        <li><button");

WriteLiteral(" disabled");

WriteLiteral(">Save and New</button></li>\r\n        <li");

WriteLiteral(" class=\"menuSpacer\"");

WriteLiteral("></li>\r\n        <li><input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"secondaryAction cancel\"");

WriteLiteral(" name=\"btnSubmit\"");

WriteLiteral(" value=\"Cancel\"");

WriteLiteral(" /></li>\r\n    </ul>\r\n");

            
            #line 52 "..\..\..\..\Shared\_Toolbar.cshtml"
    }
    else if (ViewData["Style"].Equals("Edit"))
    {

#line default
#line hidden
WriteLiteral("    <ul");

WriteLiteral(" data-role=\"toolbar\"");

WriteLiteral(">\r\n        <li><input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"primaryAction\"");

WriteLiteral(" name=\"btnSubmit\"");

WriteLiteral(" value=\"Save\"");

WriteLiteral(" /></li>\r\n        <li><button");

WriteLiteral(" disabled");

WriteLiteral(">Save and New</button></li>\r\n        <li");

WriteLiteral(" class=\"menuSpacer\"");

WriteLiteral("></li>\r\n        <li><input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"secondaryAction cancel\"");

WriteLiteral(" name=\"btnSubmit\"");

WriteLiteral(" value=\"Cancel\"");

WriteLiteral(" /></li>\r\n        <li><input");

WriteLiteral(" type=\"reset\"");

WriteLiteral(" class=\"secondaryAction cancel\"");

WriteLiteral(" name=\"btnSubmit\"");

WriteLiteral(" value=\"Reset\"");

WriteLiteral(" /></li>\r\n    </ul>\r\n");

            
            #line 60 "..\..\..\..\Shared\_Toolbar.cshtml"
    }
    else if (ViewData["Style"].Equals("Delete"))
    {

#line default
#line hidden
WriteLiteral("    <ul");

WriteLiteral(" data-role=\"toolbar\"");

WriteLiteral(">\r\n        <li><input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"primaryAction cancel\"");

WriteLiteral(" name=\"btnSubmit\"");

WriteLiteral(" value=\"Delete Record\"");

WriteLiteral(" /></li>\r\n        <li");

WriteLiteral(" class=\"menuSpacer\"");

WriteLiteral("></li>\r\n        <li><input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"secondaryAction cancel\"");

WriteLiteral(" name=\"btnSubmit\"");

WriteLiteral(" value=\"Cancel\"");

WriteLiteral(" /></li>\r\n    </ul>\r\n");

            
            #line 66 "..\..\..\..\Shared\_Toolbar.cshtml"
    }

#line default
#line hidden
WriteLiteral("</header>\r\n\r\n");

WriteLiteral("\r\n");

        }
	}
}
#pragma warning restore 1591
