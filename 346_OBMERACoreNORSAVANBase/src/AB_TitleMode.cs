namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// This class is to be used with the ap_TitleMode of AB_BusinessObjectEntityBase.
	/// It defines the possible titles that may be used. 
	/// 
	/// Using Empty will cause the use to see a blank title.
	/// 
	///     Open - A currently open record
	///     Display - A new record displaying data
	///     New - A new record that will be added to the data
	///     NewFor - A new record that will be added based on a selection of the other data
	/// </summary>
	/// 
	/// <remarks>
	/// This is property is only set with the ap_TitleMode property through the new operator.  Once the
	/// entity is questioned for a title, this value is consulted to determine what value is to be 
	/// added to the title, and may not have any impact on the title.
	/// </remarks>
	public enum AB_TitleMode
	{
		Default = 0,
		Open = 1,
		New = 2,
		Display = 3,
		NewFor = 4,
		Copy = 5,
		Subbrowser = 6 
	}
}
