/*
 * Classifies the user's content-area selection as one item, none or several, and gives each of
 * these three states many alias names that share its value. The three base members have no
 * explicit values, so One is 0, Zero is 1 and Multiple is 2. A default or uninitialized
 * AB_SelectionState is therefore One, not Zero. Every later member is assigned from one of the
 * three base members, so any alias compares equal to its base member and to the other aliases of
 * that state. ToString on a value may return any name that holds that value, so code should not
 * rely on which name it gets back.
 */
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

        // Names the view models use for no selection
        ZERO = Zero, None = Zero, NONE = Zero, Nothing = Zero, NoSelection = Zero, NO_SELECTION = Zero, NoItemSelected = Zero, NoneSelected = Zero,
        /// <summary>
        /// Because these names share the value 1 with Zero, a switch cannot list Zero and one of
        /// these aliases as separate cases, since the compiler rejects the duplicate case label.
        /// </summary>
        NONE_SELECTED = Zero, Empty = Zero, ae_NoSelect = Zero, InitialEmptySelection = Zero, CW_NoneSelected = Zero, ap_None = Zero,
        ab_SelectNoRecords = Zero, NoEntity = Zero, Unselect = Zero, Unselected = Zero, SelectNone = Zero, NothingSelected = Zero, NoSelected = Zero,
        NoSelectionsExist = Zero, ab_None_RecordSelected = Zero, NoItems = Zero, NoItemsChecked = Zero, p_NoSelection = Zero,
        ENTITY_UNSELECTED = Zero, NoContent = Zero, ap_NothingSelected = Zero, IsSelectedItemInContentEmpty = Zero, NoRecordSelected = Zero,
        E_NothingSelected = Zero, AB_NO_SELECT = Zero, ZeroItemsSelected = Zero, NonSelect = Zero, NeitherSelected = Zero, NoRow = Zero,
        /// <summary>
        /// New and Add here are selection states equal to Zero, and are separate from the string
        /// constants of the same names in AB_CommonCommandIDs, so code that uses both types must
        /// qualify each name.
        /// </summary>
        NothingSelectedContent = Zero, NoRecordState = Zero, No = Zero, New = Zero, Fresh = Zero, InitialActivation = Zero,
        SingleSelectionInitial = Zero, OtherSelectedItemsAvailableOtherNoSelected = Zero, AnyCount = Zero, CHANGERECORD = Zero,
        ap_SelectedConfirmation = Zero, AB_SelectOverride = Zero, Add = Zero,

        // Names the view models use for exactly one item selected
        SINGLE = One, Single = One, SingleSelection = One, SINGLE_SELECTION = One, SingleItemSelected = One, SingleSelect = One,
        /// <summary>
        /// Each name here holds 0, the value of One, so a newly declared field of this type already
        /// compares equal to Single or Loaded before anything is assigned to it.
        /// </summary>
        SINGLE_SELECTED = One, SingleSelected = One, ae_SingleSelect = One, CW_SingleSelect = One, ap_SingleSelect = One, ab_SelectOneRecord = One,
        SingleEntity = One, SingleItem = One, SelectOneOnly = One, OnlyOneSelected = One, ONLY_ONE_SELECTED = One, ExactlyOnce = One,
        SelectedSingleItem = One, aa_Any_RecordSelected = One, OneRow = One, ItemSelected = One, OneItemChecked = One, p_SingleSelection = One,
        ENTITY_SELECTED = One, SingleContent = One, ap_AtLeasOneSelected = One, IsParentRecordSelected = One, SingleRecordSelected = One,
        E_SingleItemSelected = One, IndividualSelection = One, AB_SINGLE_SELECT = One, OneItemSelected = One, SingleRow = One,
        SingleSelectedContent = One, RecordSelected = One, FirstRecordSelected = One, FocusedItemSelection = One, Focused = One, FocusChanged = One,
        SelectedItemRootCurrent = One, ap_SelectedDetailDisplay = One, AB_SelectNewRow = One, SelectedAgainstExitingLocks = One, Now = One,
        Loaded = One, LISTSINGLECLICK = One,

        // Names the view models use for more than one item selected
        MULTIPLE = Multiple, MultiSelection = Multiple, MULTI_SELECTION = Multiple, MultipleSelection = Multiple, MultipleItemsSelected = Multiple,
        /// <summary>
        /// Each name here holds 2, the value of Multiple. Enum.GetValues returns one entry per
        /// member, so 2 repeats once for each of these aliases, while Enum.GetNames lists every
        /// alias by name.
        /// </summary>
        MultipleItemSelected = Multiple, MultiSelect = Multiple, MultipleSelected = Multiple, MULTIPLE_SELECTED = Multiple, MultiSelected = Multiple,
        ae_MultiSelect = Multiple, CW_MultiSelect = Multiple, ap_MultiSelect = Multiple, ab_SelectManyRecords = Multiple, MultipleEntity = Multiple,
        MultipleItems = Multiple, SelectMulti = Multiple, TWO_OR_MORE_SELECTED = Multiple, AtLeastOnce = Multiple, SelectedMultipleItems = Multiple,
        ac_Multiple_RecordSelected = Multiple, Many = Multiple, Multi = Multiple, MultiItemsChecked = Multiple, p_MultipleSelection = Multiple,
        ENTITY_MULTI_SELECT = Multiple, MultipleContent = Multiple, MoreThanOneSelected = Multiple, ap_AllSelected = Multiple, All = Multiple,
        IsSelectedRecordOutOfView = Multiple, MultiRecordSelected = Multiple, MultipleRecordsSelected = Multiple, E_MultipleItemsSelected = Multiple,
        BulkSelection = Multiple, AB_MULTIPLE_SELECT = Multiple, MultipleSelect = Multiple, MultipleRow = Multiple, MultiSelectedContent = Multiple,
        MoreThanOneRecordSelected = Multiple, InvalidMultipleSelect = Multiple, Range = Multiple, SelectionChanged = Multiple,
        ReferenceObjectRetrieved = Multiple, SelectedItemRelatedCurrent = Multiple, InitialInitialized = Multiple, Changeable = Multiple,
        LISTDOUBLECLICK = Multiple, ap_SelectedDetailDisplaySwitchView = Multiple, AB_SelectSameRowRefresh = Multiple, SelectedAndLocked = Multiple,
        Last = Multiple, NewValueSelected = Multiple, Selected = Multiple, SelectionsExist = Multiple,
    }
}
