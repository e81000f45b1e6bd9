/*
 * Tab control kinds numbered 0 to 3, with Standard as the default value.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_TabControlTypes
    {
        Standard,
        Docking,

        Dragablz = 2,
        NonDragablz = 3,
    }
}
