using NORSAVAN.ObjectDataEntity;

using System.Windows;
using OBMERA.Core.NORSAVAN.ViewModel;
using WPF.Object.Properties;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.Object
{
    /// <summary>
    /// Interaction logic for ObjectDropDown.xaml
    /// <summary xml:lang="en-US">
    /// The ObjectDropDown User Control provides a drop-down field (ComboBox) containing an automatically populated list of objects.
    /// </summary>
    /// </summary>
    public partial class ObjectDropDown : AB_DropDownBase
    {
        public static readonly DependencyProperty ObjectIDProperty = DependencyProperty.Register("ObjectID", typeof(int?), typeof(ObjectDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        public int? ObjectID
        {
            get { return (int?)GetValue(ObjectIDProperty); }
            set { SetValue(ObjectIDProperty, value); }
        }

        /// <summary>
        /// Make settings specific to this control here, such as data type of the display field, view and columns to display, etc...
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();

            this.ap_SbInterfaceReferenceID = "RFWOJI01";
            this.ap_ViewModel = new NORSAVAN.ObjectViewModel.ObjectViewModel() as AB_ViewModel;

            this.ap_DetailType = typeof(WPF.Object.ObjectDetail);
            this.ap_CurrentView = "FWOJV00";
            this.ap_ComboBoxDisplayMemberPath = NORSAVAN.ObjectDataEntity.ObjectEntity.ObjectNameProperty.ap_PropertyName;
            this.ap_EntityType = typeof(ObjectEntity);

            // To change this maximum
            this.ap_MaxCount = 25;

            // Set the keys you need to have before populating this drop down list
            this.ap_KeyDependencyProperties = new DependencyProperty[] { ObjectIDProperty };
        }

        /// <summary>
        /// Method <c>SetValue</c> .82.
        /// </summary>
        public void SetValue(int? ObjectID)
        {
            ap_KeysPopulating = true;
            this.ObjectID = ObjectID;
        }
    }
}
