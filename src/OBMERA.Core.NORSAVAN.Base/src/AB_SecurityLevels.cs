namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// Enumarations for the different security levels
	/// </summary>
	public enum AB_SecurityLevels
	{
		/// <summary>
		/// Full task - this is like Admin
		/// </summary>
		SystemStarAll = 1,
		/// <summary>
		/// When you have access to a system
		/// </summary>
		System = 2,
		/// <summary>
		/// Full Application Access 
		/// </summary>
		ApplicationStarAll = 3,
		/// <summary>
		/// When you have access to a specific application
		/// </summary>
		Application = 4,
		/// <summary>
		/// Full Module Access
		/// </summary>
		ModuleStarAll = 5,
		/// <summary>
		/// Specific Module Access
		/// </summary>
		Module = 6,
	}
}
