/*
 * Builds sortable table headers for server-paged lists, where each header cell wraps a link that
 * reloads the list with this column's sort toggled. The header checks the paging model's current
 * sort key to mark the active column. The link starts from the model's refresh parameters, keeping
 * the rest of the list state, and then overrides the paging key, the search method and the sort
 * key.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.CMS.Models;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace OBMERA.Core.MVC.CMS.Infrastructure.Helpers
{
    public static class AB_ISortableHtmlHelpers
    {
        /// <summary>
        /// Marks the cell active when the current sort matches either direction of this column,
        /// adds any extra classes, and fills the cell with the link from am_SortingLink.
        /// </summary>
        public static MvcHtmlString am_SortableHeader<TModel, Tentity>(
            this HtmlHelper<TModel> htmlHelper,
            AB_PagingModel<Tentity> pagingModel,
            string label,
            string keyAsc,
            string keyDesc,
            string action,
            string controller,
            string classNames = null) where Tentity : AB_BusinessObjectEntityBase, new()
        {
            var thString = new TagBuilder("th");
            if (pagingModel.ap_SortBy == keyAsc || pagingModel.ap_SortBy == keyDesc)
            {
                thString.AddCssClass("active");
            }
            if (!string.IsNullOrWhiteSpace(classNames))
            {
                thString.AddCssClass(classNames);
            }
            thString.InnerHtml = am_SortingLink(htmlHelper, pagingModel, action, controller, label, keyAsc, keyDesc).ToString();
            return new MvcHtmlString(thString.ToString());
        }

        /// <summary>
        /// The link always requests the opposite of the current direction, or ascending when
        /// another column is sorted. For example, when ap_SortBy equals valueASC, the href carries
        /// valueDSC and the icon shows fa-sort-asc; when ap_SortBy is some other key, the href
        /// carries valueASC and the icon is the neutral fa-sort.
        /// </summary>
        public static MvcHtmlString am_SortingLink<TModel, Tentity>(
                this HtmlHelper<TModel> html,
                AB_PagingModel<Tentity> pagingModel,
                string actionName,
                string controllerName,
                string label,
                string valueASC,
                string valueDSC) where Tentity : AB_BusinessObjectEntityBase, new()
        {
            var url = new UrlHelper(html.ViewContext.RequestContext);

            var aTagString = new TagBuilder("a");
            aTagString.AddCssClass("x-js-sortlink");

            var spanString = new TagBuilder("span");
            spanString.InnerHtml = label;

            var iTagString = new TagBuilder("i");

            // Starting from the refresh parameters carries filters and other list state into the
            // generated URL, so only the overridden keys change.
            var routeValues = new System.Web.Routing.RouteValueDictionary(pagingModel.am_GetRefreshParams());

            /*
             * The current paging key and search method must be cleared to ensure that the page returns to the first result
             * and to ensure that the request is performed as a new search (rather than a next/previous/count/whatever).
             */
            var currentPagingKeyParam = pagingModel.am_LookupParamNameForPropertyName(nameof(pagingModel.ap_CurrentPagingKey));
            var currentMethodParam = pagingModel.am_LookupParamNameForPropertyName(nameof(pagingModel.ap_CurrentMethod));
            if (!string.IsNullOrWhiteSpace(currentPagingKeyParam))
            {
                // Each key is removed before it is added, because RouteValueDictionary.Add throws
                // when the key already exists.
                routeValues.Remove(currentPagingKeyParam);
                routeValues.Add(currentPagingKeyParam, null);
            }
            if (!string.IsNullOrWhiteSpace(currentMethodParam))
            {
                routeValues.Remove(currentMethodParam);
                routeValues.Add(currentMethodParam, AB_SearchMethods.New);
            }

            var sortByParam = pagingModel.am_LookupParamNameForPropertyName(nameof(pagingModel.ap_SortBy));
            routeValues.Remove(sortByParam);
            if (pagingModel.ap_SortBy == valueASC)
            {
                routeValues.Add(sortByParam, valueDSC);
                iTagString.AddCssClass("fa fa-sort-asc");
            }
            else if (pagingModel.ap_SortBy == valueDSC)
            {
                routeValues.Add(sortByParam, valueASC);
                iTagString.AddCssClass("fa fa-sort-desc");
            }
            else
            {
                routeValues.Add(sortByParam, valueASC);
                iTagString.AddCssClass("fa fa-sort");
            }

            aTagString.MergeAttribute("href", url.Action(actionName, controllerName, routeValues));
            // The span and the icon are turned into markup through TagBuilder.ToString, and the
            // label is set as inner HTML as given, so it can contain markup of its own.
            aTagString.InnerHtml = spanString + " " + iTagString;

            return new MvcHtmlString(aTagString.ToString());
        }
    }
}
