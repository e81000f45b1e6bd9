/*
 * Hosts dashboard parts and moves one of them at a time out of its normal layout, either zoomed
 * into a Viewbox or maximized into a grid, then back again. When the template is applied, it looks
 * up the named template parts and storyboards, collects parts from under ap_PanelChild, and
 * subscribes to each part's four request events. Each request is honored only from the matching
 * view state in ap_CurrentView. Leaving the default layout records the part's host panel and
 * index, and the reverse step reinserts the part there.
 */
#region USING DIRECTIVES
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
#endregion USING DIRECTIVES

namespace OBMERA.Core.WPF.Base.DataPresentation
{
	/// <summary>
	/// This class will hold few variables and bahviour for all dashboard based user controls in the framework.
	/// </summary>
	public class AB_DashboardBase : ContentControl
	{
		#region BEGIN VARIABLE DECLARATION
		/// <summary>
		/// Created on first read by ap_DashboardParts, so it is never null to callers.
		/// </summary>
		Collection<AB_DashboardPartBase> _DashboardParts;
		
		protected Grid ap_LayoutRoot;
		protected Grid ap_GridMaximized;
		protected Panel ap_PanelChild;
        protected Viewbox ap_ViewboxMaximized;
		/// <summary>
		/// Gates all four transitions: zoom and maximize need Default, zoom out needs Zoomed, and
		/// minimize needs Maximized, so a second part cannot leave the layout while one is already
		/// out.
		/// </summary>
		protected AB_DashboardViews ap_CurrentView = AB_DashboardViews.Default;
		/// <summary>
		/// Together with _RemovedDashboardPartIndex, this is a single slot describing where the one
		/// displaced part came from.
		/// </summary>
		protected Panel ap_CurrentMaximizedorZoomedElementHostPanel;

		Storyboard _StoryboardMaximize;
		Storyboard _StoryboardMinimize;
		Storyboard _StoryboardZoomIn;
		Storyboard _StoryboardZoomOut;
		Storyboard _StoryboardViewboxToGrid;
		Storyboard _StoryboardGridToViewbox;

		/// <summary>
		/// Fixed sizes saved on maximize and restored on minimize, since maximizing replaces them
		/// with NaN.
		/// </summary>
		double _DashboardPartOriginalHeight;
		double _DashboardPartOriginalWidth;

		int _RemovedDashboardPartIndex;
		#endregion END VARIABLE DECLARATION

		#region BEGIN PROPERTY DECLARATION

		public Collection<AB_DashboardPartBase> ap_DashboardParts
		{
			get
			{
				if (_DashboardParts == null)
				{
					_DashboardParts = new Collection<AB_DashboardPartBase>();
				}
				return _DashboardParts;
			}
		}
		#endregion END PROPERTY DECLARATION

		public AB_DashboardBase()
		{
			// This virtual call runs before any derived constructor body, so an override sees
			// derived fields that only a constructor sets as still unassigned.
			am_SetParentProperties();
			SetResourceReference(StyleProperty, "AB_DashboardBaseDefaultStyle");
		}
		public virtual void am_SetParentProperties()
		{ 
		}

		#region BEGIN BEHAVIOURS
		private void _AddDashboardPartBacktoItsHostPanel(int removedDashboardPartIndex, AB_DashboardPartBase dashboardPartToAdd)
		{
			ap_CurrentMaximizedorZoomedElementHostPanel.Children.Insert(removedDashboardPartIndex, dashboardPartToAdd);
		}

		private void _RemoveDashboardPartFromHostChildPanel(AB_DashboardPartBase toRemovePart)
		{
			// The part must sit somewhere under ap_PanelChild. The search returns null otherwise,
			// and the next line would then dereference null.
			Panel hostPanel = _FindHostPanelofDashboardPart(toRemovePart, ap_PanelChild);
			_RemovedDashboardPartIndex = hostPanel.Children.IndexOf(toRemovePart);
			hostPanel.Children.Remove(toRemovePart);
			ap_CurrentMaximizedorZoomedElementHostPanel = hostPanel;
		}

