/*
 * Lists build actions for generated project items. The later members are aliases that reuse an
 * earlier value, so parsing an alias name yields its target's number. For example, Embed parses to
 * EmbeddedResource.
 */
namespace OBMERA.CF.PureTextCodeGenerator
{
    public enum AB_BuildAction
    {
        None,
        Content,
        Page,
        Compile,
        Resource,
        EmbeddedResource,
        ApplicationDefinition,
        CodeBehind,
        RESX,
        RESXCodeBehind,
        SVCMap,
        ServiceProxy,
        // Names the generators use
        ProjectItem = Compile,
        CSharpcode = Compile,
        Compiled = CodeBehind,
        CompileDependent = CodeBehind,
        CompileDesigner = RESXCodeBehind,
        CompiledDesigner = RESXCodeBehind,
        DesignerCompile = RESXCodeBehind,
        PageCodeCompileItem = RESXCodeBehind,
        Embedded = RESX,
        Embed = EmbeddedResource,
        /// <summary>
        /// Custom equals zero, the default value.
        /// </summary>
        Custom = None
    }
}
