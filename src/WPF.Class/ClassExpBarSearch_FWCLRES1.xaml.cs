/*
 * Search panel of an explorer bar for ClassEntity records. Loading the XAML registers
 * Field_StackPanel as the fields panel and ClassEntity as the search entity type. Each time the
 * view changes, the panel is emptied and refilled with only the input fields that belong to the
 * chosen view. The filter is built from the search entity's default query.
 */
namespace WPF.Class
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.AcceleratorShared;
    using NORSAVAN.ClassDataEntity;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for ClassExpBarSearch_FWCLRES1.xaml
    /// </summary>
    public partial class ClassExpBarSearch_FWCLRES1 : AB_ExplorerBarBase
    {

        /// <summary>
        /// Runs once before the type is first used and enrolls the resource culture for this
        /// control.
        /// </summary>
        static ClassExpBarSearch_FWCLRES1()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(
                typeof(ClassExpBarSearch_FWCLRES1),
                WPF.Class.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_FieldsPanel = Field_StackPanel;
            ap_SearchEntityType = typeof(ClassEntity);
        }

        /// <summary>
        /// The field controls are reused across views, so the panel is cleared first. A WPF element
        /// can have only one parent, and adding one that is still a child of the panel would throw.
        /// A view code not listed here leaves the panel empty, while for example FWCLV91 shows only
        /// the create date and create time fields.
        /// </summary>
        private void RG_ViewSwitched(string currentView)
        {

            Field_StackPanel.Children.Clear();

            // The created, last changed and deleted views include the user field. The two date
            // range variants show only the date and time fields.
            switch (currentView)
            {
                case "FWCLV00": //Key View
                    Field_StackPanel.Children.Add(Field_ClassID);
                    break;

                case "FWCLV01": //Name View
                    Field_StackPanel.Children.Add(Field_Name);
                    break;

                case "FWCLV02": //Description View
                    Field_StackPanel.Children.Add(Field_Description);
                    break;

                case "FWCLV90": //Created View
                    Field_StackPanel.Children.Add(Field_CreateUser);
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    break;

                case "FWCLV91": //Created Date Range View
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    break;

                case "FWCLV92": //Last Changed View
                    Field_StackPanel.Children.Add(Field_LastChangedUser);
                    Field_StackPanel.Children.Add(Field_LastChangedDate);
                    Field_StackPanel.Children.Add(Field_LastChangedTime);
                    break;

                case "FWCLV93": //Last Changed Date Range View
                    Field_StackPanel.Children.Add(Field_LastChangedDate);
                    Field_StackPanel.Children.Add(Field_LastChangedTime);
                    break;

                case "FWCLV94": //Deleted View
                    Field_StackPanel.Children.Add(Field_DeletedUser);
                    Field_StackPanel.Children.Add(Field_DeleteDate);
                    Field_StackPanel.Children.Add(Field_DeletedTime);
                    break;
            }

        }

        protected override void am_ViewSwitched(string currentView)
        {
            RG_ViewSwitched(currentView);
        }

        /// <summary>
        /// Unlike ClassDetail, this override does not call the base am_SetParentProperties.
        /// </summary>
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
        
        /// <summary>
        /// The returned query is produced entirely by ap_SearchEntity.am_BuildDefaultQuery, and no
        /// view-specific conditions are added here.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query Filter = new AB_Query();
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
    }
}
