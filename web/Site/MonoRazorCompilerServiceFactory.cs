using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Microsoft.CSharp;
using RazorEngine;
using RazorEngine.Compilation;
using RazorEngine.Compilation.CSharp;

namespace Site
{
    /// <summary>
    /// Host part for Mono (set for RazorEngine's static Razor in Application_Start): RazorEngine 3.3's own C# compiler service, with the
    /// compiler's warning CS1685 off. Under Mono, mscorlib and the NuGet System.Memory / System.Threading.Tasks.Extensions in
    /// bin both define Span and AsyncMethodBuilderAttribute; RazorEngine fails a template (the mail templates) on any warning.
    /// </summary>
    public class MonoRazorCompilerServiceFactory : ICompilerServiceFactory
    {
        public ICompilerService CreateCompilerService(Language language) { return new CompilerService(); }

        private class CompilerService : DirectCompilerServiceBase
        {
            public CompilerService() : base(new CSharpRazorCodeLanguage(false), new Provider(), null) { }

            public override IEnumerable<string> IncludeAssemblies() { return new[] { typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly.Location }; }
        }

        private class Provider : CSharpCodeProvider
        {
            public override CompilerResults CompileAssemblyFromDom(CompilerParameters options, params CodeCompileUnit[] compilationUnits)
            {
                options.CompilerOptions += " /nowarn:1685";
                return base.CompileAssemblyFromDom(options, compilationUnits);
            }
        }
    }
}
