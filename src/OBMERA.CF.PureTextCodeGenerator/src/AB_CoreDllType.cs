/*
 * Classifies referenced DLLs, with aliases folded onto five values: Sdk, Lib, General and
 * Presentation all equal Core, which is 1.
 */
namespace OBMERA.CF.PureTextCodeGenerator
{
    public enum AB_CoreDllType
    {
        None,
        Core,
        Silverlight,
        MVC,
        External,
        // Names the generators use
        Sdk = Core,
        Lib = Core,
        General = Core,
        Presentation = Core,
        System = None,
        NotCore = None,
        Mvc = MVC,
        SilverLightCore1 = Silverlight,
        Dragablz = External
    }
}
