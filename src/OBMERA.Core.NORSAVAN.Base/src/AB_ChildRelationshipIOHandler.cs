/*
 * Chooses the layer for child relationship I/O; as data contract members, both values are
 * serialized by name.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
	[DataContract]
    public enum AB_ChildRelationshipIOHandler
    {
		[EnumMember]
		BusinessProcess,

		[EnumMember]
		DataAccessLayer
    }
}
