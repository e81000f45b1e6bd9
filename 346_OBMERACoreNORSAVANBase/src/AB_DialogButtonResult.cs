namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_DialogButtonResult
    {
        OK,
        Yes,
        No,
        Cancel
    }
}
