using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ListingDataEntity;

namespace WPF.Listing
{
    /// <summary>
    /// File: NewsletterExpBarSearch.xaml
    /// Type: Method files allow the programmer to extend the generated View files with their own methods and properties.
    /// 
    /// Body:
    /// Write here any customized method or properties
    /// This file is only generated once, those subsequent calls of the code generator will not affect it.
    /// Create a similar file for the Bar/Window to customize.
    /// 
    /// Remarks:
    /// </summary>
    public partial class NewsletterExpBarSearch
    {
        #region Shared constructor.
        /// <summary>
        /// Shared constructor resolving localization.
        /// </summary>
        static NewsletterExpBarSearch()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(NewsletterExpBarSearch), WPF.Listing.Properties.Resources.Culture);
        }
        #endregion

        //--------------------------------------------------------------------------------
        // Method RG_SetParentProperties: Sets the view properties
        //--------------------------------------------------------------------------------
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            this.ap_SearchEntityType = typeof(ListingEntity);
        }

        //--------------------------------------------------------------------------------
        // Method am_ViewSwitched: Customizes each search field on view switch.
        //--------------------------------------------------------------------------------
        protected override void am_ViewSwitched(string currentView)
        {
        }

        //--------------------------------------------------------------------------------
        // Method am_SetParentProperties: Common view initializations
        //--------------------------------------------------------------------------------
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        //--------------------------------------------------------------------------------
        // Method am_OnInitialized: View initialization.
        //--------------------------------------------------------------------------------
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        //--------------------------------------------------------------------------------
        // Method am_ResetSearchEntity: Executed to reset the search entity to its initial condition of data and relationships.
        //--------------------------------------------------------------------------------
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();

            // Customized code goes here.
        }

        //--------------------------------------------------------------------------------
        // Method am_AfterSubBrowserKeysLoaded: Invoked after sub-browser table's key field values have been loaded.
        //--------------------------------------------------------------------------------
        protected override void am_AfterSubBrowserKeysLoaded()
        {
            // Customized code goes here.
        }

        //--------------------------------------------------------------------------------
        // Method am_BuildFilter: Constructs the filter to apply to search entity.
        //--------------------------------------------------------------------------------
        protected override OBMERA.Core.NORSAVAN.Base.AB_Query am_BuildFilter()
        {
            AB_Query vQuery = this.ap_SearchEntity.am_BuildDefaultQuery();

            if (this.ap_InitializationArgs != null && this.ap_InitializationArgs.ap_ModuleEntity != null && this.ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.PRIMARY)
                vQuery.am_OverrideWhereClause(ListingEntity.ModuleIdProperty.ap_PropertyName, "=", this.ap_InitializationArgs.ap_ModuleEntity.ModuleNumber);


            return vQuery;
        }

    } // end public partial class NewsletterExpBarSearch
} // end namespace WPF.Listing
