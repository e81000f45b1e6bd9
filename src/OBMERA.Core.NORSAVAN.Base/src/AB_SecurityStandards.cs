namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// This class is for the application use and must be able to all use the same terms
	/// throught the application.  The application also needs access to the security data both the
	/// the XML data and the runtime object and the LINQ data
	/// </summary>
	public static class AB_SecurityStandards
	{
		/// <summary>
		/// When ALL access is given, the user is given access to everything
		/// that can be seen in the tree, but not the everything in the database.
		/// </summary>
		public const int ap_AllAccess = 90000000;

		/// <summary>
		/// Used to tell the class to Include this permission
		/// </summary>
		public const string ap_Include = "Include";

		/// <summary>
		/// Used to tell the class to Exclude this permission
		/// </summary>
		public const string ap_Exclude = "Exclude";

		/// <summary>
		/// You may want to not use exclude
		/// </summary>
		public const string ap_Disabled = "Disabled";

		/// <summary>
		/// This is the "Star All" Text Node for *ALL  - you can also use it the EventType string.
		/// </summary>
		public const string ap_StarALL = "*ALL";

		/// <summary>
		/// Level 1 or 2
		/// </summary>
		public const string ap_System = "System";           // 1,2

		/// <summary>
		///  Level 3 or 4
		/// </summary>
		public const string ap_Application = "Application";    // 3,4

		/// <summary>
		/// Level 5 or 6
		/// </summary>
		public const string ap_Module = "Module";           // 5,6

		/// <summary>
		/// Security for commands
		/// </summary>
		public const string ap_Command = "Command";

		/// <summary>
		/// One more important command group
		/// </summary>
		public const string ap_CommandGroup = "Command Group";

		/// <summary>
		/// And a command within a command group
		/// </summary>
		public const string ap_CommandGroupCommand = "Command Group Command";

		/// <summary>
		/// Star ALL System
		/// </summary>
		public const string ap_StarALLSystems = "*ALL Systems";

		/// <summary>
		/// Star ALL Application 
		/// </summary>
		public const string ap_StarALLApplications = "*ALL Applications";

		/// <summary>
		/// Star ALL Module Commands 
		/// </summary>
		public const string ap_StarALLCommands = "*ALL Commands";

		/// <summary>
		/// Star ALL Modules 
		/// </summary>
		public const string ap_StarALLModules = "*ALL Modules";

		/// <summary>
		/// Full task - this is like Admin
		/// </summary>
		public const int AllSystemLevel = 1;

		/// <summary>
		/// When you have access to a system
		/// </summary>
		public const int SystemLevel = 2;

		/// <summary>
		/// Full Application Access 
		/// </summary>
		public const int AllApplicationLevel = 3;

		/// <summary>
		/// When you have access to a specific application
		/// </summary>
		public const int ApplicationLevel = 4;

		/// <summary>
		/// Full Module Access
		/// </summary>
		public const int AllModuleLevel = 5;

		/// <summary>
		/// Specific Module Access
		/// </summary>
		public const int ModuleLevel = 6;

		/// <summary>
		/// Specific Module Access
		/// </summary>
		public const int ModuleCommandLevel = 8;

		/// <summary>
		/// Application level Command Level - execute this if you have it and do no matter how much access to the 
		/// module you have
		/// </summary>
		public const int ApplicationCommandLevel = 6;

        /// <summary>
        /// System level Command Level - execute this if you have it and do no matter how much access to the 
        /// module you have
        /// </summary>
        public const int SystemCommandLevel = 4;

		/// <summary>
		/// Acts like any combination above the application
		/// </summary>
		public const int ModuleAllCommandLevel = 7;

		public const int ApplicationAllCommandLevel = 5;

		public const int SystemAllCommandLevel = 3;

	}
}
