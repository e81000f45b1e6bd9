namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_TabControlTypes
    {
        Standard,
        Docking,
    }
}
