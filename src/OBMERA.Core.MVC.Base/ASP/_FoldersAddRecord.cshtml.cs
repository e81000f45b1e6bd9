#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Security.Claims;
    using System.Text;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Attachments;
    using AngleSharp;
    using AngleSharp.Css;
    using AngleSharp.Dom.Css;
    using AngleSharp.Dom.Html;
    using NORSAVAN.AcceleratorShared;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN;
    using PagedList;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.NORSAVAN.DataController;
    using DataTables.Mvc;
    using NORSAVAN.PropCodeValueDataEntity;
    using NORSAVAN.AcceleratorMaintenanceEntities;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/TaskPanes/_FoldersAddRecord.cshtml")]
    public class _Views_Shared_TaskPanes__FoldersAddRecord_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.Base.AB_HierarchyNode<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity>>
    {
        public _Views_Shared_TaskPanes__FoldersAddRecord_cshtml()
        {
        }
        public override void Execute()
        {

            var str = new StringBuilder();

            Func<OBMERA.Core.NORSAVAN.Base.AB_HierarchyNode<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity>, System.Collections.Generic.IEnumerable<OBMERA.Core.NORSAVAN.Base.AB_HierarchyNode<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity>>> f = OBMERA.Core.NORSAVAN.Base.Functional.Y<OBMERA.Core.NORSAVAN.Base.AB_HierarchyNode<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity>, System.Collections.Generic.IEnumerable<OBMERA.Core.NORSAVAN.Base.AB_HierarchyNode<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity>>>(self => item =>
                {
                    var childItems = item.ChildNodes;

                    return childItems.am_Recurse(i => str.Append(String.Format("<option value=\"{0}\">{1}</option>", System.Web.HttpUtility.HtmlEncode((object)i.Entity.FolderID), System.Web.HttpUtility.HtmlEncode(i.Entity.FolderName.PadLeft(i.Entity.FolderName.Length + i.Depth - 1, '-')))))
                               .SelectMany(self);
                });

            f(Model).GetEnumerator().MoveNext();

            var url = ViewBag.Url;

            WriteLiteral("\r\n<div>\r\n    <h2>\r\n        Add Record</h2>\r\n    <p>\r\n        <div>\r\n            <label for=\"FolderRecordTitle\">Record</label>\r\n            <span id=\"" +
"FolderRecordTitle\">");


            Write(ViewBag.RecordTitle);

            WriteLiteral(" </span>\r\n        </div>\r\n        <br/>\r\n        <div>\r\n            <label for=\"RecordParentFolder\">Parent Folder</label>\r\n            <select id=\"RecordParentFolder\">\r\n                <option value=\"0\">(root)</option>\r\n");



            WriteLiteral("                ");


            Write(Html.Raw(str.ToString()));


            WriteLiteral(";\r\n            </select>\r\n        </div>\r\n    </p>\r\n    <div class=\"align-right" +
"\">\r\n        <button type=\"button\" class=\"AddRecord\">Add</button>\r\n        <button type=\"button\" class=\"Cancel\">Cancel</button>\r\n    </div>\r\n</div>\r\n" +
"<script type=\"text/javascript\">\r\n    obmera.core.mvc.am_FolderAddRecord = function (diId) {\r\n        var div = $(\"#\" + diId);\r\n        var buttonClick = function (e) {\r\n            div.overlay().close();\r\n            setTimeout(function () {\r\n                $(\"#\" + diId).remove();\r\n            }, 200);\r\n        };\r\n\r\n        div.find(\"button.Cancel\").on(\"click\", function () {\r\n            buttonClick();\r\n        });\r\n\r\n        div.find(\"button.AddRecord\").on(\"click\", function () {\r\n            var parentFolder = div.find(\"#RecordParentFolder option:selected\").val();\r\n            buttonClick();\r\n            \r\n            $.ajax({\r\n                url: \'");


            Write(url);

            WriteLiteral("\',\r\n                type: \"post\",\r\n                data: { record_unique_key: \'");


            Write(ViewBag.UniqueKey);

            WriteLiteral("\', pid : parentFolder, moduleNumber: ");


            Write(ViewBag.ModuleNumber);

            WriteLiteral(" , appNumber: ");


            Write(ViewBag.ApplicationNumber);

            WriteLiteral(" },\r\n                cache: false,\r\n                traditional: true,\r\n             " +
"   success: function (data, textStatus, jqXhr) {\r\n                    if (parentFolder == 0)\r\n   " +
"                     obmera.core.mvc.am_LoadFolders($(\"#Nav_Folders\"));\r\n                    " +
"else\r\n                        obmera.core.mvc.am_LoadFolders($(\"li[data-fid=\\\"\" + parentFolder +" +
" \"\\\"]\"));\r\n                },\r\n                error: function (xhr, ajaxOptions, thr" +
"ownError) {\r\n                    alert(\'The record could not be added. \' + thrownError);\r\n                }\r\n            });" +
"\r\n        });\r\n\r\n        div.overlay({\r\n\r\n            // some mask tweaks suitable for modal di" +
"alogs\r\n            mask: {\r\n                color: \'#000000\',\r\n                loadSpeed: 20" +
"0,\r\n                opacity: 0.8\r\n            },\r\n            load: true,\r\n            closeOnC" +
"lick: false\r\n        });\r\n    };\r\n</script>");

        }
    }
}
#pragma warning restore 1591
