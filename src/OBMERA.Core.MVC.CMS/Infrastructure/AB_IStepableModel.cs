/*
 * Describes a refreshable model that pages through search results by keys, exposing page size, the
 * current key and search method, record counts, and back and next keys.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.ComponentModel.DataAnnotations;

namespace OBMERA.Core.MVC.CMS.Infrastructure
{
    public interface AB_IStepableModel : AB_IRefreshableModel
    {
        int ap_PageSize { get; set; }
        string ap_CurrentPagingKey { get; set; }

        AB_SearchMethods ap_CurrentMethod { get; set; }
        int ap_NumberOfRecordsInFullSet { get; }
        int ap_NumberOfRecordsOnPage { get; }
        /// <summary>
        /// The back and next keys go with ap_PrevRecords and ap_MoreRecords, which tell whether a
        /// step in that direction has records.
        /// </summary>
        string ap_BackCompactUniqueKey { get; }
        string ap_NextCompactUniqueKey { get; }
        bool ap_PrevRecords { get; }
        bool ap_MoreRecords { get; }

        /// <summary>
        /// Returns the search entity and its where clause as one pair for the given entity type.
        /// </summary>
        Tuple<Tentity, AB_QueryWhereClause> _am_GetSearchEntityAndWhereClause<Tentity>() where Tentity : AB_BusinessObjectEntityBase, new();

        void _am_AddOrderByToInputArgs<Tentity>(AB_SelectInputArgs<Tentity> inArgs) where Tentity : AB_BusinessObjectEntityBase, new();
    }
}
