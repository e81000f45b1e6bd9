namespace OBMERA.Core.MVC.Base.Models
{
	/// <summary>
	/// The model of a navigator section whose content (links, history, folders) the page loads on demand: it carries nothing.
	/// </summary>
	public class MVC_NavigatorSectionViewModel
	{
	}
}
