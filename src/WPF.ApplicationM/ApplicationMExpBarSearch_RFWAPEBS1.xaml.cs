/*
 * Sets up a search bar over application entities. Each override forwards to a private RG_ method:
 * setup loads the XAML and gives the base class the field panel and the entity type to search. A
 * view switch rebuilds the same three search fields. The filter comes straight from the search
 * entity's default query.
 */
namespace WPF.ApplicationM
{
    #region using directives

    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.ApplicationMDataMaps;
    using System.Windows;
    using System.Windows.Controls;

    #endregion directives

    public partial class ApplicationMExpBarSearch_RFWAPEBS1 : AB_ExplorerBarBase
    {
        /// <summary>
        /// Runs once per type, before first use, so the resource culture is enrolled before any
        /// instance exists.
        /// </summary>
        static ApplicationMExpBarSearch_RFWAPEBS1()
        {
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ApplicationMExpBarSearch_RFWAPEBS1), Properties.Resources.Culture);    
        }

        void RG_SetParentProperties()
        {
            // InitializeComponent must come first, because Field_StackPanel and the field controls
            // are created by it and are null until then.
            this.InitializeComponent();

            this.ap_FieldsPanel = this.Field_StackPanel;            
            this.ap_SearchEntityType = typeof(AB_ApplicationEntity);
        }

        void RG_ViewSwitched(string currentView)
        {
            // Clearing first keeps fields from being added twice. currentView is not read, so
            // every view shows the same three fields in this order.
            this.Field_StackPanel.Children.Clear();

            this.Field_StackPanel.Children.Add(this.Field_Applicationname);
            this.Field_StackPanel.Children.Add(this.Field_ApplicationDescription);
                this.Field_StackPanel.Children.Add(this.Field_ApplicationNumber);
        }

        protected override void am_ViewSwitched(string currentView)
        {
            RG_ViewSwitched(currentView);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        protected override AB_Query am_BuildFilter()
        {
            return this.ap_SearchEntity.am_BuildDefaultQuery();
        }
    }
}
