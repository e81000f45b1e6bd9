using System;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace OBMERA.CF.WPF.CF_CustomFieldValues
{
    /// <summary>
    /// Interaction logic for CF_CustomFieldValuesExpBarSearch.xaml
    /// </summary>
    public partial class CF_CustomFieldValuesExpBarSearch : AB_ExplorerBarBase
    {
        #region 'Constructor(s), Public Event(s), Finalizer'
        /// <summary>
        /// Initializes static members of the <see cref="CF_CustomFieldValuesExpBarSearch"/> class.
        /// </summary>
        static CF_CustomFieldValuesExpBarSearch()
        {
            RG_StaticInit();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CF_CustomFieldValuesExpBarSearch"/> class.
        /// </summary>
        public CF_CustomFieldValuesExpBarSearch()
        {
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Enrolls the resource culture of this component.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CF_CustomFieldValuesExpBarSearch), OBMERA.CF.WPF.CF_CustomFieldValues.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_SearchEntityType = typeof(CF_CustomFieldValuesEntity);
        }

        /// <summary>
        /// Hosting container fires this to notify that the current view has been changed.
        /// </summary>
        /// <param name="currentView">Current view ID.</param>
        protected override void am_ViewSwitched(string currentView)
        {
        }

        /// <summary>
        /// Set and Enroll the parent properties of this. These serve as a starting point for inheritance.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        /// <summary>
        /// Fires when this component has been initialized. When this event is fired, the component initialization arguments are now populated. Here is the time to do customization of the UI, etc.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
        #endregion

        #region GeneratedCode
        /// <summary>
        /// Override this method to reset the search entity. Calling program will fire this method when user has requested to clear all inputs on the current data source, eg. pressing Refresh toolbar button.
        /// </summary>
        /// <remarks>This method doesn't actually remove a record from the underlying SQL table in the database.</remarks>
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();

            this.Field_StartCreateDateTime.ap_Value = (DateTime?)null;
            this.Field_EndCreateDateTime.ap_Value = (DateTime?)null;
            this.Field_StartLastChangeDateTime.ap_Value = (DateTime?)null;
            this.Field_EndLastChangeDateTime.ap_Value = (DateTime?)null;
            this.Field_StartDeletedDateTime.ap_Value = (DateTime?)null;
            this.Field_EndDeletedDateTime.ap_Value = (DateTime?)null;
        }

        /// <summary>
        /// Called when user clicks the button to clear screen inputs.
        /// </summary>
        protected override void am_OnClearButtonClicked()
        {
            base.am_OnClearButtonClicked();

            this.Field_StartCreateDateTime.ap_Value = (DateTime?)null;
            this.Field_EndCreateDateTime.ap_Value = (DateTime?)null;
            this.Field_StartLastChangeDateTime.ap_Value = (DateTime?)null;
            this.Field_EndLastChangeDateTime.ap_Value = (DateTime?)null;
            this.Field_StartDeletedDateTime.ap_Value = (DateTime?)null;
            this.Field_EndDeletedDateTime.ap_Value = (DateTime?)null;
        }

        /// <summary>
        /// Override to customize search entity after all browser keys have been loaded. You cannot chage search entity in this method. But you can change search entity properties. Refer to als am_ExecuteSearch that will fire after this method has been executed.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// Override this method to customize query to further filter search result.
        /// </summary>
        /// <returns>A query that filtered by the search entity. By default, calling this method returns a query which filters by search entity's non-NULL properties.</returns>
        protected override AB_Query am_BuildFilter()
        {
            var q = base.ap_SearchEntity.am_BuildDefaultQuery();

            q.am_AddRangeWhereClause(CF_CustomFieldValuesEntity.CreateDateTimeProperty, this.Field_StartCreateDateTime.ap_Value, this.Field_EndCreateDateTime.ap_Value, continueWhere: true);
            q.am_AddRangeWhereClause(CF_CustomFieldValuesEntity.LastChangeDateTimeProperty, this.Field_StartLastChangeDateTime.ap_Value, this.Field_EndLastChangeDateTime.ap_Value, continueWhere: true);
            q.am_AddRangeWhereClause(CF_CustomFieldValuesEntity.DeletedDateTimeProperty, this.Field_StartDeletedDateTime.ap_Value, this.Field_EndDeletedDateTime.ap_Value, continueWhere: true);

            return q;
        }
        #endregion
    }
}
