using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using WPF.OptionRef.Properties;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// Region: Using Section
/// Description: Include all ussing namespaces references.
/// </summary>
#region Using


#endregion

/// <summary>
/// Region: Namespace Section
/// Description: All module classes references must include under module namespace.
/// </summary>
#region OptionRef Module Namespace
namespace WPF.OptionRef
{
    /// <summary>
    /// Region: Class Section
    /// Description: All Detail classes must be included under one Detail Class Header Region.
    /// </summary>
    #region OptionRef Drilldown Query Class
    public partial class OptionRefExpBarSearch_FWORRES1 : AB_ExplorerBarBase
    {
        #region OptionRef Drilldown Query Class Definition
        static OptionRefExpBarSearch_FWORRES1()
        {
            RG_StaticInit();
        }
        
        //NOTE - Don't forget to call StaticInit from constructor
        private static void RG_StaticInit()
        {
            //Initialize all resurces of this module
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(
                typeof(OptionRefExpBarSearch_FWORRES1), Properties.Resources.Culture
                );
        }


        #region Set Parent Properties
        public OptionRefExpBarSearch_FWORRES1()
            : base()
        {

        }

        private void RG_SetParentProperties()
        {
            //Call to Initialize XAML Components
            this.InitializeComponent();

            //Assign the Field Panel for the query fields
            ap_FieldsPanel = Field_StackPanel;

            //Assign the Search Entity
            ap_SearchEntityType = typeof(AB_OptionRefEntity);
        }

        private void RG_ViewSwitched(string currentView)
        {
            Field_StackPanel.Children.Clear();
            switch (currentView)
            {
                case "FWORV90":
                    Field_StackPanel.Children.Add(Field_CreateUser);
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    Field_StackPanel.Children.Add(Field_ReferenceType);
                    Field_StackPanel.Children.Add(Field_ReferenceExtension);
                    Field_StackPanel.Children.Add(Field_ReferenceKey);

                    break;

                case "FWORV91":
                    Field_StackPanel.Children.Add(Field_CreateDate);
                    Field_StackPanel.Children.Add(Field_CreateTime);
                    Field_StackPanel.Children.Add(Field_ReferenceType);
                    Field_StackPanel.Children.Add(Field_ReferenceExtension);
                    Field_StackPanel.Children.Add(Field_ReferenceKey);

                    break;

                case "FWORV92":
                    Field_StackPanel.Children.Add(Field_LastChangedUser);
                    Field_StackPanel.Children.Add(Field_LastChangedDate);
                    Field_StackPanel.Children.Add(Field_LastChangedTime);
                    Field_StackPanel.Children.Add(Field_ReferenceType);
                    Field_StackPanel.Children.Add(Field_ReferenceExtension);
                    Field_StackPanel.Children.Add(Field_ReferenceKey);

                    break;

                case "FWORV93":
                    Field_StackPanel.Children.Add(Field_LastChangedDate);
                    Field_StackPanel.Children.Add(Field_LastChangedTime);
                    Field_StackPanel.Children.Add(Field_ReferenceType);
                    Field_StackPanel.Children.Add(Field_ReferenceExtension);
                    Field_StackPanel.Children.Add(Field_ReferenceKey);

                    break;

                case "FWOR":
                    Field_StackPanel.Children.Add(Field_ReferenceType);
                    Field_StackPanel.Children.Add(Field_ReferenceExtension);
                    Field_StackPanel.Children.Add(Field_ReferenceKey);
                    break;

                case "FWORV03":
                    Field_StackPanel.Children.Add(Field_OptionGroupID);
                    Field_StackPanel.Children.Add(Field_ReferenceType);
                    Field_StackPanel.Children.Add(Field_ReferenceExtension);
                    Field_StackPanel.Children.Add(Field_ReferenceKey);
                    break;

                case "FWORV04":
                    Field_StackPanel.Children.Add(Field_ReferenceType);
                    Field_StackPanel.Children.Add(Field_ReferenceKey);
                    Field_StackPanel.Children.Add(Field_ReferenceExtension);
                    break;





                default:
                    break;
            }
        }

        #region Parent Implement Members
        //Implement Parent's 'am_ViewSwitched' method in the derived class by overriding it.
        protected override void am_ViewSwitched(string currentView)
        {
            //Call Local Context's am_ViewSwitched 
            RG_ViewSwitched(currentView);
        }

        //Implement Parent's 'am_SetParentProperties' method in the derived class by overriding it.
        protected override void am_SetParentProperties()
        {
            //Call Local Context's am_SetParentProperties 
            RG_SetParentProperties();
        }
        #endregion
        #endregion

        #region On Post Initialized
        protected override void am_OnInitialized()
        {
            //Add overriding code here that you want to invoke before base's on initialized

            //Invoking base event handling
            base.am_OnInitialized();

            //Add overriding code here that you want to invoke after base's on initialized
        }
        #endregion
        #endregion

        #region Post Search
        protected override void am_AfterSubBrowserKeysLoaded()
        {

        }
        #endregion

        #region Build Filter
        protected override AB_Query am_BuildFilter()
        {
            AB_Query Query = new AB_Query();

            return ap_SearchEntity.am_BuildDefaultQuery();
        }

        #endregion
    }
    #endregion
}
#endregion
