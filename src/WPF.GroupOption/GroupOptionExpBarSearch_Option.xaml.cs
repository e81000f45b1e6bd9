/*
 * Narrows the group-option search panel to option-tab rows. It inherits all of its setup, XAML
 * loading and culture registration from GroupOptionExpBarSearch and overrides only the filter.
 * With an OptionID set, the filter matches OptionType "Option Tab" instead of "Option Group".
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.GroupOption
{
    public class GroupOptionExpBarSearch02 : GroupOptionExpBarSearch
    {
        #region Protected Methods
        #endregion Protected Methods

        #region AB_ExplorerBarBase Virtual Methods Implementation
        /// <summary>
        /// base.am_BuildFilter is not called, so the parent's "Option Group" condition is never
        /// added; the result is the default query plus at most the "Option Tab" condition.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query NewQuery = new AB_Query();

            // Pickup any search base filter

            NewQuery = ap_SearchEntity.am_BuildDefaultQuery();



            // Alter the parent table filter for this table

            if (((AB_GroupOptionEntity)ap_SearchEntity).OptionID == null)
            {
            }
            else
            {
                NewQuery.am_AddWhereClause(AB_GroupOptionEntity.OptionTypeProperty.ap_PropertyName, "=", "Option Tab");
            }
            return NewQuery;

        }
        #endregion AB_ExplorerBarBase Virtual Methods Implementation
    }
}
