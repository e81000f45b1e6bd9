/*
 * Sort direction for queries: Ascending 0, Descending 1 and None 2; the spelling and case variants
 * are aliases of those three, and only those three carry EnumMember.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// This enum represents the direction for Query sorting
	/// </summary>

	[DataContract]
    public enum Sequence
    {
		[EnumMember]
		Ascending,

		[EnumMember]
		Descending,

		ASC = Ascending,
		ASCENDING = Ascending,
		Acsending = Ascending,
		Asc = Ascending,
		Assending = Ascending,
		DESC = Descending,
		DESCENDING = Descending,
		[EnumMember]
		None = 2,
		Default = None,
		Desc = Descending,
		Normal = None,
		asc = Ascending,
		ascending = Ascending,
		desc = Descending,
		none = None,
    }
}
