/*
 * Project kinds are numbered 0 to 7 in declaration order, and the aliases reuse those numbers.
 * Turning an aliased value back into a name may give either name, so compare values rather than
 * names.
 */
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
        SilverlightServiceHost,
        // Names the generators use
        Csharp = ClassLibrary,
        SharedTemplate = ClassLibrary,
        CSharpNet = WPFUserControlLibrary,
        Exe = WPFApplication,
        WebSite = WCFServiceHost,
        Mvc = MVCApplication,
        /// <summary>
        /// Differs from its target only in letter case and shares its value, 5.
        /// </summary>
        SilverLightClassLibrary = SilverlightClassLibrary,
        StaticCSProject = SilverlightClassLibrary,
        ApplicationCSProject = SilverlightApplication,
        SLServiceHostWAM = SilverlightServiceHost
    }
}
