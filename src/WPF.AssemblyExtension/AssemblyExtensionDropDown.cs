/*
 * Provides a WPF drop-down for picking an AB_AssemblyExtensionEntity. Three two-way dependency
 * properties, ReferenceID, ReferenceType and AssemblyTag, form the composite key, and a change to
 * any of them invokes the IdChanged callback. am_SetParentProperties loads the XAML and configures
 * the base. That configuration names the FWAS view, a maximum of 25 items, the detail form to
 * open, and ReferenceID as the text each item shows. The three-argument SetValue fills all keys at
 * once with ap_KeysPopulating raised.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AssemblyExtensionViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.AssemblyExtension
{
    /// <summary>
    /// Interaction logic for AssemblyExtensionDropDown.xaml
    /// </summary>
    public partial class AssemblyExtensionDropDown : AB_DropDownBase
    {
        #region PROPERTIES
        // This dependency property controls the actual value for the ID. The Key Format applied to the Primary Key value MUST be the same as the ID Field Length
        public static readonly DependencyProperty ReferenceIDProperty = DependencyProperty.Register("ReferenceID", typeof(int?), typeof(AssemblyExtensionDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        /// <summary>
        /// This is a CLR wrapper over ReferenceIDProperty, and null means no ID.
        /// </summary>
        public int? ReferenceID
        {
            get { return (int?)GetValue(ReferenceIDProperty); }
            set { SetValue(ReferenceIDProperty, value); }
        }

        /// <summary>
        /// Because it is two-way by default, a binding without an explicit mode still writes the
        /// selection back to its source.
        /// </summary>
        public static readonly DependencyProperty ReferenceTypeProperty = DependencyProperty.Register("ReferenceType", typeof(string), typeof(AssemblyExtensionDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        public string ReferenceType
        {
            get { return (string)GetValue(ReferenceTypeProperty); }
            set { SetValue(ReferenceTypeProperty, value); }
        }

        /// <summary>
        /// This third key part shares the IdChanged callback with the other two.
        /// </summary>
        public static readonly DependencyProperty AssemblyTagProperty = DependencyProperty.Register("AssemblyTag", typeof(string), typeof(AssemblyExtensionDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        public string AssemblyTag
        {
            get { return (string)GetValue(AssemblyTagProperty); }
            set { SetValue(AssemblyTagProperty, value); }
        }

        #endregion

        #region FUNCTIONS
        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();
            ap_SbInterfaceReferenceID = "AssemblyExtensionDropDown";
            ap_ViewModel = new AssemblyExtensionVM();
            ap_DetailType = typeof(AssemblyExtensionDetail);
            // This must match the primary table "FWAS" that AssemblyExtensionMaps assigns.
            ap_CurrentView = "FWAS";
            ap_ComboBoxDisplayMemberPath = AB_AssemblyExtensionEntity.ReferenceIDProperty.ap_PropertyName;
            ap_EntityType = typeof(AB_AssemblyExtensionEntity);
            // This limits the list to at most 25 entries.
            ap_MaxCount = 25;
            // This lists the same three key properties declared above, in the same order as the
            // parameters of SetValue.
            ap_KeyDependencyProperties = new DependencyProperty[]
                   {
                       ReferenceIDProperty, ReferenceTypeProperty, AssemblyTagProperty
                   };
        }

        /// <summary>
        /// This overload has a different signature from
        /// DependencyObject.SetValue(DependencyProperty, object), so the property wrappers above
        /// still call the inherited two-argument version.
        /// </summary>
        public void SetValue(int? ReferenceID, string ReferenceType, string AssemblyTag)
        {
            //deliberately set key populating below to avoid any changed events
            ap_KeysPopulating = true;
            // Each assignment goes through its wrapper, so IdChanged fires up to three times, in
            // the order ReferenceID, ReferenceType, AssemblyTag, while the flag is set.
            this.ReferenceID = ReferenceID;
            this.ReferenceType = ReferenceType;
            this.AssemblyTag = AssemblyTag;
        }
    }
    #endregion
}
