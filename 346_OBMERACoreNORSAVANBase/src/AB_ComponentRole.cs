namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_ComponentRole
    {        
        Browser,
        SubBrowser
    }
}
