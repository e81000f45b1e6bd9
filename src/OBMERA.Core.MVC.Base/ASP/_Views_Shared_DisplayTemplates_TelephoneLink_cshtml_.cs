/*
 * Renders the model string as a clickable tel: link, using the same string both as the dialled
 * number and as the link text.
 */
namespace ASP
{
    using System.Web.Mvc;
    using System.Web.WebPages;

    [PageVirtualPath("~/Views/Shared/DisplayTemplates/TelephoneLink.cshtml")]
    public class _Views_Shared_DisplayTemplates_TelephoneLink_cshtml_ : WebViewPage<string>
    {
        public override void Execute()
        {
            WriteLiteral("<a href=\"tel:");
            Write(Model);
            WriteLiteral("\">");
            Write(Model);
            WriteLiteral("</a>");
        }
    }
}
