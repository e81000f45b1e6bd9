namespace OBMERA.Core.NORSAVAN.Base
{
    public enum JoinType
    {        
        Inner,
        LeftOuter
    }
}
