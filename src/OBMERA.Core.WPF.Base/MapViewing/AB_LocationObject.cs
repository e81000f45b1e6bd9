/*
 * Map location control holding an ID and a mini-viewer flag, with empty virtual show and resize
 * hooks.
 */
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.MapViewing
{
	public class AB_LocationObject : Control
	{

		public int ap_LocationID { get; set; }
		public bool ap_MiniViewerIsOpen { get; set; }

		public virtual void am_ShowMiniViewer()
		{ }

		public virtual void am_ResizeMiniViewer()
		{ }

	}
}
