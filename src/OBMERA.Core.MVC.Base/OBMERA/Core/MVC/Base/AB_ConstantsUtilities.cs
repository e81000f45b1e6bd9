/*
 * Shared enums for message severity levels and for Desktop, Tablet or Mobile display modes.
 */
namespace OBMERA.Core.MVC.Base
{
	public enum ERRORLEVEL
	{
		SUCCESS,
		INFO,
		WARNING,
		ERROR,
		FATAL
	}

	public enum DisplayMode
	{
		Desktop = 0,
		Tablet = 1,
		Mobile = 2
	}
}
