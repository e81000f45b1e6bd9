/*
 * A dialog that builds an AB_DashboardManager from the given dashboard and lists that manager's
 * parts in DashboardPartVisibilityListBox once its template is applied.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
	/// <summary>
	/// Interaction logic for AB_DashboardManagementWindow.xaml
	/// </summary>

	public partial class AB_DashboardManagementWindow : AB_DialogBase
	{
		#region Dependency Properties

		#region ap_DashboardManager

		public AB_DashboardManager DashboardManager
		{
			get { return (AB_DashboardManager)GetValue(ap_DashboardManagerProperty); }
			set { SetValue(ap_DashboardManagerProperty, value); }
		}

		public static DependencyProperty ap_DashboardManagerProperty = DependencyProperty.Register("ap_DashboardManager", typeof(AB_DashboardManager), typeof(AB_DashboardManagementWindow), new PropertyMetadata(null));

		#endregion

		#endregion

		public AB_DashboardManagementWindow(AB_Dashboard dashboardToManage)
		{
			// The manager is set before InitializeComponent, so it already exists when the XAML
			// loads.
			DashboardManager = new AB_DashboardManager(dashboardToManage);
			InitializeComponent();
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			_LoadManagementWindow();		
		}

		private void _LoadManagementWindow()
		{
			// The list box is given the manager's collection instance itself, so changes to that
			// collection show up in the list.
			DashboardPartVisibilityListBox.ItemsSource = DashboardManager.ap_DashboardParts;
		}
	}
}
