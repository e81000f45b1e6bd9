/*
 * Holds a name, a version string and an out-of-sync flag.
 */
#region Imports

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	public class AB_AcceleratorVersion
	{
		public string ap_Name { get; set; }
		public string ap_Version { get; set; }
		public bool ap_OutOfSync { get; set; }
	}
}
