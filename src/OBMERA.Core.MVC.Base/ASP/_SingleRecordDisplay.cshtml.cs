#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Configuration;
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
    using RazorGenerator.Mvc;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Infrastructure;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Infrastructure.Extensions;

    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Views/Main/_SingleRecordDisplay.cshtml")]
    public class _Views_Main__SingleRecordDisplay_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity>
    {
        public _Views_Main__SingleRecordDisplay_cshtml()
        {
        }
        public override void Execute()
        {


    var FrameworkHelper = Session["FrameworkHelper"] as AB_FrameworkHelper;

string DetailStyle = ViewBag.Style as string;
            
            #line 17 "Views/Main/_SingleRecordDisplay.cshtml"
    string DetailStyleName = ViewBag.DetailStyle as string;
    string DetailStyleClass = string.IsNullOrWhiteSpace(DetailStyleName) ? "" : ("ac_" + DetailStyleName.ToLower().Replace(' ', '_'));
            
            #line 18 "Views/Main/_SingleRecordDisplay.cshtml"
    string SectionAccordianClass = ((ViewBag.DetailSectionAccordian as bool?) == true) ? "ac_accordiantab" : "";
            
            #line 19 "Views/Main/_SingleRecordDisplay.cshtml"
    bool   ExpandAll       = (Request.Params["expandAll"] != null && Request.Params["expandAll"].Equals("1")) ? true : false;
    bool   CollapseAll     = (Request.Params["expandAll"] != null && Request.Params["expandAll"].Equals("0")) ? true : false;

    if (Request.Params["expandAll"] == null)
    {
        String expandAllDetails = ConfigurationManager.AppSettings["DetailExpandAllByDefault"];
        ExpandAll = expandAllDetails != null && expandAllDetails.StartsWith("t", StringComparison.OrdinalIgnoreCase);
    }

    string SectionState    = (CollapseAll || (!ExpandAll && !DetailStyle.Equals("Audit"))) ? "collapsed" : "expanded";
            
            #line 30 "Views/Main/_SingleRecordDisplay.cshtml"
    ViewBag.ap_ExpandAll = ExpandAll;
    
            
            #line 32 "Views/Main/_SingleRecordDisplay.cshtml"
  
    bool hasAuditStamps = FrameworkHelper.am_ModuleHasAuditStamps(Model);

    var CurrentSectionsOpenIds = ViewBag.CurrentSections as List<string>;
    if (CurrentSectionsOpenIds == null)
    {
        CurrentSectionsOpenIds = new List<string>();
        CurrentSectionsOpenIds.Add("Browser_Detail");
    }

    var OpenIds = CurrentSectionsOpenIds;
            
            #line default
            #line hidden
            WriteLiteral("\r\n<section");

WriteLiteral(" id=\"browserbody\"");

WriteAttribute("class", Tuple.Create(" class=\"", 1538), Tuple.Create("\"", 1583)
  
, Tuple.Create(Tuple.Create("", 1546), Tuple.Create("singlerecorddisplay", 1546), true)
, Tuple.Create(Tuple.Create(" ", 1565), Tuple.Create<System.Object, System.Int32>(DetailStyleClass
  
, 1566), false)
);

WriteLiteral(">\r\n    <ul");

WriteLiteral(" id=\"BrowserSections\"");

WriteLiteral(">\r\n        <li");

WriteAttribute("class", Tuple.Create(" class=\"", 1629), Tuple.Create("\"", 1654)
, Tuple.Create(Tuple.Create("", 1637), Tuple.Create<System.Object, System.Int32>(SectionAccordianClass
, 1637), false)
);

WriteLiteral(">\r\n");

              string PluginLoaded = "";
            
            #line default
            #line hidden
            WriteLiteral("\r\n            <div");

WriteLiteral(" id=\"Browser_Detail\"");

WriteAttribute("class", Tuple.Create(" class=\"", 1974), Tuple.Create("\"", 2018)
, Tuple.Create(Tuple.Create("", 1982), Tuple.Create<System.Object, System.Int32>(PluginLoaded
, 1982), false)
, Tuple.Create(Tuple.Create(" ", 1994), Tuple.Create("ab_expanderGroup", 1995), true)
, Tuple.Create(Tuple.Create(" ", 2011), Tuple.Create("loaded", 2012), true)
);

WriteLiteral(">\r\n");

                
            #line 44 "Views/Main/_SingleRecordDisplay.cshtml"
                 if (!(!DetailStyle.Equals("SubBrowser") && !DetailStyle.Equals("Detail") && !DetailStyle.Equals("Create") && !DetailStyle.Equals("Edit") && !DetailStyle.Equals("Delete")) || DetailStyle.Equals("Copy"))
                {
                    try
                    {
                        Html.RenderPartial("~/Views/" + Model.Namespace + "/_SingleRecordExpandedContent.cshtml", Model);
                    }
                    catch (InvalidOperationException)
                    {
                        // Default to a standard view
                        Html.RenderPartial("_SingleRecordExpandedContent", Model);
                    }
                    catch (Exception e)
                    {
                        Write(Html.DisplayFor(m => e));
                    }
                }
                else
                {
                
            #line default
            #line hidden
            WriteLiteral("                    <h1");

WriteLiteral(" class=\"open\"");

WriteLiteral(">");

           Write(Html.DetailRecordLink(Model.ModuleNumber, ViewBag.UniqueKey as string, "Detail", null, true, "~/AB_Content/img/AcceleratorCore/detail-list-icon.png"));

            
            #line default
            #line hidden
WriteLiteral("<div");

WriteLiteral(" class=\"arrow\"");

WriteLiteral("></div></h1>\r\n");


WriteLiteral("                    <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n");

                
            #line 58 "Views/Main/_SingleRecordDisplay.cshtml"
                }
                
            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n        </li>\r\n");



            
            #line 63 "Views/Main/_SingleRecordDisplay.cshtml"
         if (!DetailStyle.Equals("Create") && !DetailStyle.Equals("Edit") && !DetailStyle.Equals("Copy"))
        {
            if (ViewBag.SubBrowsers != null)
            {
            foreach (AB_StandardBaseInterfaceEntity subBrowser in ViewBag.SubBrowsers)
            {
                AB_ModuleEntity ExpandedEnt = (ViewContext.Controller as System.Web.Mvc.Controller).am_GetModuleEntity(subBrowser.ModuleNumber, FrameworkHelper);
                var HasGridList = ExpandedEnt != null && FrameworkHelper.am_HasModuleController(ExpandedEnt.Namespace);
                dynamic expandThis = ExpandAll || (DetailStyle.Equals("SubBrowser") && ViewBag.CurrentSB == subBrowser.ModuleNumber);
                var state = (expandThis || ExpandedEnt == null || !HasGridList) ? "loaded" : "";
                var le = "GridList";
                var urlForPlugin = (HasGridList) ? Url.Action("Index", ExpandedEnt.Namespace, new { modulenum = subBrowser.ModuleNumber, style = "GridList", parentModuleNumber = Model.ModuleNumber, parentUniqueKey = ViewBag.UniqueKey }) : "";
                var ExModNum = HasGridList ? ExpandedEnt.ModuleNumber : 0;
                var ExAppNum = HasGridList ? ExpandedEnt.ApplicationNumber : 0;
                var ExNS = HasGridList ? ExpandedEnt.Namespace : "";

            
            #line default
            #line hidden
WriteLiteral("                    <li");

WriteAttribute("class", Tuple.Create(" class=\"", 4745), Tuple.Create("\"", 4781)
, Tuple.Create(Tuple.Create("", 4753), Tuple.Create<System.Object, System.Int32>(state
, 4753), false)
, Tuple.Create(Tuple.Create(" ", 4763), Tuple.Create<System.Object, System.Int32>(SectionAccordianClass
, 4764), false)
);

WriteLiteral(">\r\n                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 4813), Tuple.Create("\"", 4849)
, Tuple.Create(Tuple.Create("", 4818), Tuple.Create("SubBrowser_", 4818), true)
, Tuple.Create(Tuple.Create("", 4829), Tuple.Create<System.Object, System.Int32>(subBrowser.ModuleNumber
, 4829), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 4850), Tuple.Create("\"", 4917)
, Tuple.Create(Tuple.Create("", 4858), Tuple.Create("Browser_SubBrowser", 4858), true)
, Tuple.Create(Tuple.Create(" ", 4876), Tuple.Create("ab_expanderGroup", 4877), true)
, Tuple.Create(Tuple.Create(" ", 4893), Tuple.Create<System.Object, System.Int32>(state
, 4894), false)
, Tuple.Create(Tuple.Create(" ", 4904), Tuple.Create("ModuleHolder", 4905), true)
);

WriteLiteral(" data-url=\"");

                                                                                                                                                                                                    Write(urlForPlugin);

WriteLiteral("\"");

WriteLiteral(" data-modulenum=\"");

                                                                                                                                                                                                                                    Write(ExModNum);

WriteLiteral("\"");

WriteLiteral(" data-appnum=\"");

                                                                                                                                                                                                                                                             Write(ExAppNum);

WriteLiteral("\"");

WriteLiteral(" data-modulenamespace=\"");

                                                                                                                                                                                                                                                                              Write(ExNS);

WriteLiteral("\"");

WriteLiteral(">\r\n");

                            
            #line 77 "Views/Main/_SingleRecordDisplay.cshtml"
                             if (HasGridList)
                            {
                                string Title = (state.Equals("loaded")) ? "open" : "closed";
                            
            #line default
            #line hidden
WriteLiteral("                                <h1");

WriteAttribute("class", Tuple.Create(" class=\"", 5255), Tuple.Create("\"", 5271)
, Tuple.Create(Tuple.Create("", 5263), Tuple.Create<System.Object, System.Int32>(Title
, 5263), false)
);

WriteLiteral(" data-ab_expanderdisabled=\"true\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(">");

                                                                                                                                                                      Write(Html.am_ModuleImage(subBrowser, null));

WriteLiteral("<span>");

                                                                                                                                                                                               Write(subBrowser.Name);

WriteLiteral("</span><span");

WriteLiteral(" class=\"sub-module-record-count\"");

WriteLiteral(" data-sb-number=\"");

                                                                                                                                                                                                                                                                                                                                     Write(subBrowser.ModuleNumber);

WriteLiteral("\"");

WriteLiteral(">0</span> <div");

WriteLiteral(" class=\"arrow\"");

WriteLiteral("></div></h1>\r\n");


WriteLiteral("                                <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n");

                                    
            #line 82 "Views/Main/_SingleRecordDisplay.cshtml"
                                Html.am_RenderMenuBar(ExpandedEnt, "SUB-MODULE", le);
                                    
            #line default
            #line hidden
            
            #line 83 "Views/Main/_SingleRecordDisplay.cshtml"
                                   ViewBag.Style = le;
                            ViewBag.SubBrowserModuleNumber = subBrowser.ModuleNumber;
                            Html.RenderPartial("_BrowserHeader", Model);
                            
            #line default
            #line hidden
WriteLiteral("\r\n");

                            
            #line 87 "Views/Main/_SingleRecordDisplay.cshtml"
                             if (state.Equals("loaded"))
                                {
                                    Html.am_RenderModuleAction("Index", ExpandedEnt, new { modulenum = subBrowser.ModuleNumber, style = le, parentModuleNumber = Model.ModuleNumber, parentUniqueKey = ViewBag.UniqueKey });
                                }
                            
            #line default
            #line hidden
WriteLiteral("                                </div>\r\n");

                            
            #line 90 "Views/Main/_SingleRecordDisplay.cshtml"
                            }
                            else
                            {
                            
            #line default
            #line hidden
WriteLiteral("                                <h1");

WriteLiteral(" class=\"closed\"");

WriteAttribute("title", Tuple.Create(" title=\"", 6548), Tuple.Create("\"", 6618)
, Tuple.Create(Tuple.Create("", 6556), Tuple.Create("Module", 6556), true)
, Tuple.Create(Tuple.Create(" ", 6562), Tuple.Create<System.Object, System.Int32>(subBrowser.Name
, 6563), false)
, Tuple.Create(Tuple.Create(" ", 6575), Tuple.Create("(", 6576), true)
, Tuple.Create(Tuple.Create("", 6577), Tuple.Create<System.Object, System.Int32>(subBrowser.ModuleNumber
, 6577), false)
, Tuple.Create(Tuple.Create("", 6597), Tuple.Create(")", 6597), true)
, Tuple.Create(Tuple.Create(" ", 6598), Tuple.Create("not", 6599), true)
, Tuple.Create(Tuple.Create(" ", 6602), Tuple.Create("found", 6603), true)
, Tuple.Create(Tuple.Create(" ", 6608), Tuple.Create("in", 6609), true)
, Tuple.Create(Tuple.Create(" ", 6611), Tuple.Create("system", 6612), true)
);

WriteLiteral(">");

                                                                                                                                                                     Write(Html.am_ModuleImage(subBrowser, null));

WriteLiteral("<span>");

                                                                                                                                                                                               Write(subBrowser.Name);

WriteLiteral("</span><div");

WriteLiteral(" class=\"arrow\"");

WriteLiteral("></div></h1>\r\n");


WriteLiteral("                                <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n");

                                    
            #line 92 "Views/Main/_SingleRecordDisplay.cshtml"
                                Html.RenderPartial("_ModuleControllerMissing", ExpandedEnt, new ViewDataDictionary { { "modulenum", subBrowser.ModuleNumber }, { "style", le }, { "parentModuleNumber", Model.ModuleNumber }, { "parentUniqueKey", ViewBag.UniqueKey} });
                                    
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>\r\n");

                            
            #line 94 "Views/Main/_SingleRecordDisplay.cshtml"
                            }
                            
            
            #line default
            #line hidden
WriteLiteral("                        </div>\r\n                    </li>\r\n");

            
            #line 97 "Views/Main/_SingleRecordDisplay.cshtml"
            }
            }
        if (hasAuditStamps)
        {
            
            #line default
            #line hidden
WriteLiteral("            <li");

WriteAttribute("class", Tuple.Create(" class=\"", 7686), Tuple.Create("\"", 7727)
, Tuple.Create(Tuple.Create("", 7694), Tuple.Create<System.Object, System.Int32>(SectionState
, 7694), false)
, Tuple.Create(Tuple.Create(" ", 7709), Tuple.Create<System.Object, System.Int32>(SectionAccordianClass
, 7710), false)
);

WriteLiteral(">\r\n");

            
            #line 101 "Views/Main/_SingleRecordDisplay.cshtml"
             if (DetailStyle.Equals("Audit"))
            {
            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral("  id=\"Browser_Audit\"");

WriteLiteral(" class=\"ab_expanderGroup loaded\"");

WriteLiteral(">\r\n                        <h1");

WriteLiteral(" class=\"open\"");

WriteLiteral(">");

               Write(Html.am_Image("AcceleratorCore/AuditStamp.png"));

WriteLiteral("<span>");

                                                                                                Write(Resources.DescriptionResource.AUDITSTAMPSDETAILHEADERLABEL);

WriteLiteral("</span><div");

WriteLiteral(" class=\"arrow\"");

WriteLiteral("></div></h1>\r\n                        <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">");

                                                                                                                                                                                                                Html.am_RenderModuleAction("Audit", Model, new { record_unique_key = ViewBag.UniqueKey });

WriteLiteral("</div>\r\n                    </div>\r\n");

            
            #line 107 "Views/Main/_SingleRecordDisplay.cshtml"
            }
            else
            {
            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral("  id=\"Browser_Audit\"");

WriteLiteral(" class=\"ab_expanderGroup\"");

WriteLiteral(" data-url=\"");

                                                                                                                                                                                                                    Write(Url.Action("Audit", Model.Namespace, new { modulenum = Model.ModuleNumber, record_unique_key = ViewBag.UniqueKey }));

WriteLiteral("\"");

WriteLiteral(">\r\n                        <h1");

WriteLiteral(" class=\"closed\"");

WriteLiteral(">");

               Write(Html.am_Image("AcceleratorCore/AuditStamp.png"));

WriteLiteral("<span>");

                                                                                                Write(Resources.DescriptionResource.AUDITSTAMPSDETAILHEADERLABEL);

WriteLiteral("</span><div");

WriteLiteral(" class=\"arrow\"");

WriteLiteral("></div></h1>\r\n                        <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n                    </div>\r\n");

            
            #line 111 "Views/Main/_SingleRecordDisplay.cshtml"
            }
            
            
            #line default
            #line hidden
WriteLiteral("            </li>\r\n");

        }
        }
            
            #line default
            #line hidden
WriteLiteral("    </ul>\r\n</section>\r\n");

  
  var EncodeMeSections = string.Join(", ", OpenIds.Select(s => s + ": true"));
            
            #line default
            #line hidden
WriteLiteral("\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    obmera.core.mvc.ap_RecordUniqueKey = \'");

                                Write(ViewBag.UniqueKey);

WriteLiteral("\';\r\n\r\n    $(document).ready(function () {\r\n        var $exposeDialog = $(\".expose\"" +
        ");\r\n        if ($exposeDialog.length > 0)\r\n            $(\".expose, .menuBar\").expos" +
        "e({\r\n                closeOnClick: false,\r\n                closeOnEsc: false,\r\n      " +
        "          color: \'#000\',\r\n                loadSpeed: 0\r\n            });\r\n\r\n        var" +
        " $pagerLabel = $(\"[data-role=pagerLabel]\");\r\n        if ($pagerLabel.length > 0) {\r\n    " +
        "        $(\"#pager label\").empty().append($pagerLabel.data(\"value\"));\r\n        }\r\n\r\n     " +
        "   obmera.core.mvc.am_SingleRecordDisplaySetupSectionTabs();\r\n        obmera.core.mvc.am_Setu" +
        "pCurrentDetailSections({ ");

                                                                 Write(Html.Raw(EncodeMeSections));

WriteLiteral(" });\r\n        obmera.core.mvc.am_SingleRecordDisplayFormBehaviorSetup(false);\r\n    });\r\n " +
        "   \r\n    \r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
