/*
 * States when data should be passed: the first three names take 0 to 2, and later members have
 * explicit values 3 to 19.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_DataShouldBePassed
    {        
        Always,
        OnSearch,
        OnPreload,
        Never = Always,

        /// <summary>
        /// Numbering resumes at 3 so that these names don't collide with the first three values.
        /// </summary>
        AlwaysPass = 3,
        Any = 4,
        Before = 5,
        Department = 6,
        ForeignKeyFields = 7,
        IS_USED_IN_SEARCH = 8,
        OnCoverFlowControlLoaded = 9,
        OnEveryTimePassingParameterIsNeeded = 10,
        OnFocusedRowChangedInSearch = 11,
        OnInstantiation = 12,
        ParentOrSurrogateKey = 13,
        Personnel = 14,
        SHOULD_NOT_BE_PASSED = 15,
        SubBrowser = 16,
        SubBrowserWhenIsSet = 17,
        WhenPopoverReference = 18,
        Yes = 19,
    }
}
