/*
 * Button sets a dialog can show, numbered 0 to 4; Ok and OkCancel alias OK and OKCancel.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_DialogButtons
    {        
        OK,
        Cancel,
        OKCancel,
        YesNo,
        YesNoCancel,

        Ok = OK,
        OkCancel = OKCancel,
    }
}
