/*
 * Lists the record modes as a data-contract enum: eight base modes numbered 0 through 7, many
 * alternate names that reuse those numbers, and more modes with their own explicit numbers from 8
 * to 90. Only members marked EnumMember take part in data-contract serialization, so an alias such
 * as Edit travels as the base mode it equals. Enum.Parse accepts any alias name and yields the
 * base value, while ToString on a value shared by several names may return any one of them.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// All Record Modes there are
	/// </summary>
	[DataContract]
	public enum AB_RecordMode 
	{
		/// <summary>
		/// Value 0, so a field or array slot of this type that was never assigned reads as
		/// Uninitialized.
		/// </summary>
		[EnumMember]
		Uninitialized, // Use this if you need to destroy a <T> Data and have no mode info at that time

		[EnumMember]
		New,

		[EnumMember]
		Display,

		[EnumMember]
		Open,

		[EnumMember]
		Preview,
        
		[EnumMember]
		SearchInput,
        
		[EnumMember]
		SearchResult,

		[EnumMember]
		Copy,

		/// <summary>
		/// Each alias from here takes the number of the mode it names and adds no new value, so a
		/// test such as mode == AB_RecordMode.Edit is also true for Open.
		/// </summary>
		AB_Create = New,
		AB_EDIT = Open,
		AB_INSERT = New,
		AB_RM_New = New,
		ADD = New,
		Add = New,
		AddMode = New,
		AddNew = New,
		AddRecord = New,
		Browse = Display,
		CHANGE = Open,
		CREATE = New,
		CW_Copy = Copy,
		CW_Create = New,
		CW_Display = Display,
		CW_Update = Open,
		Change = Open,
		Clone = Copy,
		CopyMode = Copy,
		CopyNew = Copy,
		CopyRecord = Copy,
		Create = New,
		CreateMode = New,
		CreateNewRecord = New,
		CreateRecordMode = New,
		CreationMode = New,
		DUPLICATE = Copy,
		DetailEdit = Open,
		DisplayRecord = Display,
		Duplicate = Copy,
		DuplicateMode = Copy,
		EDIT = Open,
		EDIT_RECORD_MODE = Open,
		E_Insert = New,
		E_Modify = Open,
		E_ReadOnly = Display,
		Edit = Open,
		/// <summary>
		/// The explicit 8 matters: an unnumbered member takes the previous member's value plus one,
		/// so after Edit (3) it would become 4 and quietly equal Preview.
		/// </summary>
		[EnumMember]
		EditMode = 8,
		EditRecord = Open,
		INSERT = New,
		I_Insert = New,
		Inquire = Display,
		Insert = New,
		InsertMode = New,
		/// <summary>
		/// Value 9 has no member, so a cast of 9 gives a value that Enum.IsDefined rejects.
		/// </summary>
		[EnumMember]
		InsertNewMode = 10,
		IsCopy = Copy,
		/// <summary>
		/// IsDisplay (11) is a separate mode from Display (2) and its alias IsView.
		/// </summary>
		[EnumMember]
		IsDisplay = 11,
		IsNew = New,
		IsView = Display,
		MODE_FIND = SearchInput,
		MODE_INSERT = New,
		MODE_UPDATE = Open,
		MODE_VIEW = Display,
		MaintainMode = Open,
		ModeAdd = New,
		ModeCopy = Copy,
		ModeEdit = Open,
		ModeNew = New,
		ModeUpdate = Open,
		Modify = Open,
		ModifyRecord = Open,
		NEW = New,
		NEW_RECORD_MODE = New,
		NewAsCopy = Copy,
		NewEntry = New,
		NewMode = New,
		NewRecord = New,
		/// <summary>
		/// These names all share 0 with Uninitialized.
		/// </summary>
		NoRecordMode = Uninitialized,
		None = Uninitialized,
		NotSet = Uninitialized,
		QBE = SearchInput,
		QueryMode = SearchInput,
		Read = Display,
		ReadOnly = Display,
		ReadOnlyMode = Display,
		ReadWriteMode = Open,
		Search = SearchInput,
		SearchMode = SearchInput,
		UPDATE = Open,
		U_Edit = Open,
		Undefined = Uninitialized,
		Unset = Uninitialized,
		Update = Open,
		UpdateMode = Open,
		UpdateRecordMode = Open,
		VIEW = Display,
		V_View = Display,
		View = Display,
		ViewDetail = Display,
		ViewMode = Display,
		ViewRecord = Display,
		ViewRecordMode = Display,
		aa_InsertMode = New,
		ab_Add = New,
		ab_Change = Open,
		ab_Copy = Copy,
		ab_UpdateMode = Open,
		ad_DisplayMode = Display,
		ae_Display = Display,
		ae_Insert = New,
		ap_Add = New,
		ap_AddNew = New,
		ap_BrowseMode = Display,
		ap_Copy = Copy,
		ap_Duplicate = Copy,
		ap_EditMode = Open,
		ap_Modify = Open,
		ap_NewMode = New,
		ap_Update = Open,
		ap_ViewOnly = Display,
		eInsert = New,
		eReadOnly = Display,
		eUpdate = Open,
		ecmNew = New,
		p_Create = New,
		p_Display = Display,
		p_NoSelection = Uninitialized,
		p_Update = Open,
		/// <summary>
		/// From A onward each member has its own number, 12 to 90 in steps of one, and carries
		/// EnumMember, so each is a distinct mode in serialized data; a new mode needs an unused
		/// number, or it becomes an alias of an existing one.
		/// </summary>
		[EnumMember]
		A = 12,
		[EnumMember]
		AB_DELETE = 13,
		[EnumMember]
		AB_INVALID = 14,
		[EnumMember]
		ARCHIVED_RECORD_MODE = 15,
		[EnumMember]
		Active = 16,
		[EnumMember]
		AddInProgress = 17,
		[EnumMember]
		AddToFolder = 18,
		[EnumMember]
		Added = 19,
		[EnumMember]
		AddedRecord = 20,
		[EnumMember]
		Autocomplete = 21,
		[EnumMember]
		BrowserSelection = 22,
		[EnumMember]
		CLEAN = 23,
		[EnumMember]
		CheckIfEntityPossibleToDelete = 24,
		[EnumMember]
		CheckIfEntityPossibleToEdit = 25,
		[EnumMember]
		Conflict = 26,
		[EnumMember]
		CreateContext = 27,
		[EnumMember]
		CreateModelMode = 28,
		[EnumMember]
		CreateOrImplicitCreate = 29,
		[EnumMember]
		DELETE = 30,
		[EnumMember]
		DELETED_RECORD_MODE = 31,
		[EnumMember]
		DETAIL = 32,
		[EnumMember]
		D_Delete = 33,
		[EnumMember]
		Delete = 34,
		[EnumMember]
		DeleteInProgress = 35,
		[EnumMember]
		DeleteMode = 36,
		[EnumMember]
		DeletedExistingRecord = 37,
		[EnumMember]
		Design = 38,
		[EnumMember]
		DisplayNew = 39,
		[EnumMember]
		DisplayNone = 40,
		[EnumMember]
		DisplayRecordForEdit = 41,
		[EnumMember]
		DisplayUnchanged = 42,
		[EnumMember]
		Dropped = 43,
		[EnumMember]
		DuplicateInProgress = 44,
		[EnumMember]
		E_Run = 45,
		[EnumMember]
		EditContent = 46,
		[EnumMember]
		EditInProgress = 47,
		[EnumMember]
		EmptyNew = 48,
		[EnumMember]
		ExistingRecord = 49,
		[EnumMember]
		Inactive = 50,
		[EnumMember]
		InactiveSoftDelete = 51,
		[EnumMember]
		InitMode = 52,
		[EnumMember]
		InlineAdd = 53,
		[EnumMember]
		InlineEdit = 54,
		[EnumMember]
		IsRemove = 55,
		[EnumMember]
		KILL = 56,
		[EnumMember]
		LookUp = 57,
		[EnumMember]
		Lookup = 58,
		[EnumMember]
		LookupSearch = 59,
		[EnumMember]
		MarkedForUpdate = 60,
		[EnumMember]
		ModeDelete = 61,
		[EnumMember]
		Modified = 62,
		[EnumMember]
		ModifiedRecord = 63,
		[EnumMember]
		NewAllAppControls = 64,
		[EnumMember]
		NoRecordSelected = 65,
		[EnumMember]
		NoTransaction = 66,
		[EnumMember]
		Normal = 67,
		[EnumMember]
		OpenAllAppControls = 68,
		[EnumMember]
		Original = 69,
		[EnumMember]
		PermDeleteRecord = 70,
		[EnumMember]
		Post = 71,
		[EnumMember]
		PreviewMode = 72,
		[EnumMember]
		ReEdit = 73,
		[EnumMember]
		ReadContent = 74,
		[EnumMember]
		Revert = 75,
		[EnumMember]
		Review = 76,
		[EnumMember]
		Select = 77,
		[EnumMember]
		Setup = 78,
		[EnumMember]
		Undelete = 79,
		[EnumMember]
		UpdateContent = 80,
		[EnumMember]
		UpdateOnFetch = 81,
		[EnumMember]
		UpdateOnSelect = 82,
		[EnumMember]
		ViewCommentMode = 83,
		[EnumMember]
		ab_Delete = 84,
		[EnumMember]
		ac_DetailDialogMode = 85,
		[EnumMember]
		ae_CopyDraft = 86,
		[EnumMember]
		ae_EditDraft = 87,
		[EnumMember]
		ap_DeleteMode = 88,
		[EnumMember]
		ap_Link = 89,
		/// <summary>
		/// eDelete holds 90, the highest value in the enum.
		/// </summary>
		[EnumMember]
		eDelete = 90,
    }
}
