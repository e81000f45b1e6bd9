/*
 * Search panel in an explorer bar for view column entities. A static constructor enrolls the
 * project's resource culture for this type, and the am_SetParentProperties override builds the
 * XAML, hands the field stack panel to the base class and sets the search entity type. Switching
 * views clears that panel. am_BuildFilter starts from the entity's default query and then
 * overrides the ViewName and User conditions.
 */
#region

using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

#endregion

namespace WPF.ViewColumns
{
    public partial class ViewColumnsExpBarSearch_RFWSVEBS1 : AB_ExplorerBarBase
    {
        static ViewColumnsExpBarSearch_RFWSVEBS1()
        {
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(
                typeof (ViewColumnsExpBarSearch_RFWSVEBS1), WPF.ViewColumns.Properties.Resources.Culture);
        }

        void RG_SetParentProperties()
        {
            // InitializeComponent has to run first, because it assigns Field_StackPanel; read
            // before it, the panel would be null.
            InitializeComponent();
            ap_FieldsPanel = Field_StackPanel;
            ap_SearchEntityType = typeof (AB_ViewColumnEntity);
        }

        void RG_ViewSwitched(string currentView)
        {
            Field_StackPanel.Children.Clear();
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
            var filter = new AB_Query();

            filter = ap_SearchEntity.am_BuildDefaultQuery();

            // Only a non-empty ViewName replaces that condition, so ViewName "Orders" yields
            // ViewName = "Orders".
            if (!string.IsNullOrEmpty(((AB_ViewColumnEntity) ap_SearchEntity).ViewName))
            {
                filter.am_OverrideWhereClause("ViewName", "=", ((AB_ViewColumnEntity) ap_SearchEntity).ViewName);
            }

            // A null or empty User overrides the user condition to match the empty string.
            if (string.IsNullOrEmpty(((AB_ViewColumnEntity) ap_SearchEntity).User))
            {
                filter.am_OverrideWhereClause(AB_ViewColumnEntity.UserProperty.ap_PropertyName, "=", "");
            }

            return filter;
        }
    }
}
