// Stand-in for RazorGenerator.Mvc.PrecompiledMvcEngine (RazorGenerator.Mvc, not served by NuGet): serves the views that
// RazorGenerator compiled into an assembly (classes marked [PageVirtualPath]) to MVC and to Web Pages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.WebPages;

namespace RazorGenerator.Mvc
{
    public class PrecompiledMvcEngine : VirtualPathProviderViewEngine, IVirtualPathFactory
    {
        private readonly IDictionary<string, Type> _mappings;

        public PrecompiledMvcEngine(Assembly assembly)
        {
            _mappings = (from type in _GetTypes(assembly)
                         where typeof(WebPageRenderingBase).IsAssignableFrom(type)
                         let pageVirtualPath = type.GetCustomAttributes(false).OfType<PageVirtualPathAttribute>().FirstOrDefault()
                         where pageVirtualPath != null
                         select new KeyValuePair<string, Type>(pageVirtualPath.VirtualPath, type))
                        .GroupBy(p => p.Key, StringComparer.OrdinalIgnoreCase)
                        .ToDictionary(g => g.Key, g => g.First().Value, StringComparer.OrdinalIgnoreCase);

            AreaViewLocationFormats = new[] { "~/Areas/{2}/Views/{1}/{0}.cshtml", "~/Areas/{2}/Views/Shared/{0}.cshtml" };
            AreaMasterLocationFormats = AreaViewLocationFormats;
            AreaPartialViewLocationFormats = AreaViewLocationFormats;
            ViewLocationFormats = new[] { "~/Views/{1}/{0}.cshtml", "~/Views/Shared/{0}.cshtml" };
            MasterLocationFormats = ViewLocationFormats;
            PartialViewLocationFormats = ViewLocationFormats;
            FileExtensions = new[] { "cshtml" };
        }

        /// <summary>When set, a view file on disk that is newer than the assembly is served by the other engines instead.</summary>
        public bool UsePhysicalViewsIfNewer { get; set; }

        private static IEnumerable<Type> _GetTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null); }
        }

        private bool _IsPhysicalFileNewer(string virtualPath, Type type)
        {
            if (!UsePhysicalViewsIfNewer || HostingEnvironment.VirtualPathProvider == null) return false;
            try
            {
                string path = HostingEnvironment.MapPath(virtualPath);
                return path != null && File.Exists(path) && File.GetLastWriteTimeUtc(path) > File.GetLastWriteTimeUtc(type.Assembly.Location);
            }
            catch (Exception) { return false; }
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            Type type;
            return _mappings.TryGetValue(virtualPath, out type) && !_IsPhysicalFileNewer(virtualPath, type);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return new PrecompiledMvcView(partialPath, null, _mappings[partialPath], false, FileExtensions);
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return new PrecompiledMvcView(viewPath, masterPath, _mappings[viewPath], true, FileExtensions);
        }

        public object CreateInstance(string virtualPath)
        {
            Type type;
            return _mappings.TryGetValue(virtualPath, out type) ? Activator.CreateInstance(type) : null;
        }

        public bool Exists(string virtualPath)
        {
            return _mappings.ContainsKey(virtualPath);
        }
    }

    public class PrecompiledMvcView : IView
    {
        private static readonly PropertyInfo _overriddenLayoutSetter = typeof(WebViewPage).GetProperty("OverridenLayoutPath", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

        private readonly Type _type;
        private readonly string _virtualPath;
        private readonly string _masterPath;
        private readonly bool _runViewStartPages;
        private readonly IEnumerable<string> _viewStartFileExtensions;

        public PrecompiledMvcView(string virtualPath, string masterPath, Type type, bool runViewStartPages, IEnumerable<string> fileExtension)
        {
            _type = type;
            _virtualPath = virtualPath;
            _masterPath = masterPath;
            _runViewStartPages = runViewStartPages;
            _viewStartFileExtensions = fileExtension;
        }

        public string VirtualPath { get { return _virtualPath; } }

        public void Render(ViewContext viewContext, TextWriter writer)
        {
            var webViewPage = (WebViewPage)Activator.CreateInstance(_type);
            if (!String.IsNullOrEmpty(_masterPath) && _overriddenLayoutSetter != null)
                _overriddenLayoutSetter.SetValue(webViewPage, _masterPath, null);
            webViewPage.VirtualPath = _virtualPath;
            webViewPage.ViewContext = viewContext;
            webViewPage.ViewData = viewContext.ViewData;
            webViewPage.InitHelpers();

            WebPageRenderingBase startPage = null;
            if (_runViewStartPages)
                startPage = StartPage.GetStartPage(webViewPage, "_ViewStart", _viewStartFileExtensions);

            var pageContext = new WebPageContext(viewContext.HttpContext, webViewPage, null);
            webViewPage.ExecutePageHierarchy(pageContext, writer, startPage);
        }
    }
}
