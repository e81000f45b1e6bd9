/*
 * Title modes serialized under the contract name GetTitleModes; six members take 0 to 5, and Add,
 * CopyAdd and Get are pinned to 6 to 8.
 */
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
		SubBrowser,

		[EnumMember]
		Add = 6,
		[EnumMember]
		CopyAdd = 7,
		[EnumMember]
		Get = 8,
    }
}
