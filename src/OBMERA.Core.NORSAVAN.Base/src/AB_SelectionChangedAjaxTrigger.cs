/*
 * Three Ajax trigger choices for selection changes, with None (0) as the default value.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_SelectionChangedAjaxTrigger
    {        
        None,
        OnSelectionChanged,
        OnSelectionChangedDelayedWait,
    }
}
