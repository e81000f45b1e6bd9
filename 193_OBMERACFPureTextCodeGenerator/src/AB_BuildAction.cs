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
        ServiceProxy
    }
}
