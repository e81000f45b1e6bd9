/*
 * Builds a navigation menu tree from a root selector. The tree takes every module of the
 * application matched by the selector and keeps, as top-level entries, those whose parent is the
 * module matched by the same selector. Each item wraps one module for views, picking a display
 * name and finding its children by scanning the tree's full Modules list.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace OBMERA.Core.MVC.Shared
{

    /// <summary>
    /// Class to build an application (with child modules) tree from a root selector/hint
    /// </summary>
    public class AB_NavigatorModuleTree
    {
        public List<AB_ModuleEntity> Modules { get; set; }
        public List<AB_ModuleEntity> RootModules { get; set; }
        public string ClassName { get; set; }

        public string Selector
        {
            get
            {
                // Turns each space-separated class name into a CSS class selector, so ClassName
                // "nav main" gives ".nav.main".
                return string.Join("", ClassName.Split(' ').Select(s => "." + s));
            }
        }

        public AB_NavigatorModuleTree(string menuRootSelector, IEnumerable<AB_ApplicationEntity> applications = null)
        {
            // Passes null when no applications are given, otherwise a list built from them.
            var apps = applications == null ? null : applications.ToList();
            var app = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper().am_GetApplicationBySelector(menuRootSelector, apps);
            var rootModule = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper().am_GetModuleBySelector(menuRootSelector, apps);
            Modules = app.Modules.ToList();
            // Only direct children of the root module are kept here; deeper modules are reached
            // through each item's Children.
            RootModules = Modules.Where(m => m.ParentModuleNumber == rootModule.ModuleNumber).ToList();
        }
    }

    /// <summary>
    /// Class to wrap a module entity for easier handling by view engine
    /// </summary>
    public class AB_NavigatorModuleTreeItem
    {
        public AB_NavigatorModuleTree Tree { get; private set; }
        public AB_ModuleEntity ModuleEntity { get; private set; }
        public bool ShowCaretsOnDropdowns { get; private set; }

        public AB_NavigatorModuleTreeItem(AB_NavigatorModuleTree tree, AB_ModuleEntity module, bool showCaretsOnDropdowns)
        {
            Tree = tree;
            ModuleEntity = module;
            ShowCaretsOnDropdowns = showCaretsOnDropdowns;
        }

        public string Name
        {
            get
            {
                // Falls back to ModuleName when the alternate name is null, empty or whitespace.
                return string.IsNullOrWhiteSpace(ModuleEntity.AlternateModuleName) ? ModuleEntity.ModuleName : ModuleEntity.AlternateModuleName;
            }
        }

        public string Description
        {
            get
            {
                return ModuleEntity.AlternateModuleDescription ?? "";
            }
        }

        public int ModuleNumber { get { return ModuleEntity.ModuleNumber; } }

        public List<AB_ModuleEntity> Children
        {
            get
            {
                // Recomputed on each access by scanning all the tree's modules.
                return Tree.Modules.Where(m => m.ParentModuleNumber == ModuleNumber).ToList();
            }
        }
    }
}
