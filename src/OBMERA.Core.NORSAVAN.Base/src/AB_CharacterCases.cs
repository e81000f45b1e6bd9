/*
 * Character case choices numbered 0 to 2, with Normal as the default value.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    #region Using Directives


    #endregion

    public enum AB_CharacterCases
    {
        Normal,
        Upper,
        Lower,
    }
}
