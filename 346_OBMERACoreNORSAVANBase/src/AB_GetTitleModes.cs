using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
	[DataContract(Name="GetTitleModes")]
	public enum AB_GetTitleModes 

	{
		[EnumMember]
		Open,
		
		[EnumMember]
		Display,
		
		[EnumMember]
		New,

		[EnumMember]
		Newfor,

		[EnumMember]
		Copy,

		[EnumMember]
		SubBrowser
    }
}
