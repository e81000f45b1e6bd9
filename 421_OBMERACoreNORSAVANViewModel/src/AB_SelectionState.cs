using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.ViewModel
{
    /// <summary>
    /// Defines the selection state of the User's content area selection.
    /// </summary>
    public enum AB_SelectionState
    {
        /// <summary>
        /// Selection state indicates exactly one item is selected
        /// </summary>
        One,

        /// <summary>
        /// Selection state indicates no selection
        /// </summary>
        Zero,

        /// <summary>
        /// Selection state indicates more than one item is selected
        /// </summary>
        Multiple,
    }
}
