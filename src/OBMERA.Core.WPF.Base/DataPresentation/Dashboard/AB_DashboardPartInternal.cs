using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
	// Internal helper structs

	internal struct AB_DashboardPartInternal
	{
		public UIElement Content { get; private set; }

		public FrameworkElement OriginalParent { get; private set; }

		public UIElementCollection OriginalParentCollection { get; private set; }

		public int? OriginalParentChildIndex { get; private set; }



		public bool ElementWasContent { get { return OriginalParent != null; } }

		public bool ElementWasInCollection { get { return OriginalParentCollection != null; } }

		public bool ElementCannotBeReattached { get { return !ElementWasContent && !ElementWasInCollection; } }

		public bool ElementCannotBeUsed { get { return Content == null; } }



		public AB_DashboardPartInternal(UIElement internalContent) : this()
		{
			Content = internalContent;

			if(Content == null) return;

			// Create references for the original parent so the content element can be reattached there later
			var parent = VisualTreeHelper.GetParent(Content);
			if(parent == null) return;

			if(parent is Panel)
			{
				var panelParent = parent as Panel;

				OriginalParentCollection = panelParent.Children;
				OriginalParentChildIndex = OriginalParentCollection.IndexOf(Content);
			}
			else if(parent is ContentPresenter && (parent as ContentPresenter).TemplatedParent is ContentControl && ((parent as ContentPresenter).TemplatedParent as ContentControl).Content == Content)
			{
				OriginalParent = (parent as ContentPresenter).TemplatedParent as ContentControl;
			}
			else if(parent is FrameworkElement) OriginalParent = parent as FrameworkElement;
		}

		public void Detach()
		{
			if(ElementWasContent && OriginalParent is ContentControl)
			{
				if((OriginalParent as ContentControl).Content != null) (OriginalParent as ContentControl).Content = null;
			}
			else if(ElementWasContent && OriginalParent is Decorator)
			{
				if((OriginalParent as Decorator).Child != null) (OriginalParent as Decorator).Child = null;
			}
			else if(ElementWasInCollection)
			{
				if(OriginalParentCollection.Contains(Content)) OriginalParentCollection.Remove(Content);
			}
		}

		public void Reattach()
		{
			if(ElementWasContent && OriginalParent is ContentControl)
			{
				if((OriginalParent as ContentControl).Content != Content) (OriginalParent as ContentControl).Content = Content;
			}
			else if(ElementWasContent && OriginalParent is Decorator)
			{
				if((OriginalParent as Decorator).Child != Content) (OriginalParent as Decorator).Child = Content;
			}
			else if(ElementWasInCollection)
			{
				if(!OriginalParentCollection.Contains(Content))
				{
					// Place the content back into the panel at the same index
					// In case the child index is not valid any more (e.g. when the parent Panel's children count is less than OriginalParentChildIndex), the element is placed at the most appropriate index
					var childIndexToUse = System.Math.Min(OriginalParentCollection.Count, OriginalParentChildIndex.Value);

					OriginalParentCollection.Insert(childIndexToUse, Content);
				}
			}
		}
	}
}
