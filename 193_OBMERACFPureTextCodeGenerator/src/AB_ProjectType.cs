namespace OBMERA.CF.PureTextCodeGenerator
{
    public enum AB_ProjectType
    {
        ClassLibrary,
        WPFApplication,
        WCFServiceHost,
        MVCApplication,
        WPFUserControlLibrary,
        SilverlightClassLibrary,
        SilverlightApplication,
        SilverlightServiceHost
    }
}
