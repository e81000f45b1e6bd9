/*
 * Start registers a view engine of Razor views precompiled into this assembly, both with MVC and
 * with the WebPages virtual path factory.
 */
using RazorGenerator.Mvc;
using System.Web.Mvc;
using System.Web.WebPages;

namespace OBMERA.Core.MVC.Base.App_Start
{
	public static class RazorGeneratorMvcStart
	{
		/// <summary>
		/// Starts the application
		/// </summary>
		public static void Start()
		{
			// Local requests prefer newer physical view files over compiled ones; reading
			// HttpContext.Current means Start needs an active request.
			var lv_precompiledViewEngine = new PrecompiledMvcEngine(typeof(RazorGeneratorMvcStart).Assembly)
			{							
				UsePhysicalViewsIfNewer = System.Web.HttpContext.Current.Request.IsLocal
			};
			// Razor Generator - Enable pre-compiled views
			ViewEngines.Engines.Add(lv_precompiledViewEngine);
			VirtualPathFactoryManager.RegisterVirtualPathFactory(lv_precompiledViewEngine);
		}
	}
}
