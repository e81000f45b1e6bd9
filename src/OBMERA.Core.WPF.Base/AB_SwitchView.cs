/*
 * Builds a toolbar with two command elements, one for switching views and one for view settings.
 * Each is configured in the constructor and added to Items. Two boolean dependency properties,
 * both defaulting to true, are bound one way to source onto each command's IsVisible, so code or
 * XAML that sets a property drives whether that command is marked visible. The selection and state
 * overrides have empty bodies and leave the toolbar unchanged.
 */
using System;
using System.Windows;
using OBMERA.Core.WPF.Base.Properties;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SwitchView : AB_ToolBar
    {
        /// <summary>
        /// Registered with a default of true; the value reaches the command only through the
        /// binding created in the constructor.
        /// </summary>
        public static readonly DependencyProperty ap_IsSwitchViewButtonVisibleProperty = DependencyProperty.Register("ap_IsSwitchViewButtonVisible", typeof(Boolean), typeof(AB_SwitchView), (new System.Windows.UIPropertyMetadata(true)));
        public static readonly DependencyProperty ap_IsViewSettingsButtonVisibleProperty = DependencyProperty.Register("ap_IsViewSettingsButtonVisible", typeof(Boolean), typeof(AB_SwitchView), (new System.Windows.UIPropertyMetadata(true)));
        
        public bool ap_IsSwitchViewButtonVisible
        {
            get { return (bool)GetValue(ap_IsSwitchViewButtonVisibleProperty); }
            set { SetValue(ap_IsSwitchViewButtonVisibleProperty, value); }
        }

        public bool ap_IsViewSettingsButtonVisible
        {
            get { return (bool)GetValue(ap_IsViewSettingsButtonVisibleProperty); }
            set { SetValue(ap_IsViewSettingsButtonVisibleProperty, value); }
        }

        /// <summary>
        /// Public fields, each holding the element for one button; both are created here and filled
        /// in by the constructor.
        /// </summary>
        public OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity ap_SwitchDataPresenter = new OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity();
        public OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity ap_ViewSettings = new OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity();
        
        public AB_SwitchView()
        {
            ap_SwitchDataPresenter.Command.CommandDescription = DescriptionResource.SwitchViews;
            ap_SwitchDataPresenter.Command.CommandID = "SWITCHVIEW"; 
            ap_SwitchDataPresenter.Command.CommandName = DescriptionResource.SwitchViews;
            ap_SwitchDataPresenter.Command.CommandImage = "np_switchview";
            ap_SwitchDataPresenter.ElementType = "COMMAND";
            ap_SwitchDataPresenter.ShowImage = true;
            ap_SwitchDataPresenter.ShowText = false;
            // OneWayToSource makes the dependency property the driving side: assigning
            // ap_IsSwitchViewButtonVisible writes into Command.IsVisible, while a change made
            // directly on IsVisible is not read back into the property.
            System.Windows.Data.Binding _IsVisibleBookmark = new System.Windows.Data.Binding("IsVisible") { Source = ap_SwitchDataPresenter.Command, Mode = System.Windows.Data.BindingMode.OneWayToSource };
            SetBinding(ap_IsSwitchViewButtonVisibleProperty, _IsVisibleBookmark);

            ap_ViewSettings.Command.CommandDescription = DescriptionResource.EditViewSettings;
            ap_ViewSettings.Command.CommandID = "VIEWSETTINGS";
            // Unlike the switch-view element, the name and the description come from different
            // resource strings here.
            ap_ViewSettings.Command.CommandName = DescriptionResource.ViewSettings;
            ap_ViewSettings.Command.CommandImage = "ViewSettings_16_16_32";
            ap_ViewSettings.ElementType = "COMMAND";
            ap_ViewSettings.ShowImage = true;
            ap_ViewSettings.ShowText = false;
            System.Windows.Data.Binding _IsVisibleBookmark1 = new System.Windows.Data.Binding("IsVisible") { Source = ap_ViewSettings.Command, Mode = System.Windows.Data.BindingMode.OneWayToSource };
            SetBinding(ap_IsViewSettingsButtonVisibleProperty, _IsVisibleBookmark1);
            // Added after both bindings are set, and in this order, so the switch-view element
            // comes first in Items.
            this.Items.Add(ap_SwitchDataPresenter);
            this.Items.Add(ap_ViewSettings);
        }

        private void AB_SwitchToolbar_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void am_PerformBindings(AB_ModuleExplorerBase moduleExplorerBase)
        {
        }

        public override void am_MultipleSelected()
        {
        }

        public override void am_NewState()
        {
        }

        public override void am_OneSelected()
        {
        }

        public override void am_OpenState()
        {
        }

        public override void am_DisplayState()
        {
        }

        public override void am_ZeroSelected()
        {
        }
    }
}
