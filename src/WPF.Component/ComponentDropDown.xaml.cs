using System;
using System.Windows;
using OBMERA.Core.WPF.Base;
using System.Windows.Controls;
using NORSAVAN.AssignmentRefViewModel;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefBusinessProcess;
using NORSAVAN.ComponentViewModel;

namespace WPF.Component
{
    /// <summary>
    /// File: ComponentDropDown.xaml
    /// Type: Method files allow the programmer to extend the generated View files with their own methods and properties.
    /// 
    /// Body:
    /// Write here any customized method or properties
    /// This file is only generated once, those subsequent calls of the code generator will not affect it.
    /// 
    /// Remarks:
    /// </summary>
    public partial class ComponentDropDown
    {
        #region Dependency Properties
        public static readonly DependencyProperty ComponentIDProperty = DependencyProperty.Register("ComponentID", typeof(int?), typeof(ComponentDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));
        public static readonly DependencyProperty ComponentNameProperty = DependencyProperty.Register("ComponentName", typeof(string), typeof(ComponentDropDown), new FrameworkPropertyMetadata(null, null));
        #endregion

        #region Public properties
        public int? ComponentID
        {
            get { return (int?)this.GetValue(ComponentIDProperty); }
            set
            {
                this.SetValue(ComponentIDProperty, value);
            }
        }

        public string ComponentName
        {
            get { return (string)this.GetValue(ComponentNameProperty); }
            set
            {
                this.SetValue(ComponentNameProperty, value);
            }
        }

        #endregion

        //--------------------------------------------------------------------------------
        // Method am_SetParentProperties: Common view initializations
        //--------------------------------------------------------------------------------
        protected override void am_SetParentProperties()
        {
            InitializeComponent();

            ap_SbInterfaceReferenceID = "RFWCPI01";
            ap_ViewModel = new NORSAVAN.ComponentViewModel.ComponentViewModel();
            ap_DetailType = typeof(ComponentDetail);
            ap_CurrentView = "FWCPV00";
            ap_ComboBoxDisplayMemberPath = NORSAVAN.ComponentDataEntity.ComponentEntity.ComponentNameProperty.ap_PropertyName;
            ap_EntityType = typeof(NORSAVAN.ComponentDataEntity.ComponentEntity);
            ap_MaxCount = 25;

            ap_KeyDependencyProperties = new DependencyProperty[] { ComponentIDProperty };
            ap_NonKeyDependencyProperties = new DependencyProperty[] { ComponentNameProperty };
        }

        #region Callable methods
        /// <summary>
        /// This method set the drop-down value.
        /// </summary>
        /// <param name="ComponentID"></param>
        public void SetValue(int? ComponentID)
        {
            ap_KeysPopulating = true;
            this.ComponentID = ComponentID;
        }
        #endregion


   } // end public partial class ComponentDropDown
} // end namespace WPF.Component
