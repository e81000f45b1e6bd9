/*
 * Keeps a fixed list of fullscreen wrappers and tracks one of them as active; only the active part
 * is opened or closed fullscreen. The constructor picks the first part matching the selector as
 * active, or simply the first part. Switching parts while fullscreen closes the old part and opens
 * the new one. Next and previous lookups wrap around the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
	/// <summary>
	/// Class is responsible for managing the fullscreen state of AB_DashboardFullscreenPart objects
	/// </summary>

	public class AB_DashboardFullscreenManager : INotifyPropertyChanged
	{
		#region INotifyPropertyChanged stuff

		public event PropertyChangedEventHandler PropertyChanged;
		protected void am_NotifyPropertyChanged(string propName)
		{
			if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}

		#endregion



		#region Public Props

		/// <summary>
		/// Filled once by the constructor; its order is the order used by the next and previous
		/// lookups.
		/// </summary>
		public ObservableCollection<AB_DashboardFullscreenPart> ap_DashboardParts { get; protected set; }

		public IEnumerable<AB_DashboardFullscreenPart> ap_AvailableDashboardParts
		{
			get { foreach(var widget in ap_DashboardParts)
				{
					// Evaluated again on every enumeration, so a part that is later hidden or
					// collapsed drops out of navigation with no rebuild.
					if(widget.ap_DashboardPart.ap_IsExpandable == true && widget.ap_DashboardPart.Visibility == Visibility.Visible) yield return widget;
				}
			}
		}

		public AB_DashboardFullscreenPart ap_ActiveDashboardPart { get; private set; }

		private bool _AllowNavigation = true;
		public bool ap_AllowNavigation
		{
			get { return _AllowNavigation; }
			set{ _AllowNavigation = value; am_NotifyPropertyChanged("ap_AllowNavigation"); }
		}

		public bool ap_IsFullscreenWindowOpen
		{
			get { return ap_DashboardParts.Any(w => w.ap_IsFullscreen); }
		}

		#endregion



		public AB_DashboardFullscreenManager(IEnumerable<AB_DashboardFullscreenPart> dashboardParts, Func<AB_DashboardFullscreenPart, bool> activeDashboardPartSelector = null)
		{
			ap_DashboardParts = new ObservableCollection<AB_DashboardFullscreenPart>();
			// The default selector accepts every part, so the first one becomes active. With no
			// parts, or no match, there is no active part and open or close calls do nothing.
			if(activeDashboardPartSelector == null) activeDashboardPartSelector = _ => true;

			foreach(var part in dashboardParts) ap_DashboardParts.Add(part);

			var activePart = ap_DashboardParts.FirstOrDefault(activeDashboardPartSelector);
			// Goes through the checked overload, so a match without fullscreen content is not made
			// active.
			if(activePart != null) am_SetActiveDashboardPart(activePart);
		}

		public void am_OpenActiveDashboardPart()
		{
			if(ap_ActiveDashboardPart == null) return;

			ap_ActiveDashboardPart.am_Open();
			_SetExpandedStateOnFullscreenPart(ap_ActiveDashboardPart, true);
		}

		public void am_CloseActiveDashboardPart()
		{
			if(ap_ActiveDashboardPart == null) return;

			ap_ActiveDashboardPart.am_Close();
			_SetExpandedStateOnFullscreenPart(ap_ActiveDashboardPart, false);
		}

		private void _SetExpandedStateOnFullscreenPart(AB_DashboardFullscreenPart fullscreenPart, bool expandedState)
		{
			if(fullscreenPart == null) return;

			// For parts with a fullscreen alias, the original part's expanded state is set as well
			fullscreenPart.ap_FullscreenDashboardPart.ap_IsExpanded = expandedState;
			if(fullscreenPart.ap_HasFullscreenAlias) fullscreenPart.ap_DashboardPart.ap_IsExpanded = expandedState;
		}

		public bool am_SetActiveDashboardPart(AB_DashboardPart dashboardPart)
		{
			// Matches on the original part, never the alias. An unknown part gives null, and so a
			// false result.
			var fullscreenPart = ap_DashboardParts.FirstOrDefault(part => part.ap_DashboardPart == dashboardPart);
			return am_SetActiveDashboardPart(fullscreenPart);
		}

		public bool am_SetActiveDashboardPart(AB_DashboardFullscreenPart fullscreenPart)
		{
			// True also when the part is already active; in that case nothing changes.
			var canSwitch = fullscreenPart != null && fullscreenPart.ap_FullscreenContent != null && ap_DashboardParts.Contains(fullscreenPart);

			if(canSwitch && ap_ActiveDashboardPart != fullscreenPart) _SetActiveDashboardPart(fullscreenPart);

			return canSwitch;
		}

		private void _SetActiveDashboardPart(AB_DashboardFullscreenPart newWidget)
		{
			// Enable fullscreen of new part only if old part was fullscreen

			var wasFullscreen = ap_ActiveDashboardPart != null && ap_ActiveDashboardPart.ap_IsFullscreen;
			// Close must run while the old part is still active, because it acts on
			// ap_ActiveDashboardPart.
			if(wasFullscreen) am_CloseActiveDashboardPart();
			
			ap_ActiveDashboardPart = newWidget;
			if(wasFullscreen) am_OpenActiveDashboardPart();
		}

		public AB_DashboardFullscreenPart am_GetNextDashboardPart(bool returnNonExpandableParts = false)
		{
			// The filtered sequence is copied into a list so that IndexOf and indexing work on it.
			var partsSource = returnNonExpandableParts ? ap_DashboardParts : new ObservableCollection<AB_DashboardFullscreenPart>(ap_AvailableDashboardParts);

			if(ap_ActiveDashboardPart == null) return null;
			else if(partsSource.Count() <= 1) return ap_ActiveDashboardPart;
			
			// An active part missing from the filtered list gives -1 + 1 = 0, which is the first
			// part. With three parts and the active part at index 2, the index becomes 3 and wraps
			// to 0.
			var indexOfCurrentWidget = partsSource.IndexOf(ap_ActiveDashboardPart) + 1;
			if(!(indexOfCurrentWidget < partsSource.Count)) indexOfCurrentWidget = 0;
			return partsSource[indexOfCurrentWidget];
		}

		public AB_DashboardFullscreenPart am_GetPreviousDashboardPart(bool returnNonExpandableParts = false)
		{
			var partsSource = returnNonExpandableParts ? ap_DashboardParts : new ObservableCollection<AB_DashboardFullscreenPart>(ap_AvailableDashboardParts);

			if(ap_ActiveDashboardPart == null) return null;
			else if(partsSource.Count <= 1) return ap_ActiveDashboardPart;

			// An active part missing from the list gives -2, which is the last part. Index 0 gives
			// -1, which wraps to Count - 1.
			var currWidgetIndex = partsSource.IndexOf(ap_ActiveDashboardPart) - 1;
			if(currWidgetIndex < 0) currWidgetIndex = partsSource.Count - 1;	// Last widget
			return partsSource[currWidgetIndex];
		}
	}
}
