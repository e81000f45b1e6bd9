using System;
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;

namespace WPF.Views
{
    /// <summary>  
    /// Interaction logic for ViewsExpBarSearch_RFWVWEBS1.xaml  
    /// </summary>  
    public partial class ViewsExpBarSearch_RFWVWEBS1 : AB_ExplorerBarBase
    {
        #region "Constructors"
        /// <summary>
        /// Constructors, including static constructor, in the detail will be automatically generated based on the fieldmetadata and the dependency properties will be automatically created. 
        /// Any initializations for this object should be done in the static constructor only.
        /// </summary>
        static ViewsExpBarSearch_RFWVWEBS1()
        {
            RG_StaticInit();
        }

         
        #endregion

        #region "Generated Code"
        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ViewsExpBarSearch_RFWVWEBS1), WPF.Views.Properties.Resources.Culture);
        }

        void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_FieldsPanel = this.Field_StackPanel;
            this.ap_SearchEntityType = typeof(AB_ModuleExplorerViewEntity);
        }

        void RG_ViewSwitched(string currentView)
        {
            this.Field_StackPanel.Children.Clear();
            
            if (!string.IsNullOrEmpty(currentView))
            {
                try
                {
                    this.Field_StackPanel.Children.Add(this.Field_ViewName);
                    this.Field_StackPanel.Children.Add(this.Field_Viewdescription);

                }
                catch (Exception)
                {
                }
            }

        }
        #endregion

        #region Functions



        protected override void am_ViewSwitched(string currentView)
        {
            this.RG_ViewSwitched(currentView);
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// This is called after all sub browser keys have been loaded into the list.
        /// This is a good spot to kick off processing that is dependent on all the keys populating.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query queryFilter = new AB_Query();
            return this.ap_SearchEntity.am_BuildDefaultQuery();
        }

        #endregion

        
    }
}
