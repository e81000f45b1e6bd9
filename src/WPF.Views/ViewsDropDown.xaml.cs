/*
 * Provides a drop-down for choosing a module explorer view by name. The ViewName dependency
 * property holds the selected name and reports every change to IdChanged. When the base class asks
 * for parent properties, the control loads its XAML and then fills in the view model, detail type,
 * display column, entity type, item limit and key list. SetValue raises ap_KeysPopulating before
 * it writes ViewName.
 */
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.WPF.Base;
using NORSAVAN.ViewsViewModel;


namespace WPF.Views
{
    /// <summary>
    /// Interaction logic for ViewsDropDown.xaml
    /// </summary>
    public partial class ViewsDropDown : AB_DropDownBase
    {

        #region Dependency Properties
        /// <summary>
        /// Binds two-way by default, so a bound source gets the selected view name back without
        /// Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty ViewNameProperty =
                       DependencyProperty.Register("ViewName", typeof(string), typeof(ViewsDropDown),
                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        #endregion

        #region Properties Placeholders
        public string ViewName
        {
            set
            {
                SetValue(ViewNameProperty, value);
            }
            get
            {
                return (string)GetValue(ViewNameProperty);
            }
        }

        #endregion

        #region Set ParentProperties
        protected override void am_SetParentProperties()
        {

            // Runs first so the XAML-defined parts exist before the base properties are assigned.
            InitializeComponent();

            //You may populate the following parent properties here:  ap_SbInterfaceReferenceID, ap_ViewModel, ap_DetailType, ap_CurrentView, ap_ComboBoxDisplayMemberPath, ap_EntityType, ap_MaxCount, ap_KeyDependencyProperties
            this.ap_SbInterfaceReferenceID = "RFWVWI01";
            this.ap_ViewModel = new NORSAVAN.ViewsViewModel.ViewsViewModel();
            this.ap_DetailType = typeof(ViewsDetail);
            this.ap_CurrentView = "FWVWV01";
            // The list shows each entity's ViewName.
            this.ap_ComboBoxDisplayMemberPath = AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName;
            this.ap_EntityType = typeof(AB_ModuleExplorerViewEntity);
            this.ap_MaxCount = 25;
            // ViewName is the only key, so a selection is identified by its name alone.
            this.ap_KeyDependencyProperties = new DependencyProperty[] { ViewNameProperty }; 
        }
        #endregion

        /// <summary>
        /// This method must be calling when using the control as a key.
        /// </summary> 
        public void SetValue(string ViewName)
        {
            // Set before the assignment so IdChanged already sees it when the change fires; this
            // method never clears it.
            this.ap_KeysPopulating = true;
            this.ViewName = ViewName;
        }
    }




}
