namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_DataShouldBePassed
    {        
        Always,
        OnSearch,
        OnPreload
    }
}
