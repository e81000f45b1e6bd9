/*
 * Holds the view name, model object, expanded flag, icon path and title for one navigator section;
 * all of them are set in the constructor and read-only afterwards.
 */
namespace OBMERA.Core.MVC.Base.Models
{
	public class AB_NavigatorSectionModel
	{
		public string ViewName { get; private set; }
		public object Model { get; private set; }
		public bool IsExpanded { get; private set; }
		public string IconRelativeURL { get; private set; }
		public string Title { get; private set; }

		public AB_NavigatorSectionModel(string viewName, object model, bool isExpanded, string iconRelativeURL, string title)
		{
			this.ViewName = viewName;
			this.Model = model;
			this.IsExpanded = isExpanded;
			this.IconRelativeURL = iconRelativeURL;
			this.Title = title;
		}
	}
}
