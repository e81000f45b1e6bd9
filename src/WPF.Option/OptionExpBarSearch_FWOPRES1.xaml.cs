/*
 * Builds the explorer-bar search panel for option entities. It hands its stack panel and the
 * option entity type to the base class. When the base reports a view switch, it refills the panel
 * with the search fields for that view: one field for most codes, or a user, date and time group,
 * or just date and time, for the others. The filter it returns is the search entity's default
 * query.
 */
using System;
using System.Windows;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.OptionViewModel;

namespace WPF.Option
{
    /// <summary>
    /// Interaction logic for OptionExpBarSearch_FWOPRES1.xaml
    /// </summary>
    public partial class OptionExpBarSearch_FWOPRES1 : AB_ExplorerBarBase
    {
        #region Initialization Methods ---------------------------

        static OptionExpBarSearch_FWOPRES1()
        {
            // Enrolls this type's resource culture once, before the class is first used.
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionExpBarSearch_FWOPRES1), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            // The base class receives the same panel that view switching later refills.
            ap_FieldsPanel = Field_StackPanel;
            ap_SearchEntityType = typeof(AB_OptionEntity);
        }

        private void RG_ViewSwitched(String currentView)
        {
            // Clearing first stops fields from earlier views from piling up. A WPF element can
            // have only one parent panel, so a field must be removed before it can be added again.
            Field_StackPanel.Children.Clear();

            // A view code with no matching case leaves the panel empty. For example, switching
            // from FWOPV90 to FWOPV91 clears the user, date and time fields, then adds back only
            // date and time.
            switch (currentView)
            {
                case "FWOPV00":
                    Field_StackPanel.Children.Add(Field_OptionID);
                    
                    break;
                
                case "FWOPV01":
                    Field_StackPanel.Children.Add(Field_NameLabel);
                    
                    break;
                
                case "FWOPV02":
                    Field_StackPanel.Children.Add(Field_DescriptionHint);
                    
                    break;
                
                case "FWOPV03":
                    Field_StackPanel.Children.Add(Field_OptionLocation);
                    
                    break;
                
                case "FWOPV04":
                    Field_StackPanel.Children.Add(Field_OptionTag);
                    
                    break;
                
                case "FWOPV90":
                    Field_StackPanel.Children.Add(Field_CreateUser);
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    
                    break;

                case "FWOPV91":
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    
                    break;
                
                case "FWOPV92":
                    Field_StackPanel.Children.Add(Field_LastChangedUser);
                    Field_StackPanel.Children.Add(Field_LastChangedDate);
                    Field_StackPanel.Children.Add(Field_LastChangedTime);
                    
                    break;

                case "FWOPV93":
                    Field_StackPanel.Children.Add(Field_LastChangedDate);
                    Field_StackPanel.Children.Add(Field_LastChangedTime);
                    
                    break;
            }
        }
        /// <summary>
        /// Replaces the base hook without calling it, so the field layout comes only from
        /// RG_ViewSwitched.
        /// </summary>
        protected override void am_ViewSwitched(String currentView)
        {
            RG_ViewSwitched(currentView);
        }

        /// <summary>
        /// The base am_SetParentProperties is not called here, so only the panel and search entity
        /// type are set.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        #endregion Initialization Methods ------------------------
        #region Custom Methods -----------------------------------

        /// <summary>
        /// No action runs after the sub-browser keys are loaded.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query Query = new AB_Query();

            // The returned filter comes entirely from the search entity's default query.
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
        #endregion Custom Methods --------------------------------
    }
}
