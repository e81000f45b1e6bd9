/*
 * Provides a drop-down for choosing an option entity, bound through a nullable integer key. Setup
 * builds the XAML and configures the base drop-down with a new view model, the detail type, a view
 * code, the display member, the entity type, a limit of 25 and the key property. Key changes go
 * through the base class's IdChanged callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.OptionViewModel;
using NORSAVAN.OptionBusinessProcess;

namespace WPF.Option
{
    public partial class OptionDropDown : AB_DropDownBase
    {           
        #region Custom DependencyProperties ----------------------

        public Int32? OptionID
        {
            get { return (Int32?)GetValue(OptionIDProperty); }
            set { SetValue(OptionIDProperty, value); }
        }

        /// <summary>
        /// Binds two-way by default and starts as null; every change of OptionID calls
        /// AB_DropDownBase.IdChanged.
        /// </summary>
        public static readonly DependencyProperty OptionIDProperty =
            DependencyProperty.Register("OptionID", typeof(Int32?), typeof(OptionDropDown), new FrameworkPropertyMetadata(
                    null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));



        #endregion Custom DependencyProperties -------------------
        #region Initialization Methods ---------------------------

        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();
             
            ap_SbInterfaceReferenceID = "FWOPRP01";
            ap_ViewModel = (AB_ViewModel)new OptionViewModel();
            ap_DetailType = typeof(OptionDetail);
            ap_CurrentView = "FWOPV01";
            ap_ComboBoxDisplayMemberPath = AB_OptionEntity.NameLabelProperty.ap_PropertyName;
            ap_EntityType = typeof(AB_OptionEntity);
            ap_MaxCount = 25;
            // Lists OptionIDProperty as the only key dependency property handed to the base class.
            ap_KeyDependencyProperties = new DependencyProperty[] { OptionIDProperty };
                                                  
        }

        /// <summary>
        /// The flag is set before the assignment, so the IdChanged callback that the assignment
        /// triggers runs with ap_KeysPopulating already true. WPF skips the callback when the new
        /// value equals the current one.
        /// </summary>
        public void SetValue(Int32? OptionID)
        {
            ap_KeysPopulating = true;

            this.OptionID = OptionID;
        }
        #endregion Initialization Methods ---------------------------
        #region Custom Methods -----------------------------------

                 
        #endregion Custom Methods --------------------------------
    }
}
