/*
 * Wraps one dashboard part together with the container that shows it fullscreen. Opening maximizes
 * the displayed part, which is the alias if one was given, otherwise the original. It then adds
 * that part's content to the container and raises ae_Detached. Closing undoes both steps in
 * reverse order and raises ae_Reattached. The guards on ap_IsFullscreen make repeated open or
 * close calls do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
	public class AB_DashboardFullscreenPart : INotifyPropertyChanged
	{
		public event EventHandler ae_Detached;
		public event EventHandler ae_Reattached;

		#region INotifyPropertyChanged stuff

		public event PropertyChangedEventHandler PropertyChanged;
		protected void am_NotifyPropertyChanged(string propName)
		{
			if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}

		#endregion



		#region Public Props

		public AB_DashboardPart ap_DashboardPart { get; private set; }

		public UIElementCollection ap_FullscreenContainer { get; private set; }

		public AB_DashboardPart ap_FullscreenAlias { get; private set; }
		public bool ap_HasFullscreenAlias { get { return ap_FullscreenAlias != null; } }

		/// <summary>
		/// When an alias exists, it replaces the original for everything shown fullscreen,
		/// including the content and the maximize and minimize calls.
		/// </summary>
		public AB_DashboardPart ap_FullscreenDashboardPart { get { return ap_HasFullscreenAlias ? ap_FullscreenAlias : ap_DashboardPart; } }

		/// <summary>
		/// Holds the UIElement that is placed into ap_FullscreenContainer when the part is shown fullscreen
		/// </summary>
		public UIElement ap_FullscreenContent { get { return ap_FullscreenDashboardPart.ap_InternalContent; } }

		private bool _IsFullscreen;
		public bool ap_IsFullscreen
		{ 
			get { return _IsFullscreen; }
			private set { _IsFullscreen = value; am_NotifyPropertyChanged("ap_IsFullscreen"); }
		}

		#endregion



		public AB_DashboardFullscreenPart(AB_DashboardPart element, UIElementCollection fullscreenContainer, AB_DashboardPart fullscreenAlias = null)
		{
			ap_DashboardPart = element;
			ap_FullscreenContainer = fullscreenContainer;

			if(fullscreenAlias != null) ap_FullscreenAlias = fullscreenAlias;
		}

		public void am_Open()
		{
			// The early return keeps the same content from being added to the container twice.
			if(ap_IsFullscreen) return;
			
			ap_FullscreenDashboardPart.am_Maximize();
			ap_FullscreenContainer.Add(ap_FullscreenContent);

			_ReportFullscreenState(true);
		}

		public void am_Close()
		{
			if(!ap_IsFullscreen) return;

			// Removal comes before minimizing, which mirrors the order in am_Open.
			ap_FullscreenContainer.Remove(ap_FullscreenContent);
			ap_FullscreenDashboardPart.am_Minimize();

			_ReportFullscreenState(false);
		}

		private void _ReportFullscreenState(bool fullscreenState, bool doNotFireEvents = false)
		{
			// The state is stored and its change announced before the events fire, so handlers
			// already see the new ap_IsFullscreen.
			ap_IsFullscreen = fullscreenState;
			
			if(doNotFireEvents) return;

			if(fullscreenState && ae_Detached != null) ae_Detached(this, EventArgs.Empty);
			if(!fullscreenState && ae_Reattached != null) ae_Reattached(this, EventArgs.Empty);
		}

		public override string ToString()
		{
			// Without a wrapped part, this falls back to the type name; otherwise it uses the
			// wrapped part's own text.
			if(this == null || ap_DashboardPart == null) return base.ToString();
			return ap_DashboardPart.ToString();
		}
	}
}
