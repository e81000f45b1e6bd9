using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.CMS.Models
{
    public class AB_SocialMetaModel
    {
        public virtual string ap_DefaultOpenGraphType { get { return "website"; } }

        public virtual string ap_Viewport { get { return "width=device-width, initial-scale=1.0"; } }

        public virtual string ap_Rating { get { return "General"; } }

        public virtual string ap_Robots { get { return "Index, Follow"; } }

        public virtual string ap_RevistAfter { get { return "7 days"; } }

        public virtual bool ap_AppleMobileWebAppCapable { get { return true; } }

        public AB_PageMetaInfoModel ap_PageMetaInfoModel { get; private set; }

        public AB_PageLinkInfoModel ap_PageLinkInfoModel { get; private set; }

        public AB_PageScriptInfoModel ap_PageScriptInfoModel { get; private set; }

        public List<AB_PageScriptInfoModel> ap_AdditionalScriptModels { get; private set; }

        public AB_SocialMetaModel
        (
            HttpContext httpContext, 
            HttpRequestBase request, 
            UrlHelper urlHelper,
            string defaultTitle,
            string author,
            string generator,
            string twitterCard,
            string twitterSite,
            string facebookAppId,
            string facebookSiteName,
            GoogleJsonLD.AB_SiteName googleSiteName,
            GoogleJsonLD.AB_SiteLogo googleSiteLogo,
            GoogleJsonLD.AB_SocialProfileLinks googleSocialProfileLinks,
            GoogleJsonLD.AB_CorporateContacts googleCorporateContacts
        )
        {
            string title = httpContext.Items["Meta.Title"] as string ?? defaultTitle;

            string description = httpContext.Items["Meta.Description"] as string;

            string moduleImageUrl = httpContext.Items["Meta.ModuleImageURL"] as string;
            if (moduleImageUrl != null && moduleImageUrl.StartsWith("/"))
            {
                moduleImageUrl = request.Url.GetLeftPart(UriPartial.Authority) + moduleImageUrl;
            }

            string siteImageUrl = httpContext.Items["Meta.ModuleImageURL"] as string;
            if (siteImageUrl != null && siteImageUrl.StartsWith("/"))
            {
                siteImageUrl = request.Url.GetLeftPart(UriPartial.Authority) + siteImageUrl;
            }

            string openGraphType = HttpContext.Current.Items["Meta.OGType"] as string ?? ap_DefaultOpenGraphType;

            ap_AdditionalScriptModels = HttpContext.Current.Items["Meta.ScriptModels"] as List<AB_PageScriptInfoModel>;

            ap_PageMetaInfoModel = new AB_PageMetaInfoModel();
            ap_PageMetaInfoModel.Add(new AB_PageMetaEntity()
            {
                Name = "viewport",
                Content = ap_Viewport
            });
            ap_PageMetaInfoModel.AddRange(new List<AB_PageMetaEntity>()
            {
                new AB_PageMetaEntity() { Name = "description", Content = description },
                new AB_PageMetaEntity() { Name = "keywords", Content = HttpContext.Current.Items["Meta.Keywords"] as string },
                new AB_PageMetaEntity() { Name = "author", Content = author },
                new AB_PageMetaEntity() { Name = "generator", Content = generator },
                new AB_PageMetaEntity() { Name = "rating", Content = ap_Rating },
                new AB_PageMetaEntity() { Name = "robots", Content = ap_Robots },
                new AB_PageMetaEntity() { Name = "revisit-after", Content = ap_RevistAfter }
            });
            ap_PageMetaInfoModel.AddRange(new List<AB_PageMetaEntity>()
            {
                new AB_PageMetaEntity() { Name = "twitter:card", Content = twitterCard },
                new AB_PageMetaEntity() { Name = "twitter:site", Content = twitterSite },
                new AB_PageMetaEntity() { Name = "twitter:title", Content = title },
                new AB_PageMetaEntity() { Name = "twitter:description", Content = description },
                new AB_PageMetaEntity() { Name = "twitter:image", Content = moduleImageUrl }
            });
            ap_PageMetaInfoModel.AddRange(new List<AB_PageMetaEntity>()
            {
                new AB_PageMetaEntity() { Property = "fb:app_id", Content = facebookAppId },
                new AB_PageMetaEntity() { Property = "og:title", Content = title },
                new AB_PageMetaEntity() { Property = "og:description", Content = description },
                new AB_PageMetaEntity() { Property = "og:type", Content = openGraphType },
                new AB_PageMetaEntity() { Property = "og:url", Content = request.Url.AbsoluteUri },
                new AB_PageMetaEntity() { Property = "og:image", Content = siteImageUrl },
                new AB_PageMetaEntity() { Property = "og:site_name", Content = facebookSiteName }
            });
            ap_PageMetaInfoModel.Add(new AB_PageMetaEntity()
            {
                Name = "apple-mobile-web-app-capable",
                Content = ap_AppleMobileWebAppCapable ? "yes" : "no"
            });

            ap_PageLinkInfoModel = new AB_PageLinkInfoModel();

            ap_PageScriptInfoModel = new AB_PageScriptInfoModel();
            ap_PageScriptInfoModel.Add(new AB_PageScriptEntity() { Type = "application/ld+json", Content = googleSiteName.ToString() });
            ap_PageScriptInfoModel.Add(new AB_PageScriptEntity() { Type = "application/ld+json", Content = googleSiteLogo.ToString() });
            ap_PageScriptInfoModel.Add(new AB_PageScriptEntity() { Type = "application/ld+json", Content = googleSocialProfileLinks.ToString() });
            ap_PageScriptInfoModel.Add(new AB_PageScriptEntity() { Type = "application/ld+json", Content = googleCorporateContacts.ToString() });
        }
    }
}
