/*
 * Query types numbered 0 to 3, with Personal and STANDARD pinned explicitly after User and Shared.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_AdvancedQueryTypes
    {
        User,
        Shared,

        Personal = 2,
        STANDARD = 3,
    }
}
