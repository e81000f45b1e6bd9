namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_ComponentLocation
    {        
        MainBrowser,
        SearchAndSelect,
        Detail,
        PreviewPane,
        SecondaryBrowser
    }
}
