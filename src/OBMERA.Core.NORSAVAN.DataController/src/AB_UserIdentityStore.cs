namespace OBMERA.Core.NORSAVAN.DataController
{
	/// <summary>
	/// Represents a user identity to use for prompting collecting authentication information
	/// </summary>
	public class AB_UserIdentityStore : AB_IUserIdentityStore
	{
		/// <summary>
        /// The username to utilize
		/// </summary>
        public string ap_UserName { get; set; }
		/// <summary>
        /// The password to utilize
		/// </summary>
        public string ap_Password { get; set; }
    }
}
