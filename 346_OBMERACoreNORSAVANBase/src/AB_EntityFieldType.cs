namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_EntityFieldType
    {
        String,
        Bool,
        DateTime,
        Int,
        Double,
        Decimal,
        Date,
        Time,
        Other,  
        Timestamp, 
        DateTimeOffset,
        BigInt,
        Enum,
        UniqueIdentifier,
    }
}