		/// <summary>
		/// Depth-first: nested panels are searched before later siblings, and the result is the
		/// innermost panel that directly contains the part.
		/// </summary>
		private Panel _FindHostPanelofDashboardPart(AB_DashboardPartBase partToFind, Panel hostPanel)
		{
			foreach (UIElement uiElement in hostPanel.Children)
			{
				if (uiElement is Panel)
				{
					Panel panel = _FindHostPanelofDashboardPart(partToFind, uiElement as Panel);
					if (panel != null)
					{
						return panel;
					}
				}
				else
					if (uiElement == partToFind)
					{
						return hostPanel;
					}
			}
			return null;
		}
		#endregion END BEHAVIOURS

		#region BEGIN EVENT HANDLERS
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// Each cast throws if the template lacks the named element, and ap_LayoutRoot must be
			// found before its Resources are read.
			ap_LayoutRoot = (Grid)Template.FindName("LayoutRoot", this);
			ap_ViewboxMaximized = (Viewbox)Template.FindName("ViewboxMaximized", this);
			ap_GridMaximized = (Grid)Template.FindName("GridExpanded", this);
            // Zoom uses the "StoryboardMaximize"/"StoryboardMinimize" resources, while maximize
            // uses the "Grid" ones.
            _StoryboardZoomIn = (Storyboard)ap_LayoutRoot.Resources["StoryboardMaximize"];
			_StoryboardZoomOut = (Storyboard)ap_LayoutRoot.Resources["StoryboardMinimize"];
			_StoryboardMaximize = (Storyboard)ap_LayoutRoot.Resources["StoryboardGridMaximize"];
			_StoryboardMinimize = (Storyboard)ap_LayoutRoot.Resources["StoryboardGridMinimize"];
            _StoryboardViewboxToGrid = (Storyboard)ap_LayoutRoot.Resources["StoryboardViewboxToGrid"];
            _StoryboardGridToViewbox = (Storyboard)ap_LayoutRoot.Resources["StoryboardGridToViewbox"];

			_LoadDashboardPartsIntoLayout();
		}

		private void _LoadDashboardPartsIntoLayout()
		{
			if (ap_PanelChild != null)
			{
				_DrillDownVisualTreeForDashboardParts(ap_PanelChild);
			}
			if (ap_DashboardParts.Count > 0)
			{
				foreach (AB_DashboardPartBase dashboardPart in ap_DashboardParts)
				{
					dashboardPart.ae_MaximizeRequested += new EventHandler(dbp_ae_MaximizeRequested);
					dashboardPart.ae_MinimizeRequested += new EventHandler(dbp_ae_MinimizeRequested);
					dashboardPart.ae_ZoomInRequested += new EventHandler(dbp_ae_ZoomInRequested);
					dashboardPart.ae_ZoomOutRequested += new EventHandler(dbp_ae_ZoomOutRequested);
				}
			}
		}

		/// <summary>
		/// Only Panels are descended into. A part wrapped in a non-panel element such as a Border
		/// is not found.
		/// </summary>
		private void _DrillDownVisualTreeForDashboardParts(Panel parent)
		{
			foreach (UIElement uiElement in parent.Children)
			{
				if (uiElement is Panel)
				{
					_DrillDownVisualTreeForDashboardParts(uiElement as Panel);
				}
				else
					if (uiElement is AB_DashboardPartBase)
					{
						ap_DashboardParts.Add(uiElement as AB_DashboardPartBase);
					}
			}
		}

		/// <summary>
		/// The sender must be an AB_DashboardPartBase, or the cast throws.
		/// </summary>
		void dbp_ae_ZoomOutRequested(object sender, EventArgs e)
		{
			_ZoomOut((AB_DashboardPartBase)sender);
		}

