/*
 * Data access layer kinds, serialized through the data contract by the names marked EnumMember.
 */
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
		WamServices,

		/// <summary>
		/// These aliases reuse values 1 to 4; they lack EnumMember, so they are not names in the
		/// data contract.
		/// </summary>
		DALTAVO = Daltavo,
		DALTAVO_Integrator = Daltavo,
		MSSQL = MsSql,
		Ms_Sql = MsSql,
		Mssql = MsSql,
		SQL = MsSql,
		SQLServer = MsSql,
		Sql = MsSql,
		SqlServer = MsSql,
		Sql_IBM_iSeries = DB2,
		WAMS = WamServices,
		iSeries = DB2,
		iSeriesDb2 = DB2,
		/// <summary>
		/// Explicit values 5 to 7 continue after WamServices (4).
		/// </summary>
		[EnumMember]
		HOST_InMemory = 5,
		[EnumMember]
		IBMiClassic = 6,
		[EnumMember]
		SQLAdvanced = 7,
    }
}
