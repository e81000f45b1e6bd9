namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
	public enum ServerType
	{
		ISeries,
		MSSQL,
		Mainframe
	}
}