		void dbp_ae_ZoomInRequested(object sender, EventArgs e)
		{
			_ZoomIn((AB_DashboardPartBase)sender);
		}


		void _ZoomIn(AB_DashboardPartBase DashboardPart)
		{
			if (ap_CurrentView == AB_DashboardViews.Default)
			{
				// The flag stays true for the whole transition and is cleared again at the end.
				DashboardPart.BlockOtherEventSignals = true;
				ap_CurrentView = AB_DashboardViews.Zoomed;
                // The part is removed from its host first because a WPF element can have only one
                // parent, so it must be detached before it becomes the Viewbox child.
                _RemoveDashboardPartFromHostChildPanel(DashboardPart);
				ap_ViewboxMaximized.Child = DashboardPart;
                _StoryboardZoomIn.Begin();
				DashboardPart.ap_CurrentZoomState = AB_DashboardViews.Zoomed;
				DashboardPart.BlockOtherEventSignals = false;
			}
		}

		void _ZoomOut(AB_DashboardPartBase DashboardPart)
		{
			if (ap_CurrentView == AB_DashboardViews.Zoomed)
			{
				DashboardPart.BlockOtherEventSignals = true;
				ap_CurrentView = AB_DashboardViews.Default;
                // Begin returns at once, so the part is moved back while the animation is still
                // running.
                _StoryboardZoomOut.Begin();
				ap_ViewboxMaximized.Child = null;
				_AddDashboardPartBacktoItsHostPanel(_RemovedDashboardPartIndex, DashboardPart);
				DashboardPart.ap_CurrentZoomState = AB_DashboardViews.Default;
				DashboardPart.BlockOtherEventSignals = false;
			}
		}

		void dbp_ae_MinimizeRequested(object sender, EventArgs e)
		{
			_Minimize((AB_DashboardPartBase)sender);
		}

		void dbp_ae_MaximizeRequested(object sender, EventArgs e)
		{
			_Maximize((AB_DashboardPartBase)sender);
		}


		void _Maximize(AB_DashboardPartBase DashboardPart)
		{
			if (ap_CurrentView == AB_DashboardViews.Default)
			{
				DashboardPart.BlockOtherEventSignals = true;
				ap_CurrentView = AB_DashboardViews.Maximized;
				_RemoveDashboardPartFromHostChildPanel(DashboardPart);
				_DashboardPartOriginalHeight = DashboardPart.Height;
				_DashboardPartOriginalWidth = DashboardPart.Width;
				// NaN makes the size automatic, so the part fits the maximized grid instead of
				// keeping its fixed size.
				DashboardPart.Height = Double.NaN;
				DashboardPart.Width = Double.NaN;
				ap_GridMaximized.Children.Add(DashboardPart);
                _StoryboardMaximize.Begin();
				DashboardPart.ap_CurrentZoomState = AB_DashboardViews.Maximized;
				DashboardPart.BlockOtherEventSignals = false;
			}
		}

		void _Minimize(AB_DashboardPartBase DashboardPart)
		{
			if (ap_CurrentView == AB_DashboardViews.Maximized)
			{
				DashboardPart.BlockOtherEventSignals = true;
				ap_CurrentView = AB_DashboardViews.Default;
                _StoryboardMinimize.Begin();
				ap_GridMaximized.Children.Remove(DashboardPart);
				DashboardPart.Height = _DashboardPartOriginalHeight;
				DashboardPart.Width = _DashboardPartOriginalWidth;
				// For example, a part at index 2 of its panel has 2 recorded on maximize and is
				// reinserted at 2, which keeps its sibling order.
				_AddDashboardPartBacktoItsHostPanel(_RemovedDashboardPartIndex, DashboardPart);
				DashboardPart.ap_CurrentZoomState = AB_DashboardViews.Default;
				DashboardPart.BlockOtherEventSignals = false;
			}
		}
		#endregion END EVENT HANDLERS
	}
}
