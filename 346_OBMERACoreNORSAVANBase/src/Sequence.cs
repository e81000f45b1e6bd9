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
		Descending
    }
}
