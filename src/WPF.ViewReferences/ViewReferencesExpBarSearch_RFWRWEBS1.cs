/*
 * Explorer-bar search panel for view reference records. On setup it builds its XAML and gives the
 * base class the field panel and the entity type to search. When the view switches, it empties
 * that panel. The filter it returns is the search entity's own default query.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows.Controls.Primitives;

using NORSAVAN.ViewReferencesViewModel;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
namespace WPF.ViewReferences
{
    public partial class ViewReferencesExpBarSearch_RFWRWEBS1 : AB_ExplorerBarBase
    {
        
        static ViewReferencesExpBarSearch_RFWRWEBS1()
        {
            RG_StaticInit();
        }
        
        private static void RG_StaticInit()
        {
            // Enrolls this type with the resource culture once, from the static constructor.
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.ViewReferences.ViewReferencesExpBarSearch_RFWRWEBS1), WPF.ViewReferences.Properties.Resources.Culture);
        }
        
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_FieldsPanel = Field_StackPanel;
            this.ap_SearchEntityType = typeof(AB_ViewReferenceEntity);
        }
        
        private void RG_ViewSwitched(string currentView)
        {
            // Removes every child of the field panel; nothing is added back in this method.
            Field_StackPanel.Children.Clear();
        }
        
        protected override void am_ViewSwitched(string currentView)
        {
            RG_ViewSwitched(currentView);
        }
        
        protected override void am_SetParentProperties()
        {
            // The base am_SetParentProperties is not called here, unlike in the detail form.
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// The body is empty and the base implementation is not called.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query RetVal = new AB_Query();
            // The returned filter is exactly what am_BuildDefaultQuery produces from the current
            // search entity.
            RetVal = this.ap_SearchEntity.am_BuildDefaultQuery();
            return RetVal;
        }
    }
}
