#pragma warning disable 1591

namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_DataEntityFieldSet.cshtml")]
    public class _Views_Shared__DataEntityFieldSet_cshtml : System.Web.Mvc.WebViewPage<OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase>
    {
        public _Views_Shared__DataEntityFieldSet_cshtml()
        {
        }
        public override void Execute()
        {
    string[] fields = ViewBag.Fields as string[];
    string legend = ViewBag.Legend as string;
    bool showRequired = (ViewBag.ShowRequired as bool?) == true;
    bool displayOnly = (ViewBag.DisplayOnly as bool?) == true;
    bool showLabels = (ViewBag.ShowLabels as bool?) == true;
    AB_FieldLabelPosition labelPosition = (ViewBag.LabelPosition as AB_FieldLabelPosition?) ?? AB_FieldLabelPosition.Left;

WriteLiteral("\r\n<fieldset>\r\n<legend>");

Write(legend);

WriteLiteral("</legend>\r\n");

    foreach (string field in fields)
    {
        Write(Html.am_DataEntityField(field, showRequired, displayOnly, showLabels, null, labelPosition, null));
    }

WriteLiteral("</fieldset>\r\n");

        }
    }
}
#pragma warning restore 1591
