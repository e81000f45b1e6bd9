namespace ASP
{
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Models;
    using RazorGenerator.Mvc;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml")]
    public class _Views_Shared_EditorTemplates_AB_DataEntityDropDownModel_cshtml_ : System.Web.Mvc.WebViewPage<OBMERA.Core.MVC.Base.Models.AB_DataEntityDropDownModel>
    {
#line hidden

        public _Views_Shared_EditorTemplates_AB_DataEntityDropDownModel_cshtml_()
        {
        }
        public override void Execute()
        {






            var htmlHelper = ViewBag.ParentHtmlHelper as System.Web.Mvc.HtmlHelper;
            var field = ViewBag.Field as string;

            var label = ViewBag.Label as string;

            var showRequired = (ViewContext.ClientValidationEnabled && (ViewBag.ShowRequired as bool?) == true);

            var labelPosition = (ViewBag.LabelPosition as AB_FieldLabelPosition?) ?? AB_FieldLabelPosition.LEFT;

            var labelPositionClass = labelPosition.ToString().ToLower();

            var extraClasses = ViewBag.ExtraClasses as string;

            var controllerName = Model.ap_ControllerName;

            var dropDownItemsUrl = (string.IsNullOrWhiteSpace(controllerName) ? "" : Url.Action("DropDownItems", controllerName));

            
WriteLiteral("\r\n<div");

WriteAttribute("class", Tuple.Create(" class=\"", 1099), Tuple.Create("\"", 1160)
, Tuple.Create(Tuple.Create("", 1107), Tuple.Create<System.Object, System.Int32>("dropdownControlContainer", 1107), true)
, Tuple.Create(Tuple.Create(" ", 1131), Tuple.Create<System.Object, System.Int32>(labelPositionClass, 1132), false)
, Tuple.Create(Tuple.Create(" ", 1146), Tuple.Create<System.Object, System.Int32>(extraClasses, 1147), false)
);

WriteLiteral(" data-datamode=\"");

            
            #line 19 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
Write(Model.ap_DataMode);

            
            #line default
            #line hidden
WriteLiteral("\"");


WriteLiteral(" data-href=\"");

            
            #line 20 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
Write(dropDownItemsUrl);

            
            #line default
            #line hidden
WriteLiteral("\"");


WriteLiteral(" data-allowautocomplete=\"");

            
            #line 21 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
Write(!Model.ap_DoNotAllowAutoComplete);

            
            #line default
            #line hidden
WriteLiteral("\"");


WriteLiteral(" data-prevlabel=\"");

            
            #line 22 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
Write(Resources.DescriptionResource.DROPDOWNMOREPREV);

            
            #line default
            #line hidden
WriteLiteral("\"");


WriteLiteral(" data-nextlabel=\"");

            
            #line 23 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
  Write(Resources.DescriptionResource.DROPDOWNMORENEXT);

            
            #line default
            #line hidden
WriteLiteral("\"");


WriteLiteral(">\r\n");


            
            #line 25 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
     if (ViewBag.ShowLabel == true)
    {
        
            
            #line default
            #line hidden
            
            #line 27 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
   Write(AB_HtmlHelpers.am_LabelForField(htmlHelper, field, showRequired, label));

            
            #line default
            #line hidden
            
            #line 27 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                                                            
    }
    else if (showRequired)
    {
        
            
            #line default
            #line hidden
            
            #line 30 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
   Write(AB_HtmlHelpers.am_RequiredIndicator(htmlHelper, field));

            
            #line default
            #line hidden
            
            #line 30 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                                              
    }

            
            #line default
            #line hidden
WriteLiteral("    \r\n    <span");

WriteLiteral(" class=\"dropdownControl\"");

WriteLiteral(">\r\n");


            
            #line 33 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
         if (Model.ap_IsEnabled)
        {
            if (Model.ap_EnableForWeb)
            {
                
            
            #line default
            #line hidden
            
            #line 37 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
           Write(htmlHelper.DropDownList(field, Model.ap_Items));

            
            #line default
            #line hidden
            
            #line 37 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                                              
            }
            else
            {
                
            
            #line default
            #line hidden
            
            #line 40 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
           Write(htmlHelper.Editor(field));

            
            #line default
            #line hidden
            
            #line 40 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                        
            }
        }
        else
        {
            if (Model.ap_EnableForWeb)
            {
                
            
            #line default
            #line hidden
            
            #line 45 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
           Write(htmlHelper.DropDownList(field, Model.ap_Items, new { disabled = "disabled" }));

            
            #line default
            #line hidden
            
            #line 45 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                                                                                          
            }
            else
            {
                
            
            #line default
            #line hidden
            
            #line 48 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
           Write(htmlHelper.Display(field));

            
            #line default
            #line hidden
            
            #line 48 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                         
            }
        }
        

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 51 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
         if (showRequired && ViewBag.ShowLabel == false)
        {
            
            #line default
            #line hidden
            
            #line 53 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
       Write(AB_HtmlHelpers.am_RequiredIndicator(htmlHelper, field));

            
            #line default
            #line hidden
            
            #line 53 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                                              
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("\r\n\r\n");

WriteLiteral("        \r\n");


            
            #line 70 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
         if (Model.ap_EnableForWeb && Model.ap_DataMode == AB_DropDownDataMode.PAGED)
        {
            var pageBackUrl = (!string.IsNullOrWhiteSpace(controllerName) && Model.ap_PageBack != null ? Url.Action("DropDownItems", controllerName, new { ap_PagingEntityKey = Model.ap_PageBack.ap_PagingEntityKey, ap_SearchMethod = Model.ap_PageBack.ap_SearchMethod }) : "");
            var pageForwardUrl = (!string.IsNullOrWhiteSpace(controllerName) && Model.ap_PageForward != null ? Url.Action("DropDownItems", controllerName, new { ap_PagingEntityKey = Model.ap_PageForward.ap_PagingEntityKey, ap_SearchMethod = Model.ap_PageForward.ap_SearchMethod }) : "");
            if (Model.ap_PreviousRecordsIsEnabled)
            {

WriteLiteral("                <link");

WriteLiteral(" rel=\"prev\"");

WriteAttribute("href", Tuple.Create(" href=\"", 4229), Tuple.Create("\"", 4244)
            
            #line 73 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
, Tuple.Create(Tuple.Create("", 4236), Tuple.Create<System.Object, System.Int32>(pageBackUrl
            
            #line default
            #line hidden
, 4236), false)
);

WriteLiteral(" />\r\n");


            
            #line 74 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
            }
            if (Model.ap_MoreRecordsIsEnabled)
            {

WriteLiteral("                <link");

WriteLiteral(" rel=\"next\"");

WriteAttribute("href", Tuple.Create(" href=\"", 4360), Tuple.Create("\"", 4375)
            
            #line 76 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
, Tuple.Create(Tuple.Create("", 4367), Tuple.Create<System.Object, System.Int32>(pageForwardUrl
            
            #line default
            #line hidden
, 4367), false)
);

WriteLiteral(" />\r\n");


            
            #line 77 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
            }
            

            
            #line default
            #line hidden
WriteLiteral("        \r\n");


            
            #line 79 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        \r\n");

WriteLiteral("\r\n");


            
            #line 85 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
         if (Model.ap_IsEnabled && Model.ap_EnableForWeb)
        {

WriteLiteral("            <a");

WriteLiteral(" class=\"AB_SearchAndSelectControl\"");

WriteLiteral(" data-dialogid=\"");

            
            #line 87 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                                                                                            Write(Model.ap_Module.Namespace);

            
            #line default
            #line hidden
WriteLiteral("SearchAndSelectDialog\"");

WriteAttribute("href", Tuple.Create(" href=\"", 4727), Tuple.Create("\"", 4790)
            
            #line 87 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
                                                                                                                                            , Tuple.Create(Tuple.Create("", 4734), Tuple.Create<System.Object, System.Int32>(Url.Action("SearchAndSelectDialog", controllerName)
            
            #line default
            #line hidden
, 4734), false)
);

WriteLiteral(" title=\"Search\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 4811), Tuple.Create("\"", 4858)
, Tuple.Create(Tuple.Create("", 4817), Tuple.Create<System.Object, System.Int32>(Href("~/AB_Content/img/AcceleratorCore/Find.png")
, 4817), false)
);

WriteLiteral(" alt=\"Search\"");

WriteLiteral(" /></a>\r\n");


            
            #line 88 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("    </span>\r\n\r\n");


            
            #line 91 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
        
            
            #line default
            #line hidden
WriteLiteral("    ");


            
            #line 92 "../../Views/Shared/EditorTemplates/AB_DataEntityDropDownModel.cshtml"
Write(htmlHelper.ValidationMessage(field));

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n\r\n");


        }
    }
}
#pragma warning restore 1591
