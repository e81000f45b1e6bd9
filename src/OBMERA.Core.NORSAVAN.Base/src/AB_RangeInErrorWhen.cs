/*
 * Range checks fail either outside the range (0) or inside it (1); InErrorWhenOutOfRange aliases
 * the first.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_RangeInErrorWhen
    {        
        InErrorWhenOutsideRange,
        InErrorWhenInRange,
        InErrorWhenOutOfRange = InErrorWhenOutsideRange,

        InRange = InErrorWhenOutsideRange,
    }
}
