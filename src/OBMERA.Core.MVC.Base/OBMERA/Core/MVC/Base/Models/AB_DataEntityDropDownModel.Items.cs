using System;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.MVC.Base.Models
{
    public abstract partial class AB_DataEntityDropDownModel<Tentity>
    {
        /// <summary>
        /// The entity a search-and-select dialog of this drop-down starts from (the drop-down's own select entity).
        /// </summary>
        public virtual Tentity am_GetSearchAndSelectSearchInitialSearchEntity()
        {
            return am_CreateSelectEntity() as Tentity ?? new Tentity();
        }

        /// <summary>
        /// Reads the drop-down's records in its view: all of them (ALL), or one page from the paging entity on (PAGED).
        /// </summary>
        protected virtual AB_SelectReturnArgs am_SelectDropDownItems(string pagingEntityKey, AB_BusinessObjectEntityBase searchEntity, AB_SearchMethods searchMethod, string viewName)
        {
            var entity = (searchEntity ?? am_CreateSelectEntity()) as Tentity ?? new Tentity();
            Tentity pagingEntity = null;
            if (!String.IsNullOrWhiteSpace(pagingEntityKey))
            {
                pagingEntity = new Tentity() { ap_UniqueKey = pagingEntityKey };
                pagingEntity.am_ParseUniqueKeyIntoProperties();
            }
            var query = entity.am_BuildDefaultQuery();
            query.ap_View = viewName ?? ap_CurrentView;
            return ap_ViewModel.am_Select(new AB_SelectInputArgs<Tentity>(pagingEntity ?? entity)
            {
                ap_Query = query,
                ap_MaxCount = ap_DataMode == AB_DropDownDataMode.PAGED ? ap_MaxCount : Int32.MaxValue,
                ap_Method = searchMethod
            });
        }

        /// <summary>
        /// Fills the items: the records read (ALL / PAGED, from the paging key on), else only the selected record; a page
        /// enables the links to the pages before and after it.
        /// </summary>
        protected void am_PopulateItems(string pagingEntityKey, string searchMethod)
        {
            var method = String.IsNullOrWhiteSpace(searchMethod) ? AB_SearchMethods.GREATER_THAN : (AB_SearchMethods)Enum.Parse(typeof(AB_SearchMethods), searchMethod, true);
            ap_Entities = new ObservableCollection<Tentity>();

            if (ap_DataMode == AB_DropDownDataMode.ALL || ap_DataMode == AB_DropDownDataMode.PAGED)
            {
                var returnArgs = am_SelectDropDownItems(pagingEntityKey, null, method, null);
                var records = returnArgs != null ? returnArgs.ap_OutputRecords : null;
                if (records != null) foreach (Tentity record in records) ap_Entities.Add(record);
            }
            else if (!String.IsNullOrWhiteSpace(ap_SelectedItemID))
            {
                var returnArgs = am_FetchSelectedItem();
                if (returnArgs != null && returnArgs.ap_IsSuccess && returnArgs.ap_OutputEntity is Tentity) ap_Entities.Add((Tentity)returnArgs.ap_OutputEntity);
            }

            bool paged = ap_DataMode == AB_DropDownDataMode.PAGED && ap_Entities.Count > 0;
            ap_PreviousRecordsIsEnabled = paged && !String.IsNullOrWhiteSpace(pagingEntityKey);
            ap_MoreRecordsIsEnabled = paged && ap_Entities.Count >= ap_MaxCount;
            ap_PageBack = ap_PreviousRecordsIsEnabled ? new AB_PagingInfo { ap_PagingEntityKey = ap_Entities.First().ap_UniqueKey, ap_SearchMethod = AB_SearchMethods.PreviousSet.ToString() } : null;
            ap_PageForward = ap_MoreRecordsIsEnabled ? new AB_PagingInfo { ap_PagingEntityKey = ap_Entities.Last().ap_UniqueKey, ap_SearchMethod = AB_SearchMethods.GREATER_THAN.ToString() } : null;
            ap_ClearSelectionButtonIsVisible = ap_AllowEmptySelection && !String.IsNullOrWhiteSpace(ap_SelectedItemID);

            _items = EntitiesToSelectList(ap_AllowEmptySelection);
        }
    }
}
