using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// All Record Modes there are
	/// </summary>
	[DataContract]
	public enum AB_RecordMode 
	{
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
		SearchResult
    }
}
