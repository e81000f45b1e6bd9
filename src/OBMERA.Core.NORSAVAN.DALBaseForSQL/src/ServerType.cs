/*
 * Database server kinds, where aliases share values: ISeries 0, MSSQL 1, Mainframe 2.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
	public enum ServerType
	{
		ISeries,
		MSSQL,
		Mainframe,

		SQLServer = MSSQL,
		SqlServer = MSSQL,
		DB2 = ISeries,
		IBMI = ISeries,
		MAINFRAME = Mainframe,
		OleDb = 3,
		MySQL = 4
	}
}
