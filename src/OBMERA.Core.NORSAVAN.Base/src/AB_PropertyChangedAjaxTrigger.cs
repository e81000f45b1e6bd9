/*
 * Four Ajax trigger choices for property changes, with None (0) as the default value.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_PropertyChangedAjaxTrigger
    {        
        None,
        OnInputControlChanged,
        OnInputControlChangedDelayedWait,
        OnInputControlLostFocus,
    }
}
