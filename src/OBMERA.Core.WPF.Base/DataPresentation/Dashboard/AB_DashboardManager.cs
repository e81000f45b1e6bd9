/*
 * Takes a one-time copy of the parts the dashboard returns from am_GetManagedDashboardParts and
 * holds them in an observable collection.
 */
using System.Collections.ObjectModel;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
	public class AB_DashboardManager
	{
		public ObservableCollection<AB_DashboardPart> ap_DashboardParts { get; set; }

		public AB_DashboardManager(AB_Dashboard dashboardToManage)
		{
			ap_DashboardParts = new ObservableCollection<AB_DashboardPart>(dashboardToManage.am_GetManagedDashboardParts());
		}
	}
}
