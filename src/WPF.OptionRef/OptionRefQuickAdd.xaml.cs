/*
 * Quick-add form for an option reference. It hands the base class its view model and entity type.
 * It shows the option group as a fixed panel when the parent keys already supply one, or as a
 * dropdown otherwise. When the reference type changes, it swaps which lookup dropdown is visible
 * and resets ReferenceKey. am_SetParentProperties must run before the other members touch
 * controls, because it is where InitializeComponent builds them.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.OptionRefViewModel;

namespace WPF.OptionRef
{
    /// <summary>
    /// Interaction logic for OptionRefQuickAdd.xaml
    /// </summary>
    public partial class OptionRefQuickAdd : AB_QuickAddBase
    {
        #region Constructors and Destructors

        public OptionRefQuickAdd()
        {

        }

        public OptionRefQuickAdd(AB_ModuleEntity ModuleEntity, System.Type DetailType) : base(ModuleEntity, DetailType)
        {

        }
        #endregion // Constructors and Destructors

        #region AB_QuickAddBase Overriden Methods

        /// <summary>
        /// InitializeComponent comes first so the named XAML fields exist. Then the base class gets
        /// a fresh view model and the entity type to work with.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_BaseViewModelController = new OptionRefViewModel();
            this.ap_EntityType = typeof(AB_OptionRefEntity);
        }

        /// <summary>
        /// If the parent keys already carry an option group ID, the group is fixed, so the panel is
        /// shown and the dropdown hidden. With no ID the user has to pick a group from the
        /// dropdown. Visibility is settled before the base implementation continues.
        /// </summary>
        protected override void am_AfterParentKeysLoaded(AB_BusinessObjectEntityBase CurrentEntity)
        {
            AB_OptionRefEntity currentEntity = CurrentEntity as AB_OptionRefEntity;
            if (currentEntity.OptionGroupID.HasValue)
            {
                this.OptionTabStackPanel.Visibility = Visibility.Visible;
                this.Field_OptionTabDropdown.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.OptionTabStackPanel.Visibility = Visibility.Collapsed;
                this.Field_OptionTabDropdown.Visibility = Visibility.Visible;
            }
            base.am_AfterParentKeysLoaded(CurrentEntity);
        }

        #endregion AB_QuickAddBase Overriden Methods

        #region Custom Methods

        /// <summary>
        /// Runs on every reference type change. ReferenceKey is cleared and both lookups collapsed
        /// first, so a key chosen under the old type never carries over. Only the lookup the new
        /// type needs is then opened.
        /// </summary>
        private void Field_ReferenceType_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            AB_OptionRefEntity currentEntity = this.ap_CurrentEntity as AB_OptionRefEntity;
            currentEntity.ReferenceKey = null;

            this.Field_SystemDropDown.Visibility = Visibility.Collapsed;
            this.Field_ModuleDropDown.Visibility = Visibility.Collapsed;

            switch (this.Field_ReferenceType.Value)
            {
                // No lookup is needed here, so the key is set directly. For example, switching
                // from System with key 5 to *ALL Systems leaves ReferenceKey at 0.
                case "*ALL Systems":
                    currentEntity.ReferenceKey = 0;
                    break;
                case "System":
                    this.Field_SystemDropDown.Visibility = Visibility.Visible;
                    break;
                case "Module":
                    this.Field_ModuleDropDown.Visibility = Visibility.Visible;
                    break;
                // Component and any unmatched value leave both lookups collapsed and ReferenceKey
                // null.
                case "Component":
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
