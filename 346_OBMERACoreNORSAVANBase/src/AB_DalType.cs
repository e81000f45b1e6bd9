using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
	[DataContract]
    public enum AB_DalType
    {
		[EnumMember]
		Mainframe,

		[EnumMember]
		Daltavo,

		[EnumMember]
		DB2,

		[EnumMember]
		MsSql,

		[EnumMember]
		WamServices
    }
}
