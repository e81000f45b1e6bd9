using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ComponentDataEntity;

namespace WPF.Component
{
    /// <summary>
    /// File: ComponentExpBarSearch_RFWCPEBS1.xaml
    /// Type: Method files allow the programmer to extend the generated View files with their own methods and properties.
    /// 
    /// Body:
    /// Write here any customized method or properties
    /// This file is only generated once, those subsequent calls of the code generator will not affect it.
    /// Create a similar file for the Bar/Window to customize.
    /// 
    /// Remarks:
    /// </summary>
    public partial class ComponentExpBarSearch_RFWCPEBS1
    {
        #region Shared constructor.
        /// <summary>
        /// Shared constructor resolving localization.
        /// </summary>
        static ComponentExpBarSearch_RFWCPEBS1()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ComponentExpBarSearch_RFWCPEBS1), WPF.Component.Properties.Resources.Culture);
        }
        #endregion

        //--------------------------------------------------------------------------------
        // Method RG_SetParentProperties: Sets the view properties
        //--------------------------------------------------------------------------------
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            this.ap_FieldsPanel = Field_StackPanel;
            this.ap_SearchEntityType = typeof(ComponentEntity);
        }

        //--------------------------------------------------------------------------------
        // Method RG_ViewSwitched: Customizes each search field on view switch.
        //--------------------------------------------------------------------------------
        private void RG_ViewSwitched(string currentView)
        {
            Field_StackPanel.Children.Clear();
            switch (currentView)
            {
                case "FWCPV00":
                    Field_StackPanel.Children.Add(Field_ComponentID);
                    break;
                case "FWCPV01":
                    Field_StackPanel.Children.Add(Field_ComponentName);
                    break;
                case "FWCPV02":
                    Field_StackPanel.Children.Add(Field_Description);
                    break;
                case "FWCPV03":
                    Field_StackPanel.Children.Add(Field_ComponentReferenceName);
                    break;
                case "FWCPV90":
                    Field_StackPanel.Children.Add(Field_CreateUser);
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    break;
                case "FWCPV91":
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    break;
                case "FWCPV92":
                    Field_StackPanel.Children.Add(Field_LastChangeUser);
                    Field_StackPanel.Children.Add(Field_LastChangeDate);
                    Field_StackPanel.Children.Add(Field_LastChangeTime);
                    break;
                case "FWCPV93":
                    Field_StackPanel.Children.Add(Field_LastChangeDate);
                    Field_StackPanel.Children.Add(Field_LastChangeTime);
                    break;
            }
        }

        //--------------------------------------------------------------------------------
        // Method am_ViewSwitched: Customizes each search field on view switch.
        //--------------------------------------------------------------------------------
        protected override void am_ViewSwitched(string currentView)
        {
            RG_ViewSwitched(currentView);
        }

        //--------------------------------------------------------------------------------
        // Method am_SetParentProperties: Common view initializations
        //--------------------------------------------------------------------------------
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        //--------------------------------------------------------------------------------
        // Method am_OnInitialized: View initialization.
        //--------------------------------------------------------------------------------
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        //--------------------------------------------------------------------------------
        // Method am_AfterSubBrowserKeysLoaded: Invoked after sub-browser table's key field values have been loaded.
        //--------------------------------------------------------------------------------
        protected override void am_AfterSubBrowserKeysLoaded()
        {
            // This method is called when returning from a subbrowser, and is used to apply custom high level filters.

            // Customized code goes here.
        }

        //--------------------------------------------------------------------------------
        // Method am_BuildFilter: Constructs the filter to apply to search entity.
        //--------------------------------------------------------------------------------
        protected override OBMERA.Core.NORSAVAN.Base.AB_Query am_BuildFilter()
        {
            // Customized code goes here. Return default filter.    
            return this.ap_SearchEntity.am_BuildDefaultQuery();
        }

    } // end public partial class ComponentExpBarSearch_RFWCPEBS1
} // end namespace WPF.Component
