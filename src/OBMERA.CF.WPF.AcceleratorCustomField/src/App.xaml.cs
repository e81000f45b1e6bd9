/*
 * Configures the WPF application on top of AB_Application. It names the Browser and Logon window
 * types for the base class, merges a shared resource dictionary from the
 * OBMERA.CF.WPF.AcceleratorCustomFieldCore assembly, and merges one extra theme dictionary from
 * that assembly whenever the theme changes.
 */
using OBMERA.CF.WPF.AcceleratorCustomField;
using OBMERA.Core.WPF.Base;
using System;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.WPF.AcceleratorCustomField
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : AB_Application
    {
        /// <summary>
        /// Assigns Type objects, not window instances, to the base class properties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.ap_MainWindowType = typeof(Browser);
            this.ap_WpfLogonType = typeof(Logon);
        }
        public override void am_LoadSupportingApplicationResources()
        {
			// The relative URI puts the assembly name before ';component', so the dictionary is
			// loaded from that assembly rather than from this one.
			am_MergeAdditionalResources(new Uri("OBMERA.CF.WPF.AcceleratorCustomFieldCore;component/Resources/" + "ApplicationResourceDictionary.xaml", UriKind.Relative));   
        }
        public override void am_SetUpThemes()
        {
        }
        public override void am_ApplySkin()
        {
            base.am_ApplySkin();
        }
        protected override void am_OnThemeChanged(string newThemeID)
        {
            // The base handling runs first, and then at most one theme dictionary is merged; an ID
            // that matches no case adds nothing.
            base.am_OnThemeChanged(newThemeID);
            switch(newThemeID)
			{
            // nameof yields the enum member name as a string, so newThemeID must equal
            // "OBMERA_GRAPHITE" exactly, because a string switch is case-sensitive.
            case nameof(eTheme.OBMERA_GRAPHITE):
			    am_MergeAdditionalResources(new Uri("OBMERA.CF.WPF.AcceleratorCustomFieldCore;component/Resources/" + "GraphiteThemeResourceDictionary.xaml", UriKind.Relative));
			break;
            case nameof(eTheme.OBMERA_SOFTBLUE):
			    am_MergeAdditionalResources(new Uri("OBMERA.CF.WPF.AcceleratorCustomFieldCore;component/Resources/" + "SoftBlueThemeResourceDictionary.xaml", UriKind.Relative));
			break;
            case nameof(eTheme.OBMERA_SOFTGREEN):
			    am_MergeAdditionalResources(new Uri("OBMERA.CF.WPF.AcceleratorCustomFieldCore;component/Resources/" + "SoftGreenThemeResourceDictionary.xaml", UriKind.Relative));
			break;
            case nameof(eTheme.OBMERA_BLACK):
			    am_MergeAdditionalResources(new Uri("OBMERA.CF.WPF.AcceleratorCustomFieldCore;component/Resources/" + "BlackThemeResourceDictionary.xaml", UriKind.Relative));
			break;
            }

        }
    }
}
