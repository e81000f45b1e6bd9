namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_InErrorWhen
    {        
        InErrorWhenValueNotInList,
        InErrorWhenValueIsInList
    }
}
