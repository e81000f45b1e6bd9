using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.SharedResources;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Class representing a New tab module explorer
    /// </summary>
    [TemplatePart(Name = "PART_RecentModules", Type = typeof(ItemsControl))]
    public class AB_ModuleExplorerNewTab : AB_ModuleExplorerBase
    {
        #region Class Fields

        /// <summary>
        /// The framework view model
        /// </summary>
        AB_FrameworkViewModel _frameworkViewModel;

        #endregion Class Fields

        #region Class Constructors

        /// <summary>
        /// Initializes static members of the <see cref="AB_ModuleExplorerNewTab"/> class.
        /// </summary>
        static AB_ModuleExplorerNewTab()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_ModuleExplorerNewTab), new FrameworkPropertyMetadata(typeof(AB_ModuleExplorerNewTab)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_ModuleExplorerNewTab"/> class.
        /// </summary>
        public AB_ModuleExplorerNewTab()
        {
            this.SetResourceReference(StyleProperty, "AB_ModuleExplorerNewTabStyle");
            _frameworkViewModel = new AB_FrameworkViewModel();
        }

        #endregion Class Constructors

        #region Class Method Overrides

        /// <summary>
        /// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // We Call the base class first.
            base.OnApplyTemplate();

            // Set the Recently Used Modules Datagrid.
            ItemsControl recents = this.Template.FindName("PART_RecentModules", this) as ItemsControl;

            // Did we grab it successfully?
            if(recents != null)
            {
                var recentModules = _frameworkViewModel.am_FetchRecentModules().Take(8);
                ObservableCollection<AB_ModuleEntity> oRecents = recentModules.am_ToObservable();

                 
                // Set the Items Source for the list of projects.
                recents.ItemsSource = oRecents;

                //bind recentModules commandbutton's command.
                recents.AddHandler(Button.ClickEvent, new RoutedEventHandler(Button_Click));                                
            }
        }

        private void Button_Click(object sender, RoutedEventArgs args)
        {
            Button button = (Button)args.OriginalSource;
            AB_ModuleEntity recentModuleEntity = (AB_ModuleEntity)button.DataContext;
            AB_SystemController.am_SetAppAndModule(recentModuleEntity.ApplicationNumber, recentModuleEntity.ModuleNumber, true);
        }
        #endregion Class Method Overrides
    }
}
