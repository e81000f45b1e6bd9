/*
 * Parses HTML strings with AngleSharp, caches the parsed documents in the ASP.NET cache, and
 * offers selector queries, data-attribute lookup and serialization back to markup. Each query and
 * lookup has a static form and an HtmlHelper extension form. Both forms reach the same private
 * parser and differ only in which cache they pass. A separate class emits a link for sorting done
 * in the browser, with one icon per sort direction.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html;
using AngleSharp.Html.Parser;
using AngleSharp;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.CMS.Infrastructure.Helpers
{
    public static class HtmlHelpers
    {
        #region Document parser
        /// <summary>
        /// No cache is passed here, so the parser falls back to the current request's cache.
        /// </summary>
        public static IHtmlDocument am_GetParsedDocument(string content, int cacheTimeoutSeconds = 10)
        {
            return _GetParsedDocument(content, null, cacheTimeoutSeconds);
        }

        /// <summary>
        /// Passes the cache of the view's HttpContext.
        /// </summary>
        public static IHtmlDocument am_GetParsedDocument(
            this HtmlHelper htmlHelper,
            string content,
            int cacheTimeoutSeconds = 10)
        {
            return _GetParsedDocument(
                content,
                htmlHelper.ViewContext.HttpContext.Cache,
                cacheTimeoutSeconds
            );
        }

        /// <summary>
        /// Documents are cached under the hash code of the content string, so calls with the same
        /// markup inside the sliding window get the same document object, and changes made to it
        /// are seen by later callers. A null cache falls back to HttpContext.Current.Cache; if that
        /// is also null, the content is parsed without caching. With the default of 10 seconds,
        /// each read within 10 seconds of the last one keeps the entry alive.
        /// </summary>
        private static IHtmlDocument _GetParsedDocument(
            string content,
            Cache cache = null,
            int cacheTimeoutSeconds = 10)
        {
            IHtmlDocument document;
            var key = content.GetHashCode().ToString();
            if (cache == null)
                cache = HttpContext.Current.Cache;

            if (cache != null)
            {
                document = cache.Get(key) as IHtmlDocument;
                if (document != null) return document;
            }

            var parser = new HtmlParser();
            document = parser.ParseDocument(content);
            if (cache != null)
            {
                // Cache.Add keeps an existing entry with the same key instead of replacing it,
                // unlike Insert.
                cache.Add(
                    key: key,
                    value: document,
                    dependencies: null,
                    absoluteExpiration: Cache.NoAbsoluteExpiration,
                    slidingExpiration: new TimeSpan(0, 0, cacheTimeoutSeconds),
                    priority: CacheItemPriority.AboveNormal,
                    onRemoveCallback: null
                );
            }

            return document;
        }
        #endregion

        #region Queries
        public static IHtmlCollection<IElement> am_GetElements(string content, string selector)
        {
            var document = am_GetParsedDocument(content);
            var elements = document.QuerySelectorAll(selector);
            return elements;
        }

        public static IHtmlCollection<IElement> am_GetElements(
            this HtmlHelper htmlHelper,
            string content,
            string selector)
        {
            var document = am_GetParsedDocument(htmlHelper, content);
            var elements = document.QuerySelectorAll(selector);
            return elements;
        }

        #endregion

        #region Parsing utilities
        public static string am_GetDataAttributeValue(string content, string elementSelector, string dataAttributeName)
        {
            var elements = am_GetElements(content, elementSelector);
            // Returns null when nothing matches; otherwise only the first match is read, and
            // GetAttribute gives null when that element lacks the attribute.
            if (!elements.Any()) return null;
            // The name is passed without its prefix, so passing "id" reads data-id.
            var value = elements.First().GetAttribute($"data-{dataAttributeName}");
            return value;
        }

        public static string am_GetDataAttributeValue(this HtmlHelper htmlHelper, string content, string elementSelector, string dataAttributeName)
        {
            var elements = am_GetElements(htmlHelper, content, elementSelector);
            if (!elements.Any()) return null;
            var value = elements.First().GetAttribute($"data-{dataAttributeName}");
            return value;
        }
        #endregion

        public static string am_RenderDocument(IHtmlDocument document)
        {
            using (var sw = new StringWriter())
            {
                // Serializes the whole document, including the html, head and body elements that
                // ParseDocument creates around fragment content.
                document.ToHtml(sw, new HtmlMarkupFormatter());
                sw.Flush();
                var content = sw.ToString();
                return content;
            }
        }

        public static string am_RenderDocument(this HtmlHelper htmlHelper, IHtmlDocument document)
        {
            return am_RenderDocument(document);
        }

    }

    public static class AB_SortingHelpers
    {
        /// <summary>
        /// Builds a link for sorting done in the browser: its href is "#", data-sortdir starts at
        /// N, and it holds three images classed x-sortdir-N, x-sortdir-A and x-sortdir-D, matching
        /// the values data-sortdir can take. The image sources are resolved through am_MediaFile
        /// with the request's UrlHelper.
        /// </summary>
        public static MvcHtmlString am_SortingLinkClient<TModel>(
                this HtmlHelper<TModel> html,
                string label)
        {
            var url = new UrlHelper(html.ViewContext.RequestContext);

            var aTagString = new TagBuilder("a");
            aTagString.AddCssClass("x-js-sortlink-client");
            aTagString.Attributes.Add("data-sortdir", "N");

            var spanString = new TagBuilder("span");
            spanString.InnerHtml = label;

            var imageStringNeither = new TagBuilder("img");
            imageStringNeither.Attributes.Add("src", OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_UrlHelpers.am_MediaFile(url, "Icon_Sort_Neither.png"));
            imageStringNeither.AddCssClass("x-sortdir-N");

            var imageStringAsc = new TagBuilder("img");
            imageStringAsc.Attributes.Add("src", OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_UrlHelpers.am_MediaFile(url, "Icon_Sort_Up.png"));
            imageStringAsc.AddCssClass("x-sortdir-A");

            var imageStringDesc = new TagBuilder("img");
            imageStringDesc.AddCssClass("x-sortdir-D");
            imageStringDesc.Attributes.Add("src", OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_UrlHelpers.am_MediaFile(url, "Icon_Sort_Down.png"));

            aTagString.MergeAttribute("href", "#");
            aTagString.InnerHtml = spanString + " " + imageStringNeither + imageStringAsc + imageStringDesc;

            return new MvcHtmlString(aTagString.ToString());
        }
    }
}
