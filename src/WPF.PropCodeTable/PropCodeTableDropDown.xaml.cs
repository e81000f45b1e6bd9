/*
 * Drop-down picker for property code table records, keyed by a nullable integer ID whose changes
 * go to the base's IdChanged callback; the base reads the settings assigned in
 * am_SetParentProperties, including which dependency property holds the key.
 */
using System.Windows;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeTableViewModel;

namespace WPF.PropCodeTable
{
    /// <summary>
    /// Interaction logic for PropCodeTableDropDown.xaml
    /// </summary>
    public partial class PropCodeTableDropDown : AB_DropDownBase
    {
        #region Dependency Properties

        /// <summary>
        /// A null default means no record is chosen, and bindings are two-way unless they ask
        /// otherwise, so a pick flows back to the bound source.
        /// </summary>
        public static readonly DependencyProperty PropertyCodeTableIDProperty = DependencyProperty.Register("PropertyCodeTableID", typeof(int?), typeof(PropCodeTableDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

        public int? PropertyCodeTableID
        {
            get { return (int?)GetValue(PropertyCodeTableIDProperty); }
            // This two-argument call resolves to DependencyObject.SetValue, not the one-argument
            // overload below.
            set { SetValue(PropertyCodeTableIDProperty, value); }
        }

        #endregion Dependency Properties

        protected override void am_SetParentProperties()
        {
            InitializeComponent();

            ap_SbInterfaceReferenceID = "RFWPBI01";
            ap_ViewModel = new PropCodeTableViewModel();
            ap_DetailType = typeof(PropCodeTableDetail);
            ap_CurrentView = "FWPBV00";
            ap_ComboBoxDisplayMemberPath = PropCodeTableEntity.PropertyCodeTableProperty.ap_PropertyName;
            ap_EntityType = typeof(PropCodeTableEntity);
            ap_MaxCount = 25;

            // Initialize Dependency Mapping
            ap_KeyDependencyProperties = new DependencyProperty[] { PropCodeTableDropDown.PropertyCodeTableIDProperty };
        }

        /// <summary>
        /// ap_KeysPopulating is raised before the assignment so it is already set when a changed
        /// value fires IdChanged.
        /// </summary>
        public void SetValue(int? PropertyCodeTableID)
        {
            ap_KeysPopulating = true;
            this.PropertyCodeTableID = PropertyCodeTableID;
        }
    }
}
