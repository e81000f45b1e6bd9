using System;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.MVC.CMS.Models
{
    public partial class AB_PagingModel<Tentity>
    {
        /// <summary>
        /// The search entity and extra where clause of a page: the model's custom ones (see am_CustomSearchEntity, am_CustomWhereClause).
        /// </summary>
        public Tuple<Tentity1, AB_QueryWhereClause> _am_GetSearchEntityAndWhereClause<Tentity1>() where Tentity1 : AB_BusinessObjectEntityBase, new()
        {
            var searchEntity = am_CustomSearchEntity() as Tentity1 ?? new Tentity1();
            return Tuple.Create(searchEntity, am_CustomWhereClause());
        }

        /// <summary>
        /// The record a page starts from (its paging key), read in full so the sort columns carry its values; the key alone when it cannot be read.
        /// </summary>
        protected virtual Tentity am_GetPagingEntity<Tviewmodel>(Tentity keyEntity, Tviewmodel viewModel, Action<AB_SelectInputArgs<Tentity>> updater)
            where Tviewmodel : AB_ViewModel<Tentity>, new()
        {
            AB_FetchReturnArgs fetchReturn = viewModel.am_Fetch(new AB_FetchInputArgs<Tentity>(keyEntity));
            return (fetchReturn.ap_IsSuccess ? fetchReturn.ap_OutputEntity as Tentity : null) ?? keyEntity;
        }
    }
}
