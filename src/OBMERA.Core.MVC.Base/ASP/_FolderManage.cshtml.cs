namespace ASP
{
    using System;

    #line 3 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"

    #line default
    #line hidden
    #line 4 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"

    #line default
    #line hidden
    #line 5 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"

    #line default
    #line hidden
    #line 6 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    using System.Web;

    #line default
    #line hidden
    #line 7 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    using System.Web.Mvc;

    #line default
    #line hidden
    #line 8 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    using System.Web.Mvc.Ajax;

    #line default
    #line hidden
    #line 9 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    using System.Web.Mvc.Html;

    #line default
    #line hidden
    #line 10 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    using System.Web.Routing;

    #line default
    #line hidden
    #line 11 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    using OBMERA.Core.NORSAVAN.FrameworkEntity;

    #line default
    #line hidden
    #line 12 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    using OBMERA.Core.NORSAVAN.Base;

    #line default
    #line hidden
    #line 13 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    using OBMERA.Core.MVC.Base;

    #line default
    #line hidden

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/TaskPanes/_FolderManage.cshtml")]
    public class _Views_Shared_TaskPanes__FolderManage_cshtml : System.Web.Mvc.WebViewPage<object>
    {
        public _Views_Shared_TaskPanes__FolderManage_cshtml()
        {
        }
        public override void Execute()
        {

#line 3 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
  
    var folderTree = ViewBag.FolderTree;
    var firstFolder = ViewBag.FirstFolder as AB_FoldersFavoritesEntity;
    var folderName = firstFolder != null ? firstFolder.FolderName : "";

#line default
#line hidden


WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"FolderManage\"");

WriteLiteral(">\r\n    <button");

WriteLiteral(" class=\"close\"");

WriteLiteral("></button>\r\n    <div");

WriteLiteral(" class=\"FolderManageLeft\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");


#line 11 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
    Write(Html.Raw(folderTree));

#line default
#line hidden
WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"FolderManageRight\"");

WriteLiteral(">\r\n        <div>\r\n            <h3");

WriteLiteral(" id=\"ManageFolderNameDisplay\"");

WriteLiteral(">");

#line 14 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
                                                Write(folderName);

#line default
#line hidden
WriteLiteral("</h3>\r\n            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"ManageFolderName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 558), Tuple.Create("\"", 582)
, Tuple.Create(Tuple.Create("", 566), Tuple.Create<System.Object, System.Int32>(

#line 15 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
folderName

#line default
#line hidden
, 566), false)
);

WriteLiteral("/>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"RenameFolder\"");

WriteLiteral(">Rename</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"ApplyRenameFolder\"");

WriteLiteral(" data-url=\"");

#line 17 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
                                                                                       Write(Url.Action("FolderRename", "TaskPane"));

#line default
#line hidden
WriteLiteral("\"");

WriteLiteral(">Apply</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"CancelRenameFolder\"");

WriteLiteral(">Cancel</button>\r\n        </div>\r\n        \r\n    </div>\r\n    <div");

WriteLiteral(" class=\"buttons\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"FolderManageButtonsLeft\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"NewFolder\"");

WriteLiteral(" data-url=\"");

#line 23 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
                                                                                Write(Url.Action("NewFolder", "TaskPane"));

#line default
#line hidden
WriteLiteral("\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">New</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"DeleteFolder\"");

WriteLiteral(">Delete</button>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"FolderManageButtonsRight align-right\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"DeleteRecords\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(" data-url=\"");

#line 26 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
                                                                                                                                           Write(Url.Action("FolderDeleteRecords", "TaskPane"));

#line default
#line hidden
WriteLiteral("\"");

WriteLiteral(">New</button>\r\n        </div>\r\n    </div>\r\n</div>\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n    obmera.core.mvc.am_FolderManage = function (diId) {\r\n        var div = $(\"#\" " +
"+ diId);\r\n        var buttonClick = function (e) {\r\n            div.overlay().close();\r" +
"\n            setTimeout(function () {\r\n                $(\"#\" + diId).remove();\r\n     " +
"       }, 200);\r\n        };\r\n        \r\n        div.find(\"button.close\").on(\"click\"," +
" function () {\r\n            buttonClick();\r\n        });\r\n        \r\n        div.find(" +
"\"button.DeleteFolder\").on(\"click\", function () {\r\n            var fid = $(\"#ManageFol" +
"derTree li a.folderselected\").data(\"fid\");\r\n            \r\n            $.ajax({\r\n       " +
"         url: obmera.core.mvc.ap_RootDir + \"TaskPane/DeleteFolder\",\r\n                type: " +
"\"post\",\r\n                data: { \'key\': fid },\r\n                cache: false,\r\n            " +
"    traditional: true,\r\n                success: function (data, textStatus, jqXhr) {\r\n " +
"                   obmera.core.mvc.am_LoadFolders($(\"#Nav_Folders\"));\r\n\r\n                  " +
"  $(\".FolderManage a[data-fid=\\\"\" + fid + \"\\\"]\").closest(\"li\").remove();\r\n            " +
"        $(\"#ManageFolderTree li a:first\").click();\r\n                },\r\n\r\n               " +
" error: function (xhr, ajaxOptions, thrownError) {\r\n                    alert(\"The folder could not be deleted.\");\r\n                    var err = thrown" +
"Error;\r\n                }\r\n            });\r\n        });\r\n\r\n\r\n        $(\"#ManageFolderTr" +
"ee ul\").hide();\r\n\r\n        $(\"#ManageFolderTree li\").prepend(\"<span class=\'TreeHandle\'><" +
"/span>\");\r\n\r\n        $(\"#ManageFolderTree li:has(ul)\").children(\":first-child\").addClass(" +
"\"TreeCollapsed\").click(function () {\r\n            $(this).toggleClass(\"TreeCollapsed T" +
"reeExpanded\").siblings(\"ul\").toggle();\r\n        });\r\n        \r\n");

