/*
 * Configures the job monitor's application object, which derives from AB_Application. It registers
 * Browser as the main window type and Logon as the logon type. It merges a shared resource
 * dictionary from WPF.JobMonitorCore, and when the theme changes it also merges a dictionary for
 * that theme.
 */
using OBMERA.Core.WPF.LogonBase;
using OBMERA.Core.WPF.Base;
using WPF.AcceleratorMain;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Resources;

namespace WPF.JobMonitor
{
	public partial class App : AB_Application
	{
		override protected void am_SetParentProperties()
		{
			// The window is given as a Type, not as an instance.
			ap_MainWindowType = typeof( Browser);
			ap_WpfLogonType = typeof( Logon);
		}

		override public void am_LoadSupportingApplicationResources()
		{
			am_MergeAdditionalResources( new Uri("WPF.JobMonitorCore;component/Resources/ApplicationResourceDictionary.xaml", UriKind.Relative));
		}

		override public void am_SetUpThemes()
		{
		}

		override public void am_ApplySkin()
		{
			base.am_ApplySkin();
		}

		override protected void am_OnThemeChanged( string newThemeID)
		{
			// The base handling runs first, and the dictionary for the matching theme is merged
			// after it.
			base.am_OnThemeChanged( newThemeID);
			switch ( newThemeID)
			{
				case "OBMERA_GRAPHITE":
						am_MergeAdditionalResources( new Uri("WPF.JobMonitorCore;component/Resources/GraphiteThemeResourceDictionary.xaml", UriKind.Relative));
					break;
				case "OBMERA_SOFTBLUE":
						am_MergeAdditionalResources( new Uri("WPF.JobMonitorCore;component/Resources/SoftBlueThemeResourceDictionary.xaml", UriKind.Relative));
					break;
				case "OBMERA_SOFTGREEN":
						am_MergeAdditionalResources( new Uri("WPF.JobMonitorCore;component/Resources/SoftGreenThemeResourceDictionary.xaml", UriKind.Relative));
					break;
				case "OBMERA_BLACK":
						am_MergeAdditionalResources( new Uri("WPF.JobMonitorCore;component/Resources/BlackThemeResourceDictionary.xaml", UriKind.Relative));
					break;
				// Any other theme ID, including null, merges no extra dictionary.
				default:
					break;
			}
		}



	}
}
