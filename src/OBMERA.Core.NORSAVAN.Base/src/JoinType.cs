/*
 * Join kinds: Inner is 0 and LeftOuter is 1, every other name except JT_RightOuter aliases one of
 * them, and JT_RightOuter is 2; Default aliases Inner, which matches default(JoinType).
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum JoinType
    {        
        Inner,
        LeftOuter,

        Default = Inner,
        INNER = Inner,
        INNERJOIN = Inner,
        INNER_JOIN = Inner,
        InnerJoin = Inner,
        LEFT_JOIN = LeftOuter,
        LEFT_OUTER_JOIN = LeftOuter,
        Left = LeftOuter,
        LeftJoin = LeftOuter,
        LeftOuterJoin = LeftOuter,
        NORSAVAN_Inner = Inner,
        QG_InnerJoin = Inner,
        ab_Inner = Inner,
        ap_InnerJoin = Inner,
        eInnerJoin = Inner,
        JT_RightOuter = 2,
    }
}
