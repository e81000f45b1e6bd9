/*
 * Search panel of the explorer bar for command bar element records. The static constructor enrolls
 * the class's resource culture once. The am_SetParentProperties hook builds the XAML tree and
 * tells the base which panel holds the search fields and which entity type is searched. Switching
 * views empties that panel, and a search gets the search entity's default query with nothing added
 * here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using WPF.CommandBarElements;

// generated Sun Apr 12 2020 20:01:16

namespace WPF.CommandBarElements
{
    //DECLARATIONS Instantiate ALL Object After InitializeComponent  // ### Begin SET NAMESPACE DECLARATIONS ### // ### End SET NAMESPACE DECLARATIONS ###
    public partial class CommandBarElementsExpBarSearch_RFWBEEBS1 : AB_ExplorerBarBase
    {

        static CommandBarElementsExpBarSearch_RFWBEEBS1()
        {
            RG_StaticInit();
            //ADD CUSTOM STATIC INITIALIZATION BELOW THIS LINE
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CommandBarElementsExpBarSearch_RFWBEEBS1), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_FieldsPanel = Field_StackPanel;
            // Entity type the base class is told to search.
            ap_SearchEntityType = typeof(AB_CommandBarElementEntity);
        }

        private void RG_ViewSwitched(string currentView)
        {
            // Every field control in the panel is removed on each view switch; currentView is not
            // read, so nothing is rebuilt here.
            Field_StackPanel.Children.Clear();
        }



        /*****************************************************************************
         * Begin AB Framework Intrinsic Methods
         *****************************************************************************/
        protected override void am_ViewSwitched(string currentView)
        {
            RG_ViewSwitched(currentView);
        }

        protected override void am_SetParentProperties()
        {
            // Only the local setup runs; unlike am_OnInitialized, this override does not call the
            // base method.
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
            AB_Query Query = new AB_Query();
            // The query created above is replaced by the search entity's default query, so the
            // result carries no criteria beyond those.
            Query = ap_SearchEntity.am_BuildDefaultQuery();
            return Query;
        }
        /*****************************************************************************
         * End AB Framework Intrinsic Methods
         *****************************************************************************/

    }
}
