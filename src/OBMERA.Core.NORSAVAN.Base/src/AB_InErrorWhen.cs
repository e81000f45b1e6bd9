/*
 * States whether a list check fails when the value is absent (0) or present (1); all the other
 * names alias these two values.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_InErrorWhen
    {        
        InErrorWhenValueNotInList,
        InErrorWhenValueIsInList,
        InErrorWhenValueIsNotInList = InErrorWhenValueNotInList,

        IsInList = InErrorWhenValueIsInList,
        IsNotInList = InErrorWhenValueNotInList,
        ValueListed = InErrorWhenValueIsInList,
        ValueNotListed = InErrorWhenValueNotInList,
    }
}
