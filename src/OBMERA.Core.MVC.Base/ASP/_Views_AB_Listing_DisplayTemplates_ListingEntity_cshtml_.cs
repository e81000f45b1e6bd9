/*
 * Renders one listing record as a card through a news, newsletter or event partial, chosen by the
 * module's explorer component. It first works out the summary HTML, the link URL and target, and
 * the featured image URL, then passes them to the partial through ViewBag. The link is the
 * module's detail record URL unless the summary holds a data-detailhref value. The image comes
 * from a document lookup on the featured media id.
 */
namespace ASP
{
    using System;
    using System.Configuration;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using NORSAVAN.ListingDataEntity;

    [PageVirtualPath("~/Views/AB_Listing/DisplayTemplates/ListingEntity.cshtml")]
    public class _Views_AB_Listing_DisplayTemplates_ListingEntity_cshtml_ : WebViewPage<ListingEntity>
    {
        public override void Execute()
        {
            var ablAppInf = ViewBag.Module as AB_ModuleEntity;
            // ToUpper makes the three checks case-insensitive; if none match, only the whitespace
            // literal is written and no partial renders.
            bool isNews = ablAppInf.ExplorerComponent.ToUpper() == "AB_NEWSEXPLORER";
            bool isNewsletter = ablAppInf.ExplorerComponent.ToUpper() == "AB_NEWSLETTEREXPLORER";
            bool isEvent = ablAppInf.ExplorerComponent.ToUpper() == "AB_EVENTSEXPLORER";

            string retrievalBaseUrl = ConfigurationManager.AppSettings["AB_StorageServer.RetrievalBaseUrl"];

            var ablHelper = ((HttpContext.Current.ApplicationInstance as AB_MvcApplication).ap_FrameworkHelper);

            /* The card text either uses the normal detail record URL, or it carries a link of its own
               (set on a media item or by editing the HTML directly). When the summary HTML holds a
               'data-detailhref' attribute, that link is used instead of the detail URL and opens in a new window.
            */

            var summaryContent = Html.am_SubstituteMediaLibraryURIs(Model.SummaryHtml);

            string contentUrl = Html.DetailRecordUrl(ablAppInf.ModuleNumber, Model.ap_CompactUniqueKey);
            string targetString = null;

            if (!string.IsNullOrWhiteSpace(summaryContent.ToString()))
            {
                // Takes the first attribute preceded by whitespace, and the lazy value runs up to
                // a closing quote, so ` data-detailhref="/promo"` yields /promo, while an unquoted
                // value with no closing quote does not match.
                var detailOverrideMatch = Regex.Match(summaryContent.ToString(), @"\sdata-detailhref=[""']?(\S+?)[""']");
                if (detailOverrideMatch.Success)
                {
                    contentUrl = detailOverrideMatch.Groups[1].Value;
                    targetString = "_blank";
                }
            }

            string mediaImgSrc = null;
            if (Model.FeaturedMediaId.HasValue)
            {
                var imageBAL = ablHelper.ap_ViewModel.GetDocumentByID(Model.FeaturedMediaId.Value);
                // A failed lookup or an empty result leaves mediaImgSrc null.
                if (imageBAL != null && imageBAL.ap_ReturnCode == AB_ReturnCodes.Successful.ToString() && imageBAL.ap_RecordCount > 0)
                {
                    var imageEntity = imageBAL.ap_OutputRecords[0] as AB_AttachmentEntity;
                    mediaImgSrc = (String.IsNullOrWhiteSpace(retrievalBaseUrl) ? imageEntity.AttachmentURL.Replace(@"http://", @"//") : retrievalBaseUrl + imageEntity.RelativeURL);
                }
            }

            // These are set before RenderPartial because the partials read them from the shared
            // ViewBag.
            ViewBag.Content = summaryContent;
            ViewBag.DetailUrl = contentUrl;
            ViewBag.DetailTarget = targetString;
            ViewBag.MediaUrl = mediaImgSrc;

            WriteLiteral(" \r\n\r\n");

            if (isNewsletter) { Html.RenderPartial("_NewsletterListItem"); }
            else if (isNews) { Html.RenderPartial("_NewsListItem"); }
            else if (isEvent) { Html.RenderPartial("_EventListItem"); }
        }
    }
}
