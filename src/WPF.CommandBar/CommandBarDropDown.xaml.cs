using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WPF.CommandBar
{
    /// <summary>
    /// Interaction logic for CommandBarDropDown.xaml
    /// </summary>
    public partial class CommandBarDropDown : AB_DropDownBase
    {
        #region Constructor
        public CommandBarDropDown()
        {
        }

        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty CommandBarNumberProperty = DependencyProperty.Register(
            AB_CommandBarEntity.CommandBarNumberProperty.ap_PropertyName, typeof(int?), typeof(CommandBarDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));

        public static readonly DependencyProperty ReferenceLocationProperty = DependencyProperty.Register(
            AB_CommandBarEntity.ReferenceLocationProperty.ap_PropertyName, typeof(string), typeof(CommandBarDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.FilterIdChanged)));

        public int? CommandBarNumber
        {
            get { return (int?)GetValue(CommandBarNumberProperty); }
            set { SetValue(CommandBarNumberProperty, value); }
        }

        public string ReferenceLocation
        {
            get { return (string)GetValue(ReferenceLocationProperty); }
            set { SetValue(ReferenceLocationProperty, value); }
        }

        #endregion

        #region Parent Overrides

       protected override void am_SetParentProperties()
       {
          // Initialize all the named elements.
          this.InitializeComponent();
            
          //Set the Sub Browser ID      
          base.ap_SbInterfaceReferenceID = "RFWBCI03";
          
          //Set the ViewModel object
          base.ap_ViewModel = new NORSAVAN.CommandBarViewModel.CommandBarViewModel();

          //Set the DetailView
          base.ap_DetailType = typeof(CommandBarDetail);

          //Set the view to use when displaying the dropdown
          base.ap_CurrentView = "CommandBar_Dropdown";
            
          //Set the ComboBox member to display in a combobox
          base.ap_ComboBoxDisplayMemberPath = AB_CommandBarEntity
              .CommandBarDescriptionProperty.ap_PropertyName;

          //The Entity Type
          base.ap_EntityType = typeof(AB_CommandBarEntity);

          //Set maximum number of records to display
          base.ap_MaxCount = 25;

          //Set the Identifier Dependency Properties
          base.ap_KeyDependencyProperties = new DependencyProperty[] { CommandBarNumberProperty };
            
          //Set the Filter Dependency Properties
          base.ap_FilterDependencyProperties = new DependencyProperty[] { ReferenceLocationProperty  };
       }

        /// <summary>
        /// Sets the Command Bar Number value into the dropdown.
        /// </summary>
        /// <param name="CommandBarNumber">The CommandBarNumber value of the selected Command Bar object.</param>
        public void SetValue(int? CommandBarNumber)
        {
            base.ap_KeysPopulating = true;
            this.CommandBarNumber = CommandBarNumber;
        }
        #endregion
    }
}
