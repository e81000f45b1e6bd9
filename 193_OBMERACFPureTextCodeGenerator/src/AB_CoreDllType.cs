namespace OBMERA.CF.PureTextCodeGenerator
{
    public enum AB_CoreDllType
    {
        None,
        Core,
        Silverlight,
        MVC,
        External
    }
}
