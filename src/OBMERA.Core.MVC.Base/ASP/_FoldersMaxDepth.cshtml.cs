namespace ASP
{
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.MVC.Base;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.MVC.Base.Controllers;
    using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
    using NORSAVAN;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/TaskPanes/_FoldersMaxDepth.cshtml")]
    public partial class _Views_Shared_TaskPanes__FoldersMaxDepth_cshtml : System.Web.Mvc.WebViewPage<object>
    {
        public _Views_Shared_TaskPanes__FoldersMaxDepth_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <ul>\r\n        <li>Cannot Load any more Levels.</li>\r\n    </ul>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
