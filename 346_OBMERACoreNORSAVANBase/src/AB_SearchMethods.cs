using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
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
		NextSetWithCurrent
    }
}
