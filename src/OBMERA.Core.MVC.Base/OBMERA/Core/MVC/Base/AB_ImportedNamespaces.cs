// The types of OBMERA.Core.MVC.Base that stand only in its sibling OBMERA.Core.MVC.Shared: joined by name.
global using AB_ValidatedUser = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_ValidatedUser;
global using AB_ViewOption = OBMERA.Core.MVC.Shared.AB_ViewOption;
global using AB_NavigatorModuleTree = OBMERA.Core.MVC.Shared.AB_NavigatorModuleTree;
global using AB_ParentInfo = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_ParentInfo;
global using AB_CommandPostHelper = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_CommandPostHelper;
global using AB_MvcUserIdentityStore = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_MvcUserIdentityStore;
global using AB_ModuleRoute = OBMERA.Core.MVC.Shared.Infrastructure.Routing.AB_ModuleRoute;
global using AB_ModuleUrlMapCollection = OBMERA.Core.MVC.Shared.Infrastructure.Routing.AB_ModuleUrlMapCollection;
global using AB_UrlHelpers = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_UrlHelpers;
global using AB_BootstrapHtmlHelpers = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_BootstrapHtmlHelpers;
global using AB_EntityProperties = OBMERA.Core.MVC.Shared.AB_EntityProperties;
global using static OBMERA.Core.MVC.Shared.AB_EntityProperties;
global using static OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_UrlHelpers;
global using AB_SocialMediaIntegration = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_SocialMediaIntegration;

// Namespaces that the files of OBMERA.Core.MVC.Base import and that no assembly declares: declared here so that the
// imports stand (nothing from them is used).
namespace NORSAVAN.AcceleratorMaintenanceEntities { }
namespace OBMERA.Core.MVC.Base.Binders { }
namespace OBMERA.Core.MVC.Base.Controllers.Module { }
namespace OBMERA.Core.MVC.Base.Helpers { }
namespace OBMERA.Core.MVC.Base.Http { }
namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filters { }
namespace OBMERA.Core.MVC.Base.Infrastructure.ControllerFactories { }
namespace OBMERA.Core.MVC.Base.Infrastructure.Extensions.UIHelpers { }
namespace OBMERA.Core.MVC.Base.Infrastructure.HTMLHelperExtension { }
namespace OBMERA.Core.MVC.Base.Infrastructure.HTMLHelpers.Navigation { }
namespace OBMERA.Core.MVC.Base.Infrastructure.HtmlHelperUtilities { }
namespace OBMERA.Core.MVC.Base.Infrastructure.Interfaces { }
namespace OBMERA.Core.MVC.Base.Infrastructure.ModelBinders { }
namespace OBMERA.Core.MVC.Base.Infrastructure.Mvc.Controllers.Base { }
namespace OBMERA.Core.MVC.Base.Infrastructure.QueryableDataModels { }
namespace OBMERA.Core.MVC.Base.Infrastructure.Routing { }
namespace OBMERA.Core.MVC.Base.Infrastructure.ValidationAttributes { }
namespace OBMERA.Core.MVC.Base.Infrastructure.WorkRequest { }
namespace OBMERA.Core.MVC.Base.Models.RowMenuSystem { }
namespace OBMERA.Core.MVC.Base.Security { }
namespace OBMERA.Core.MVC.Base.Views { }
namespace OBMERA.Core.NORSAVAN.Base.Exceptions { }
namespace OBMERA.Core.NORSAVAN.FrameworkEntity.TableDataEntities { }
namespace OBMERA.Core.NORSAVAN.FrameworkEntityViewModel { }
namespace OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe.AlternatingEntities { }
namespace OBMERA.Core.NORSAVAN.Infrastructure { }
namespace OBMERA.Core.NORSAVAN.Infrastructure.Helpers { }
namespace OBMERA.Core.NORSAVAN.NORSAVANExtensions { }
namespace OBMERA.Core.NORSAVAN.OperationDataContracts { }
// Imported by the precompiled view _FoldersAddRecord with nothing used from them (PagedList and DataTables.Mvc are
// packages NuGet does not serve; AngleSharp 0.9's CSS namespaces are gone from the served AngleSharp).
namespace Attachments { }
namespace PagedList { }
namespace DataTables.Mvc { }
namespace AngleSharp.Css { }
namespace AngleSharp.Dom.Css { }
namespace AngleSharp.Dom.Html { }
