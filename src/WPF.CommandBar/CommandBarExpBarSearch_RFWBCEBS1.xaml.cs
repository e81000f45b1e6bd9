using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;

namespace WPF.CommandBar
{
   /// <summary>
   /// Interaction logic for CommandBarExpBarSearch_RFWBCEBS1.xaml
   /// </summary>
   public partial class CommandBarExpBarSearch_RFWBCEBS1 : AB_ExplorerBarBase
   {
      #region Constructors

      /// <summary>
      /// Static Constructor
      /// </summary>
      static CommandBarExpBarSearch_RFWBCEBS1()
      {
            RG_StaticInit();
      }

      public CommandBarExpBarSearch_RFWBCEBS1()
      {
      }

      #endregion

      #region Parent Overrides

        private static void RG_StaticInit()
        {
            //Instantiate resource engine by passing the resource file type
            AB_SystemController.ap_SystemPropertyMethods
                .am_EnrollResourceCultureInfo(typeof(WPF.CommandBar.CommandBarExpBarSearch_RFWBCEBS1),
                WPF.CommandBar.Properties.Resources.Culture);
        }

        /// <summary>
        /// Sets the fields panel and the search entity type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();

            base.ap_FieldsPanel = Field_StackPanel;
            base.ap_SearchEntityType = typeof(AB_CommandBarEntity);
        }

        /// <summary>
        /// Shows the search fields that belong to the selected view.
        /// </summary>
        /// <param name="currentView"></param>
        private void RG_ViewSwitched(string currentView)
        {
            this.Field_StackPanel.Children.Clear();
            switch (currentView)
            {
                case "FWBCV03":
                    this.Field_StackPanel.Children.Add(Field_CommandBarName);
                    break;
                case "FWBCV02":
                    this.Field_StackPanel.Children.Add(this.Field_Type);
                    break;
                case "FWBCV01":
                    this.Field_StackPanel.Children.Add(this.Field_CommandBarNumber);
                    break;
                case "FWBCV04":
                    this.Field_StackPanel.Children.Add(this.Field_CommandBardescription);
                    this.Field_StackPanel.Children.Add(this.Field_CommandBarNumber);
                    this.Field_StackPanel.Children.Add(this.Field_CommandBarName);
                    this.Field_StackPanel.Children.Add(this.Field_Type);
                    break;
                case "FWBCV07":
                    this.Field_StackPanel.Children.Add(this.Field_CommandBardescription);
                    break;
                case "CommandBar_Dropdown":
                    //Used for the Command Bar dropdown: the ReferenceLocation is displayed but disabled
                    this.Field_StackPanel.Children.Add(this.Field_ReferenceLocation);
                    this.Field_StackPanel.Children.Add(this.Field_CommandBardescription);
                    this.Field_ReferenceLocation.ap_FieldTextBox.IsEnabled = false;
                    break;


            }
        }

       /// <summary>
       /// Invoked when the user has selected a view. A view is like a specialized search on a particular data field(s).
       /// Its like having quick filters which are readily available rather than having to input all the fields.
       /// </summary>
       /// <param name="currentView"></param>
       protected override void am_ViewSwitched(string currentView)
       {
            this.RG_ViewSwitched(currentView);

        }
        
       /// <summary>
       /// A user defined override to set the accelerators about the Detail, DropDown, Search and Other Entity Types.
       /// The Search Entity Type is used to find out the Entity which is used during the search task,
       /// its value needs to be set here.
       /// </summary>
       protected override void am_SetParentProperties()
       {
           this.RG_SetParentProperties();
       }

       /// <summary>
       /// Invoked after the Explorerbar is completely loaded and other accelerator framework based initialization is completed.     
       /// </summary>
       protected override void am_OnInitialized()
       {
          base.am_OnInitialized();
       }
       protected override void am_AfterSubBrowserKeysLoaded()
       {
       }
       #endregion

        #region Search Overrides

        /// <summary>
        /// This is invoked by the framework prior to fetching the keys when a user hits F9 or when the search auto-triggers (as decided by the user)
        /// or when you decide to write some custom code to invoke the search task. 
        /// 
        /// The below provided code base is a default, you are welcome to change this. There is no need to use the standard query structure to get data back from the system.
        /// 
        /// The key here is to write your own wrapper method which can be used by other programs or maintenance programs or even by this Task to fetch the query statement.
        /// </summary>
        /// <returns>A query object is returned which will be used to invoke a LINQ statement</returns>      
       protected override AB_Query am_BuildFilter()
       {         
          return base.ap_SearchEntity.am_BuildDefaultQuery();
       }
      #endregion

    }
}
