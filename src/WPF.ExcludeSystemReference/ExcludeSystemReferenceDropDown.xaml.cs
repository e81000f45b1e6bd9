/*
 * Drop-down picker for exclude-system-reference entries, identified by the SystemNumber and
 * SystemID pair and shown by SystemNumber. Both keys are two-way dependency properties whose
 * changes invoke IdChanged. SetValue raises ap_KeysPopulating and then sets both keys at once.
 */
using System.Windows;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ExcludeSystemReferenceDataEntity;

namespace WPF.ExcludeSystemReference
{
    public partial class ExcludeSystemReferenceDropDown : AB_DropDownBase
    {
        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();
            ap_SbInterfaceReferenceID = "ExcludeSystemReferenceDropDown";
            // Unlike the detail and content windows, this control creates its own view model
            // instead of taking one from XAML resources.
            ap_ViewModel = new NORSAVAN.ExcludeSystemReferenceViewModel.ExcludeSystemReferenceVM();
            ap_DetailType = typeof(ExcludeSystemReferenceDetail);
            // The view is named FWXR, the same as the table in the data maps.
            ap_CurrentView = "FWXR";
            ap_ComboBoxDisplayMemberPath = NORSAVAN.ExcludeSystemReferenceDataEntity.ExcludeSystemReferenceEntity.SystemNumberProperty.ap_PropertyName;
            ap_EntityType = typeof(NORSAVAN.ExcludeSystemReferenceDataEntity.ExcludeSystemReferenceEntity);
            ap_MaxCount = 25;

            #region Dependency Property for Keys
            // Keys are listed in the same order as the SetValue parameters: SystemNumber, then
            // SystemID.
            ap_KeyDependencyProperties = new DependencyProperty[] { SystemNumberProperty, SystemIDProperty };
            #endregion

        }

        #region Setter to KeyFields
        public void SetValue(int? SystemNumber, int? SystemID)
        {
            // The flag is raised before either key changes, so the IdChanged callbacks fired by
            // both assignments see it set.
            ap_KeysPopulating = true;
            this.SystemNumber = SystemNumber;
            this.SystemID = SystemID;
        }
        #endregion

        #region Dependency Properties
        #region DependencyProperty SystemNumber
        public static readonly DependencyProperty SystemNumberProperty = DependencyProperty.Register(nameof(SystemNumber),
           typeof(int?),
           typeof(ExcludeSystemReferenceDropDown),
           new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => IdChanged(d, e)));

        public int? SystemNumber
        {
            get { return (int?)GetValue(SystemNumberProperty); }
            set
            {
                // This call resolves to the inherited DependencyObject.SetValue, not the two-key
                // overload above, because its first argument is a DependencyProperty.
                SetValue(SystemNumberProperty, value);
            }
        }
        #endregion
        #region DependencyProperty SystemID
        public static readonly DependencyProperty SystemIDProperty = DependencyProperty.Register(nameof(SystemID),
           typeof(int?),
           typeof(ExcludeSystemReferenceDropDown),
           new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => IdChanged(d, e)));

        public int? SystemID
        {
            get { return (int?)GetValue(SystemIDProperty); }
            set
            {
                SetValue(SystemIDProperty, value);
            }
        }
        #endregion
        #endregion
    }
}
