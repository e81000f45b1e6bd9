/*
 * Chooses the default dialog button; Ok is an alias of OK (0).
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_DialogButtonDefault
    {
        OK,
        Yes,
        No,
        Cancel,

        Ok = OK,
    }
}
