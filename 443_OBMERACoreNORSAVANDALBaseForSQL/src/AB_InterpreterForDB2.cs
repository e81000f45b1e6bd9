namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using IBM.Data.DB2.iSeries;

    /// <summary>
    /// The interpreter for IBM i (DB2 for i). So far only what the framework log-on calls: the IBM i sign-on check.
    /// </summary>
    public class AB_InterpreterForDB2 : AB_InterpreterBase
    {
        /// <summary>
        /// True when a connection with the given connection string (the user's own ID and password) opens.
        /// </summary>
        public static bool am_CheckConnection(string ConnectionString)
        {
            try
            {
                using (iDB2Connection connection = new iDB2Connection(ConnectionString))
                {
                    connection.Open();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
