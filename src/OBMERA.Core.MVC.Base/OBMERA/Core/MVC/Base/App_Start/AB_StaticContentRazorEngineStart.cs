/*
 * Start appends a new static-content Razor view engine to the global MVC engine list, so engines
 * already registered before it are asked first.
 */
using System.Web;
using System.Web.Mvc;

using OBMERA.Core.MVC.Base.Infrastructure;
using System.Web.WebPages;

namespace OBMERA.Core.MVC.Base.App_Start
{
	public static class AB_StaticContentRazorEngineStart
	{
		/// <summary>
		/// Starts the application
		/// </summary>
		public static void Start()
		{
			AB_StaticContentRazorEngine lv_StaticContentEngine = new AB_StaticContentRazorEngine();
			ViewEngines.Engines.Add(lv_StaticContentEngine);
		}
	}
}
