/*
 * Builds the explorer-bar search panel for option tab records. The XAML declares every field
 * inside Field_StackPanel. Each time the base switches view, the panel is cleared and refilled
 * with only that view's fields, always starting with Field_OptionType. Whatever the user enters,
 * am_BuildFilter returns the search entity's default query narrowed to records whose OptionType
 * equals "Option Tab". That is the value the detail form presets and the drop-down uses by
 * default.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.WPF.Base;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.OptionTab
{
    /// <summary>
    /// Interaction logic for OptionTabExpBarSearch_FWOGRES1.xaml
    /// </summary>
    public partial class OptionTabExpBarSearch_FWOGRES1 : AB_ExplorerBarBase 
    {
        #region Static Constructors and Initializers

        static OptionTabExpBarSearch_FWOGRES1()
        {
            RG_StaticInit();
        }
        #endregion

        #region Private Static Methods

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionTabExpBarSearch_FWOGRES1), Properties.Resources.Culture);
        }

        /// <summary>
        /// InitializeComponent must run first so Field_StackPanel exists before it is given to the
        /// base as the fields panel.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_FieldsPanel = Field_StackPanel;
            ap_SearchEntityType = typeof(AB_OptionTabEntity);
        }

        private void RG_ViewSwitched(string currentView)
        {
            // Clearing detaches every field first, which WPF needs before an element can be added
            // to a panel again; a view ID not listed below leaves the panel empty.
            Field_StackPanel.Children.Clear();
            switch(currentView)
            {
                #region Search Views
                case "FWOGV00":  //Search Option Tab By Option Type  
                Field_StackPanel.Children.Add(Field_OptionType);
                 break;
                #endregion
                
                #region Filter Views
                case "FWOGV01":  //Option Tab Name Filter  
                Field_StackPanel.Children.Add(Field_OptionType);
                Field_StackPanel.Children.Add(Field_Name);
                 break;
                case "FWOGV02":  //Option Tab Description Filter  
                Field_StackPanel.Children.Add(Field_OptionType);
                Field_StackPanel.Children.Add(Field_Description);
                 break;
                #endregion

                #region Audit Views
                // Audit views pair the option type with user, date and time fields; FWOGV91 and
                // FWOGV93 leave out the user field.
                case "FWOGV90":  //Create User Date Time Audit  
                Field_StackPanel.Children.Add(Field_OptionType);
                Field_StackPanel.Children.Add(Field_CreateUser);
                Field_StackPanel.Children.Add(Field_CreateDate);
                Field_StackPanel.Children.Add(Field_CreateTime);
                 break;
                case "FWOGV91":  //Create Date Time Audit  
                Field_StackPanel.Children.Add(Field_OptionType);
                Field_StackPanel.Children.Add(Field_CreateDate);
                Field_StackPanel.Children.Add(Field_CreateTime);
                 break;
                case "FWOGV92":  //Last Changed User Date Time Audit  
                Field_StackPanel.Children.Add(Field_OptionType);
                Field_StackPanel.Children.Add(Field_LastChangedUser);
                Field_StackPanel.Children.Add(Field_LastChangedDate);
                Field_StackPanel.Children.Add(Field_LastChangedTime);
                 break;
                case "FWOGV93":  //Last Changed Date Time Audit  
                Field_StackPanel.Children.Add(Field_OptionType);
                Field_StackPanel.Children.Add(Field_LastChangedDate);
                Field_StackPanel.Children.Add(Field_LastChangedTime);
                 break;
                #endregion
                
            }
        }
        #endregion

        #region Overridables

        protected override void am_ViewSwitched(string currentView)
        {
			RG_ViewSwitched(currentView);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {

        }


        protected override AB_Query am_BuildFilter()
        {
            AB_Query query = new AB_Query();


            // The result is ap_SearchEntity's default query plus a fixed equality on OptionType,
            // so records of any other option type are excluded from this bar's results.
            AB_Query filterQuery = ap_SearchEntity.am_BuildDefaultQuery();
            filterQuery.am_AddWhereClause(AB_OptionTabEntity.OptionTypeProperty.ap_PropertyName,
                "=", "Option Tab");

            return filterQuery;
        }

        #endregion

    }
}
