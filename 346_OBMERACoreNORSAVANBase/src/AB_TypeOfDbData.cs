namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_TypeOfDbData
    {        
        SameAsPropertyType,
        Date,       
        Time,
        Flag
    }
}
