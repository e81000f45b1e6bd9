/*
 * Reports which button closed a dialog; each Dialog...Button name aliases one of OK, Yes, No and
 * Cancel (0 to 3).
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_DialogButtonResult
    {
        OK,
        Yes,
        No,
        Cancel,

        DialogCancelButton = Cancel,
        DialogNoButton = No,
        DialogOkButton = OK,
        DialogYesButton = Yes,
    }
}
