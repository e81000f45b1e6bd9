/*
 * Search and paging methods for data contract serialization. The seven paging members take 0 to 6
 * and are marked EnumMember. Many unmarked aliases share those values, and every further member is
 * marked and has an explicit value from 7 to 80.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// Because the enum has DataContract, only members marked EnumMember are part of the serialized
	/// contract, and they travel by name.
	/// </summary>
	[DataContract]
	public enum AB_SearchMethods
	{
		[EnumMember]
		InitialSearch,

		[EnumMember]
		PreviousSet,

		[EnumMember]
		NextSet,

		[EnumMember]
		FirstSet,

		[EnumMember]
		LastSet,

		[EnumMember]
		PreviousSetWithCurrent,

		[EnumMember]
		NextSetWithCurrent,

		/// <summary>
		/// These aliases are unmarked, so they are not contract names; in code, Forward, GET_NEXT
		/// and NextPage all equal NextSet (2).
		/// </summary>
		Backward = PreviousSet,
		First = FirstSet,
		FirstPage = FirstSet,
		Forward = NextSet,
		GET_NEXT = NextSet,
		GET_PREVIOUS = PreviousSet,
		GetFirstPage = FirstSet,
		GetFirstSet = FirstSet,
		INITIALIZE = InitialSearch,
		InitialValue = InitialSearch,
		LAST = LastSet,
		Last = LastSet,
		LastPage = LastSet,
		NEXTRECORDSET = NextSet,
		NEXT_PAGE = NextSet,
		NextPage = NextSet,
		NextWithCurrent = NextSetWithCurrent,
		PREVIOUSRECORDSET = PreviousSet,
		PREVIOUS_PAGE = PreviousSet,
		PrevWithCurrent = PreviousSetWithCurrent,
		PreviousPage = PreviousSet,
		SELECT_FIRST = FirstSet,
		/// <summary>
		/// Explicit numbering restarts at 7, right after NextSetWithCurrent (6), so no marked
		/// member shares a value with another.
		/// </summary>
		[EnumMember]
		AND = 7,
		[EnumMember]
		ANY = 8,
		[EnumMember]
		ActiveRecordsNoFilters = 9,
		[EnumMember]
		AllRecords = 10,
		/// <summary>
		/// BEGINSWITH, BeginWith, BeginsWith, StartsWith and ap_StartsWith are five separate values
		/// (11, 14, 15, 76 and 80), so a comparison must name the exact member.
		/// </summary>
		[EnumMember]
		BEGINSWITH = 11,
		[EnumMember]
		BOSearch = 12,
		[EnumMember]
		BackwardWithinQuery = 13,
		[EnumMember]
		BeginWith = 14,
		[EnumMember]
		BeginsWith = 15,
		[EnumMember]
		Between = 16,
		[EnumMember]
		ByEntityProperties = 17,
		[EnumMember]
		ByEquality = 18,
		[EnumMember]
		ByParameters = 19,
		[EnumMember]
		BySearchClauseAndFields = 20,
		/// <summary>
		/// CONTAINS (21) and Contains (22) differ only in case, as do EQUAL (25) and Equal (27),
		/// but each is a distinct value and a distinct contract name.
		/// </summary>
		[EnumMember]
		CONTAINS = 21,
		[EnumMember]
		Contains = 22,
		[EnumMember]
		CountOnly = 23,
		[EnumMember]
		Custom = 24,
		[EnumMember]
		EQUAL = 25,
		[EnumMember]
		EntityBased = 26,
		[EnumMember]
		Equal = 27,
		[EnumMember]
		EqualTo = 28,
		[EnumMember]
		Equals = 29,
		[EnumMember]
		ExactMatch = 30,
		[EnumMember]
		ExecuteQuery = 31,
		[EnumMember]
		ExecuteQueryOnLastSearch = 32,
		[EnumMember]
		FetchedEntity = 33,
		[EnumMember]
		FilterByAllFields = 34,
		[EnumMember]
		Find = 35,
		[EnumMember]
		ForwardWithinQuery = 36,
		[EnumMember]
		GREATER_THAN = 37,
		[EnumMember]
		Generic = 38,
		[EnumMember]
		GenericKey = 39,
		[EnumMember]
		GenericSearch = 40,
		[EnumMember]
		GenericSelect = 41,
		[EnumMember]
		Get = 42,
		[EnumMember]
		GreaterEqual = 43,
		[EnumMember]
		GreaterThan = 44,
		[EnumMember]
		GreaterThanPrimaryKeyValues = 45,
		[EnumMember]
		KEYEQUAL = 46,
		[EnumMember]
		LIKE = 47,
		[EnumMember]
		LessThanPrimaryKeyValues = 48,
		[EnumMember]
		MatchAll = 49,
		[EnumMember]
		MatchAny = 50,
		[EnumMember]
		MatchExact = 51,
		[EnumMember]
		NEXT_RECORD = 52,
		[EnumMember]
		NORMAL = 53,
		[EnumMember]
		Native = 54,
		[EnumMember]
		New = 55,
		[EnumMember]
		NonKeySearch = 56,
		[EnumMember]
		Normal = 57,
		[EnumMember]
		OnSearch = 58,
		[EnumMember]
		PAGING = 59,
		[EnumMember]
		PREVIOUS_RECORD = 60,
		[EnumMember]
		PartialList = 61,
		[EnumMember]
		QUERY = 62,
		[EnumMember]
		Query = 63,
		[EnumMember]
		SELECT = 64,
		[EnumMember]
		SELECTBYPARTIALINCLUDE = 65,
		[EnumMember]
		STARTFROM = 66,
		[EnumMember]
		Search = 67,
		[EnumMember]
		SearchAll = 68,
		[EnumMember]
		SearchByFilter = 69,
		[EnumMember]
		SearchByView = 70,
		[EnumMember]
		SearchByViewSelectionDialog = 71,
		[EnumMember]
		SearchDatabase = 72,
		[EnumMember]
		SelectAll = 73,
		[EnumMember]
		SelectThese = 74,
		[EnumMember]
		SelectUsingQuery = 75,
		[EnumMember]
		StartsWith = 76,
		[EnumMember]
		SubsetSearch = 77,
		[EnumMember]
		TableSearch = 78,
		[EnumMember]
		Wild_Card = 79,
		/// <summary>
		/// 80 is the highest value; a new member needs an unused value, plus EnumMember if it is to
		/// be serialized.
		/// </summary>
		[EnumMember]
		ap_StartsWith = 80,
    }
}