#line 60 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
         if (firstFolder != null)
        {

#line default
#line hidden
WriteLiteral("            ");

WriteLiteral("$(\"#ManageFolderTree li:first > a\").addClass(\"folderselected\")");

WriteLiteral("\r\n");

#line 62 "C:\Program Files (x86)\Jenkins\workspace\New Project\OBSARIX-UI-Projects\OBMERA (DRATENIX) - JA 7.1\Views\Shared\TaskPanes\_FolderManage.cshtml"
        }

#line default
#line hidden
WriteLiteral("\r\n        $(\"#ManageFolderTree li a\").on(\"click\", function() {\r\n            $(\"#Man" +
"ageFolderTree li a\").removeClass(\"folderselected\");\r\n            $(this).addClass(\"f" +
"olderselected\");\r\n            var name = $(this).find(\"span\").html();\r\n            $(\"#Manage" +
"FolderNameDisplay\").html(name);\r\n            $(\"#ManageFolderName\").val(name);\r\n      " +
"      \r\n            $.ajax({\r\n                url: obmera.core.mvc.ap_RootDir + \"TaskPan" +
"e/LoadFolder\",\r\n                type: \"post\",\r\n                data: { \'key\': $(this).d" +
"ata(\"fid\") },\r\n                cache: false,\r\n                traditional: true,\r\n      " +
"          success: function (data, textStatus, jqXhr) {\r\n                    var d = dat" +
"a;\r\n                },\r\n\r\n                error: function (xhr, ajaxOptions, thrownErro" +
"r) {\r\n                    var err = thrownError;\r\n                }\r\n            });" +
"\r\n        });\r\n\r\n        $(\".RenameFolder\").on(\"click\", function() {\r\n            $(th" +
"is).hide();\r\n            $(\".ApplyRenameFolder, .CancelRenameFolder\").show();\r\n         " +
"   $(\"#ManageFolderName\").toggleClass(\"showInline\");\r\n            $(\"#ManageFolderNameD" +
"isplay\").toggle();\r\n        });\r\n        \r\n        $(\".CancelRenameFolder\").on(\"click\"" +
", function() {\r\n            $(this).hide();\r\n            $(\".ApplyRenameFolder, .RenameF" +
"older\").toggle();\r\n            $(\"#ManageFolderName\").toggleClass(\"showInline\");\r\n       " +
"     $(\"#ManageFolderNameDisplay\").toggle();\r\n        });\r\n        \r\n        $(\".ApplyR" +
"enameFolder\").on(\"click\", function() {\r\n            $(this).hide();\r\n            $(\"." +
"CancelRenameFolder, .RenameFolder\").toggle();\r\n            $(\"#ManageFolderName\").toggl" +
"eClass(\"showInline\");\r\n            $(\"#ManageFolderNameDisplay\").toggle();\r\n\r\n        " +
"    var fid = $(\"#ManageFolderTree li a.folderselected\").data(\"fid\");\r\n            var oldName = $(\"#ManageFolderTree li a.folderselected span\").html();\r\n            var" +
" name = $(\"#ManageFolderName\").val();\r\n            $(\"#ManageFolderNameDisplay\").html" +
"(name);\r\n            $(\"#ManageFolderTree li a.folderselected span\").html(name);\r\n       " +
"     $.ajax({\r\n                url: obmera.core.mvc.ap_RootDir + \"TaskPane/RenameFolder\"," +
"\r\n                type: \"post\",\r\n                data: { \'key\': fid, \'name\': name }," +
"\r\n                cache: false,\r\n                traditional: true,\r\n                succ" +
"ess: function (data, textStatus, jqXhr) {\r\n                    \r\n                },\r\n\r\n" +
"                error: function (xhr, ajaxOptions, thrownError) {\r\n                    v" +
"ar err = thrownError;\r\n                    $(\".FolderManage a[data-fid=\\\"\" + fid + \"\\\"] span\").html(oldName);\r\n                    if ($(\"#ManageFolderTree li a.folderselected\").data(\"fid\") == fid) {\r\n                        $(\"#ManageFolderNameDisplay\").html(oldName);\r\n                        $(\"#ManageFolderName\").val(oldName);\r\n                    }\r\n                    alert(\"The folder could not be renamed.\");\r\n                }\r\n            });\r\n        });\r\n\r\n        div.ov" +
"erlay({\r\n\r\n            // some mask tweaks suitable for modal dialogs\r\n            mask" +
": {\r\n                color: \'#000000\',\r\n                loadSpeed: 200,\r\n              " +
"  opacity: 0.8\r\n            },\r\n            load: true,\r\n            closeOnClick: false" +
"\r\n        });\r\n    };\r\n</script>");

        }
    }
}
#pragma warning restore 1591
