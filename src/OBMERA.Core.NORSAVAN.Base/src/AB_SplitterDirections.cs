/*
 * Splitter directions: Horizontal is 0, Vertical is 1, and Left is pinned at 2.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_SplitterDirections
    {        
        Horizontal,
        Vertical,

        Left = 2,
    }
}
