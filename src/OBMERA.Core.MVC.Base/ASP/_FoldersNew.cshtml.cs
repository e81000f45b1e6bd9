namespace ASP
{
    using System;
    
    #line 3 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 4 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 5 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using System.Text;
    
    #line default
    #line hidden
    
    #line 6 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 7 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 8 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    
    #line 9 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 10 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    
    #line 11 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    
    #line default
    #line hidden
    
    #line 12 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using OBMERA.Core.NORSAVAN.Base;
    
    #line default
    #line hidden
    
    #line 13 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
    using OBMERA.Core.MVC.Base;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/TaskPanes/_FoldersNew.cshtml")]
    public class _Views_Shared_TaskPanes__FoldersNew_cshtml : System.Web.Mvc.WebViewPage<AB_HierarchyNode<AB_FoldersFavoritesEntity>>
    {
        public _Views_Shared_TaskPanes__FoldersNew_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 3 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
 
    StringBuilder str = new StringBuilder();
    Func<AB_HierarchyNode<AB_FoldersFavoritesEntity>, IEnumerable<AB_HierarchyNode<AB_FoldersFavoritesEntity>>> recurse = Functional.Y<AB_HierarchyNode<AB_FoldersFavoritesEntity>, IEnumerable<AB_HierarchyNode<AB_FoldersFavoritesEntity>>>(self => item => item.ChildNodes.am_Recurse(child => str.Append(String.Format("<option value=\"{0}\">{1}</option>", HttpUtility.HtmlEncode(child.Entity.FolderID), HttpUtility.HtmlEncode(child.Entity.FolderName.PadLeft((child.Entity.FolderName.Length + child.Depth - 1), '-'))))).SelectMany(self));
    recurse(Model).GetEnumerator().MoveNext();

#line default
#line hidden
WriteLiteral("\r\n<div>\r\n    <h2>\r\n        Add New Folder</h2>\r\n    <p>\r\n        <div>\r\n    " +
"        <label");

WriteLiteral(" for=\"NewFolderName\"");

WriteLiteral(">Folder Name</label>\r\n            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"NewFolderName\"");

WriteLiteral(" />\r\n        </div>\r\n        <br/>\r\n        <div>\r\n            <label");

WriteLiteral(" for=\"NewFolderParentFolder\"");

WriteLiteral(">Parent Folder</label>\r\n            <select");

WriteLiteral(" id=\"NewFolderParentFolder\"");

WriteLiteral(">\r\n                <option");

WriteLiteral(" value=\"0\"");

WriteLiteral(">(root)</option>\r\n");

WriteLiteral("                ");

#line 19 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
           Write(Html.Raw(str.ToString()));

#line default
#line hidden
WriteLiteral(";\r\n            </select>\r\n        </div>\r\n    </p>\r\n    <div");

WriteLiteral(" class=\"align-right\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"AddFolder\"");

WriteLiteral(" data-url=\"");

#line 23 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FoldersNew.cshtml"
                                                                          Write(Url.Action("AddFolder", "TaskPane"));

#line default
#line hidden
WriteLiteral("\"");

WriteLiteral(">Add</button>\r\n        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"Cancel\"");

WriteLiteral(">Cancel</button>\r\n    </div>\r\n</div>\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    obmera.core.mvc.am_FolderNew = function (diId) {\r\n        var div = $(\"#\" +" +
" diId);\r\n        var buttonClick = function (e) {\r\n            div.overlay().close()" +
";\r\n            setTimeout(function () {\r\n                $(\"#\" + diId).remove();\r\n   " +
"         }, 200);\r\n        };\r\n\r\n        div.find(\"button.Cancel\").on(\"click\", function" +
" () {\r\n            buttonClick();\r\n        });\r\n\r\n        div.find(\"button.AddFolder\"" +
").on(\"click\", function () {\r\n            var folderName = div.find(\"#NewFolderName\").va" +
"l();\r\n            var parentFolder = div.find(\"#NewFolderParentFolder option:selected\")." +
"val();\r\n            buttonClick();\r\n            obmera.core.mvc._AddFolder(folderName, par" +
"entFolder);\r\n        });\r\n\r\n        div.overlay({\r\n\r\n            // some mask tweaks" +
" suitable for modal dialogs\r\n            mask: {\r\n                color: \'#000000\',\r\n   " +
"             loadSpeed: 200,\r\n                opacity: 0.8\r\n            },\r\n            " +
"load: true,\r\n            closeOnClick: false\r\n        });\r\n    };\r\n</script>");

        }
    }
}
#pragma warning restore 1591
