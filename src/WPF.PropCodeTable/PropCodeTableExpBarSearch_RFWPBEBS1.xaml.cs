using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using System.Windows.Controls;

namespace WPF.PropCodeTable
{
    /// <summary>
    /// Search Explorer Bar for Property Code Tables object.
    /// Interaction logic for PropCodeTableExpBarSearch_RFWPBEBS1.xaml
    /// </summary>
    public partial class PropCodeTableExpBarSearch_RFWPBEBS1 : AB_ExplorerBarBase
    {
        // This static constructor will be called once when the class is loaded.
        // It is executed before the class's default construtor is called.
        static PropCodeTableExpBarSearch_RFWPBEBS1()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropCodeTableExpBarSearch_RFWPBEBS1),
                                                       WPF.PropCodeTable.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();            // Required!!

            // ------- Mandatory for All ExpBars -------------
            ap_FieldsPanel = Field_StackPanel;

            // ------- Optionsal for this ExpBar -------------
            ap_SearchEntityType = typeof(NORSAVAN.PropCodeTableDataEntity.PropCodeTableEntity);

        }

        private void RG_ViewSwitched(string currentView)
        {
            Field_StackPanel.Children.Clear();
            switch (currentView)
            {
                case "FWPBV00":    // Property Code Table key.
                    Field_StackPanel.Children.Add(Field_PropertyCodeTableID);
                    break;

                case "FWPBV01":    // Table
                    Field_StackPanel.Children.Add(Field_PropertyCodeTable);
                    break;

                case "FWPBV02":    // Description.
                    Field_StackPanel.Children.Add(Field_Description);
                    break;

                case "FWPBV03":    // By Object
                    Field_StackPanel.Children.Add(Field_ObjectID);           // Hidden
                    Field_StackPanel.Children.Add(Field_PropertyCodeTable);
                    break;

                case "FWPBV04":    // By Property Type
                    Field_StackPanel.Children.Add(Field_PropertyTypeID);     // Hidden
                    Field_StackPanel.Children.Add(Field_PropertyCodeTable);
                    break;

                case "FWPBV90":   // Create
                    Field_StackPanel.Children.Add(Field_CreateUser);
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    break;

                case "FWPBV91":   // Create Date
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    break;

                case "FWPBV92":    // Last Change
                    Field_StackPanel.Children.Add(Field_LastChangeUser);
                    Field_StackPanel.Children.Add(Field_LastChangeDate);
                    Field_StackPanel.Children.Add(Field_LastChangeTime);
                    break;

                case "FWPBV93":
                    Field_StackPanel.Children.Add(Field_LastChangeDate);
                    Field_StackPanel.Children.Add(Field_LastChangeTime);
                    break;

            }
        }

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
            // Do custom initialization code.
            base.am_OnInitialized();
        }


        /// <summary>
        /// This method is executed by the base to allow for processing after all keys have been collected.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {

        }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query query = new AB_Query();
            return (ap_SearchEntity.am_BuildDefaultQuery());
        }

    }
}
