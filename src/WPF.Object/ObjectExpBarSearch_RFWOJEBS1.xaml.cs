using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ObjectDataEntity;
using OBMERA.Core.WPF.Base;
using WPF.Object.Properties;
using OBMERA.Core.NORSAVAN.Base;

namespace WPF.Object
{
    /// <summary>
    ///  Class <c>ObjectExpBarSearch_RFWOJEBS1</c> Interaction logic for ObjectExpBarSearch_RFWOJEBS1.xaml
    ///  Standard Advantage Property Codes Explorer Bar Search File.
    /// </summary>

    public partial class ObjectExpBarSearch_RFWOJEBS1 : AB_ExplorerBarBase
    {
        #region Setup
        /// <summary>
        ///  Initializes the static members of the <see cref="WPF.Object.ObjectExpBarSearch_RFWOJEBS1"/> class.
        /// </summary>
        static ObjectExpBarSearch_RFWOJEBS1()
        {
            //Static initialization for this view

            RG_StaticInit();
        }

        /// <summary>
        /// <c>RG_StaticInit</c> Generated Static Constructor
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.Object.ObjectExpBarSearch_RFWOJEBS1), Properties.Resources.Culture);
        }

        /// <summary>
        /// <c>RG_SetParentProperties</c> Generated code for method: ap_SetParentPropertiesProc
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            // No security level group
            this.ap_FieldsPanel = Field_StackPanel;
            this.ap_SearchEntityType = typeof(ObjectEntity);
        }
        #endregion

        #region Virtual Methods

        /// <summary>
        /// <c>RG_ViewSwitched</c> View Switched Command Proc.
        /// </summary>
        private void RG_ViewSwitched(string currentView)
        {
            Field_StackPanel.Children.Clear();

            switch (currentView)
            {
                case "FWOJV00":
                    Field_StackPanel.Children.Add(Field_ObjectID);

                    break;
                case "FWOJV01":
                    Field_StackPanel.Children.Add(Field_ObjectName);

                    break;
                case "FWOJV02":
                    Field_StackPanel.Children.Add(Field_ObjectDescription);

                    break;
                case "FWOJV90":
                    Field_StackPanel.Children.Add(Field_CreateUser);
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);

                    break;
                case "FWOJV91":
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);

                    break;
                case "FWOJV92":
                    Field_StackPanel.Children.Add(Field_LastChangeUser);
                    Field_StackPanel.Children.Add(Field_LastChangeDate);
                    Field_StackPanel.Children.Add(Field_LastChangeTime);

                    break;
                case "FWOJV93":
                    Field_StackPanel.Children.Add(Field_LastChangeDate);
                    Field_StackPanel.Children.Add(Field_LastChangeTime);

                    break;
            }
        }

        /// <summary>
        /// <c>am_ViewSwitched</c> View Switched Command Proc.27.
        /// </summary>
        protected override void am_ViewSwitched(string currentView)
        {
            RG_ViewSwitched(currentView);
        }

        /// <summary>
        /// <c>am_SetParentProperties</c> Method ap_SetParentProperties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// <c>am_OnInitialized</c> Method ap_OnInitialized.28.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// <c>am_AfterSubBrowserKeysLoaded</c> Method ap_AfterSubBrowserKeysLoaded.38.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// <c>am_BuildFilter</c> Method ap_BuildFilter.16.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query FilterExpression = new AB_Query();

            FilterExpression = this.ap_SearchEntity.am_BuildDefaultQuery();

            return FilterExpression;
        }
        #endregion
    }
}
