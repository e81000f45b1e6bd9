namespace OBMERA.Core.NORSAVAN.Base
{
    public enum SqlOpperation
    {        
        Select,
        Update,
        Delete,
        Insert,        
        SelectCount,        
    }
}
