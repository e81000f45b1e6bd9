namespace ASP
{
    using System.Runtime.CompilerServices;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
    using OBMERA.Core.NORSAVAN.Base;
    using Microsoft.CSharp.RuntimeBinder;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Main/_Navigator.cshtml")]
    public class _Views_Main__Navigator_cshtml : System.Web.Mvc.WebViewPage<int?>
    {
        public _Views_Main__Navigator_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
